/*
 * Wraps a delegate as an adornment manager provider, so a lambda that builds a manager for an
 * editor view can be registered wherever a provider is expected.
 */
using System;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;

namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
  internal class DelegatingAdornmentManagerFactory<T> : IAdornmentManagerProvider
    where T : IAdornmentManager
  {
    private readonly Func<IEditorView, T> adornmentManagerFactory;

    public DelegatingAdornmentManagerFactory(Func<IEditorView, T> adornmentManagerFactory)
    {
      this.adornmentManagerFactory = adornmentManagerFactory ?? throw
        new ArgumentNullException(nameof(adornmentManagerFactory));
    }

    public IAdornmentManager GetAdornmentManager(ITextView view)
    {
      // Views that are not IEditorView get null, meaning no manager, so the delegate is only ever
      // called with an editor view.
      if (!(view is IEditorView editorView)) return null;

      return adornmentManagerFactory(editorView);
    }
  }
}
