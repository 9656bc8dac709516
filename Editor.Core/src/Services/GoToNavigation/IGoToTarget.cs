using ActiproSoftware.Windows.Controls.SyntaxEditor;

namespace Editor.Services.GoToNavigation
{
    /// <summary>
    /// A document the go-to dialog moves the caret in.
    /// </summary>
    public interface IGoToTarget
    {
        IEditorDocument Document { get; }

        ICaret Caret { get; }
    }
}
