using DorririaExtensions.Infrastructure;

namespace Editor.Options
{
    /// <summary>
    /// Tab options of one kind of document. Each language's tabs keep their own tab size.
    /// </summary>
    public class TabsBase : NotifyPropertyChangedBase
    {
        private int tabSize = 4;

        public virtual int TabSize
        {
            get { return this.tabSize; }
            set
            {
                if (this.tabSize != value)
                {
                    this.tabSize = value;
                    this.RaisePropertyChanged(nameof(this.TabSize));
                }
            }
        }
    }

    public class NCTabs : TabsBase
    {
    }

    public class MPTabs : TabsBase
    {
    }

    public class MPNETTabs : TabsBase
    {
    }

    public class VBScriptTabs : TabsBase
    {
    }

    /// <summary>
    /// Options page view model that passes the tab size through to its TabsBase model.
    /// </summary>
    public class TabsBaseViewModel : EditorOptionsViewModel
    {
        public int TabSize
        {
            get { return ((TabsBase)this.ModelObject).TabSize; }
            set { ((TabsBase)this.ModelObject).TabSize = value; }
        }
    }
}
