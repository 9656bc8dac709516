// Stand-in for the outside UI controls library's DelegateCommand and DelegateCommand<T>
// (namespace ZENNOMEXSoftware.Controls): an ICommand over an execute and a can-execute delegate.
// Disposing it drops both delegates, so a disposed command no longer runs.
using System;
using System.Windows.Input;

namespace ZENNOMEXSoftware.Controls {
  public class DelegateCommand : ICommand, IDisposable {
    private Action m_Execute;
    private Func<bool> m_CanExecute;

    public DelegateCommand(Action execute, Func<bool> canExecute) {
      m_Execute = execute ?? throw new ArgumentNullException(nameof(execute));
      m_CanExecute = canExecute;
    }

    // Nothing here raises it: the callers never ask for a requery.
    public event EventHandler CanExecuteChanged { add { } remove { } }

    public bool CanExecute(object parameter) {
      return m_Execute != null && (m_CanExecute == null || m_CanExecute());
    }

    public void Execute(object parameter) {
      if (CanExecute(parameter)) m_Execute();
    }

    public void Dispose() {
      m_Execute = null;
      m_CanExecute = null;
    }
  }

  public class DelegateCommand<T> : ICommand, IDisposable {
    private Action<T> m_Execute;
    private Func<T, bool> m_CanExecute;

    public DelegateCommand(Action<T> execute, Func<T, bool> canExecute) {
      m_Execute = execute ?? throw new ArgumentNullException(nameof(execute));
      m_CanExecute = canExecute;
    }

    // Nothing here raises it: the callers never ask for a requery.
    public event EventHandler CanExecuteChanged { add { } remove { } }

    public bool CanExecute(object parameter) {
      return m_Execute != null && (m_CanExecute == null || m_CanExecute((T)parameter));
    }

    public void Execute(object parameter) {
      if (CanExecute(parameter)) m_Execute((T)parameter);
    }

    public void Dispose() {
      m_Execute = null;
      m_CanExecute = null;
    }
  }
}
