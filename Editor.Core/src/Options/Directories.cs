/*
 * Stores four default directory paths as bindable string properties, each raising a change
 * notification only when the assigned value differs. No constructor sets them, so every path is
 * null until it is assigned.
 */
using DorririaExtensions.Infrastructure;

namespace Editor.Options
{
  public class Directories : NotifyPropertyChangedBase
  {
    #region Properties
    private string saveDir;
    private string macroDir;
    private string openDir;
    private string projectDir;

    public string DefaultSaveDirectory
    {
      get { return this.saveDir; }
      set
      {
        // String != compares by value and is case-sensitive, so changing only the letter case of a
        // path counts as a change and notifies.
        if (this.saveDir != value)
        {
          this.saveDir = value;
          this.RaisePropertyChanged(nameof(this.DefaultSaveDirectory));
        }
      }
    }

    public string MacroDefaultDirectory
    {
      get { return this.macroDir; }
      set
      {
        if (this.macroDir != value)
        {
          this.macroDir = value;
          this.RaisePropertyChanged(nameof(this.MacroDefaultDirectory));
        }
      }
    }

    public string DefaultOpenDirectory
    {
      get { return this.openDir; }
      set
      {
        if (this.openDir != value)
        {
          this.openDir = value;
          this.RaisePropertyChanged(nameof(this.DefaultOpenDirectory));
        }
      }
    }
    public string DefaultProjectFileDirectory
    {
      get { return this.projectDir; }
      set
      {
        if (this.projectDir != value)
        {
          this.projectDir = value;
          this.RaisePropertyChanged(nameof(this.DefaultProjectFileDirectory));
        }
      }
    }


    #endregion Properties
  }
}
