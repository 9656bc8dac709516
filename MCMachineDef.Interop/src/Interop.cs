/*
 * Connects native models to data-bound managed view models and provides small helpers for
 * marshalling native memory. Each handle class owns a pointer to a native model or observer, and
 * native code creates, resets and destroys it. The three NativeViewModel classes (string, bool and
 * chuck jaw) each pair a model handle with an observer handle and provide change and error events.
 * They create commands through CommandFactory, which records each setter so that teardown can set
 * every command property back to null. Dispose(true) clears commands and properties, resets the
 * native model, then disposes the observer and finally the model. Derived view models add command
 * properties that raise PropertyChanged and dispose the command they replace.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Input;
namespace msclr {
  namespace interop {
    internal class context_node_base {
      /// <summary>
      /// This static flag is initialised to true, and nothing in this code assigns it again.
      /// </summary>
      public static bool _Needs_Context = true;
    };
    /// <summary>
    /// Collects objects in _clean_up_list so that one Dispose call releases all of them.
    /// </summary>
    internal class marshal_context : global::System.IDisposable {
      internal readonly System.Collections.Generic.LinkedList<object> _clean_up_list = new System.Collections.Generic.LinkedList<object>();
      public marshal_context() {
      }
      private void CleanUp() {
        // Walks the list in insertion order and disposes each entry that implements IDisposable.
        // Other entries are skipped and left in the list.
        foreach (object item in _clean_up_list) {
          IDisposable disposable = item as IDisposable;
          if (disposable != null) {
            disposable.Dispose();
          }
        }
      }
      /// <summary>
      /// Only the disposing path runs CleanUp. With disposing false, nothing is released.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        if (disposing) {
          this.CleanUp();
        }
      }
      public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }
    };
    internal class NativeBuffer : context_node_base, global::System.IDisposable {
      /// <summary>
      /// Native memory that this object owns. NativeModule.FreeNative releases it, and it is set to
      /// null after release.
      /// </summary>
      private unsafe sbyte* _ptr;
      private unsafe void ReleaseBuffer() {
        NativeModule.FreeNative(this._ptr);
      }
      [HandleProcessCorruptedStateExceptions()]
      protected virtual unsafe void Dispose(bool disposing) {
        if (disposing) {
          NativeModule.FreeNative(this._ptr);
        }
        else {
          this.ReleaseBuffer();
        }
        this._ptr = null;
      }
      public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }
    };
    internal class UnmanagedStringHolder : context_node_base, global::System.IDisposable {
      private IntPtr _ip;
      /// <summary>
      /// Copies the string into unmanaged global memory as null-terminated UTF-16 and writes that
      /// address into the caller's slot. The holder owns the memory, so the caller's pointer stays
      /// valid only until the holder is disposed. A null string yields IntPtr.Zero, so the caller's
      /// pointer is null.
      /// </summary>
      public unsafe UnmanagedStringHolder(char** _to_object, string _from_object) {
        _ip = Marshal.StringToHGlobalUni(_from_object);
        *_to_object = ((char*)_ip.ToPointer());
      }
      private void FreeString() {
        // Zeroing after the free makes repeated calls do nothing. It also covers the null-string
        // case, where nothing was allocated.
        if (_ip != IntPtr.Zero) {
          Marshal.FreeHGlobal(_ip);
          _ip = IntPtr.Zero;
        }
      }
      [HandleProcessCorruptedStateExceptions()]
      protected virtual void Dispose(bool disposing) {
        if (disposing) {
          this.FreeString();
        }
        else {
          this.FreeString();
        }
      }
      public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }
    };
  }
}
public sealed partial class NativeEditableStringHandle : global::System.IDisposable {
  /// <summary>
  /// Native model owned by this handle. DestroyNative releases it when disposing and FinalizeNative
  /// releases it otherwise.
  /// </summary>
  private unsafe std.NativeEditableStringModel* pPtr;

  /// <summary>
  /// Reads the first pointer-sized field of the native model as the interface pointer. The result
  /// is only usable while pPtr is alive.
  /// </summary>
  public unsafe IEditableString* op_MemberSelection() {
    return *(IEditableString**)this.pPtr;
  }

  /// <summary>
  /// Asks native code to reset the model in place. The handle keeps its pointer, so Dispose must
  /// still run afterwards.
  /// </summary>
  public unsafe void reset() {
    NativeModule.ResetEditableStringModel(this.pPtr);
  }

  [HandleProcessCorruptedStateExceptions()]
  protected void Dispose(bool disposing) {
    if (disposing) {
      this.DestroyNative();
    }
    else {
      this.FinalizeNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
};

public sealed partial class NativeModelObserverHandle : global::System.IDisposable {
  /// <summary>
  /// Native observer owned by this handle, which reset can attach to a source.
  /// </summary>
  private unsafe std.NativeModelObserver* pPtr;

  /// <summary>
  /// Rebinds the native observer to the given source through NativeModule.
  /// </summary>
  public unsafe void reset(ManagedUI.Interop.NativeEditableStringSource* ptr) {
    NativeModule.ResetModelObserver(this.pPtr, ptr);
  }

  [HandleProcessCorruptedStateExceptions()]
  protected void Dispose(bool disposing) {
    if (disposing) {
      this.DestroyNative();
    }
    else {
      this.FinalizeNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
};
namespace ManagedUI {
  namespace Interop {
    public partial class EditableStringNativeViewModel : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable {
      /// <summary>
      /// Backing delegates for the two events. The accessors below combine and remove handlers.
      /// </summary>
      private PropertyChangedEventHandler m_PropertyChanged;
      private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
      protected readonly NativeEditableStringHandle m_spNativeModel;
      /// <summary>
      /// Observer handle disposed in Dispose before m_spNativeModel, so the observer is gone before
      /// its model.
      /// </summary>
      private readonly NativeModelObserverHandle m_spModelObserverImpl;
      /// <summary>
      /// Set only by ReleaseResources. Nothing in this class reads it.
      /// </summary>
      private bool m_IsDisposed;
      /// <summary>
      /// Multicast of every setter passed to CommandFactory. Invoking it with null clears all
      /// command properties at once.
      /// </summary>
      private Action<ICommand> m_CommandDestroyer;
      /// <summary>
      /// Delegates that each receive a single null argument at teardown. Each one must accept
      /// exactly one parameter that null fits, or DynamicInvoke throws.
      /// </summary>
      private readonly System.Collections.Generic.List<Delegate> m_PropertyDestroyers;
      private void ReleaseResources() {
        Action<ICommand> destroyer = this.m_CommandDestroyer;
        if (destroyer != null) {
          // Calls every recorded setter with null. For a setter like EnterKeyCommand's, this
          // raises PropertyChanged and disposes the old command. The field is then nulled so a
          // second release does not repeat this.
          destroyer.Invoke(null);
          this.m_CommandDestroyer = null;
        }
        foreach (Delegate fn in this.m_PropertyDestroyers) {
          // DynamicInvoke is used because the list holds delegates of differing types. An
          // exception from a delegate arrives wrapped in TargetInvocationException.
          fn.DynamicInvoke(new object[] { null });
        }
        // Resets the native model after the managed side has dropped its commands and property
        // values.
        this.m_spNativeModel.reset();
        if (!this.m_IsDisposed) {
          this.m_IsDisposed = true;
        }
      }
      public virtual event PropertyChangedEventHandler PropertyChanged {
        // The Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
        // calls do not lose handlers.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
          this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
          this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
        }
      }
      protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
        // Copies the delegate to a local so that a handler removed after the null check cannot
        // make the invoke throw.
        PropertyChangedEventHandler eh = this.m_PropertyChanged;
        if (eh != null) {
          eh.Invoke(sender, args);
        }
      }
      /// <summary>
      /// Always raises with this instance as sender.
      /// </summary>
      public virtual void RaisePropertyChanged(string propertyName) {
        this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
          this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
          this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
        }
      }
      protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
        EventHandler<DataErrorsChangedEventArgs> eh = this.m_ErrorsChanged;
        if (eh != null) {
          eh.Invoke(sender, args);
        }
      }
      public void RaiseErrorsChanged(string propertyName) {
        this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
      }
      /// <summary>
      /// Records the setter for teardown, then assigns a new DelegateCommand with no can-execute
      /// check. For example, after two calls with setters A and B, the destroyer becomes A+B and
      /// teardown calls A(null) then B(null).
      /// </summary>
      protected void CommandFactory(Action<ICommand> setter, Action execute) {
        m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        setter(new ZENNOMEXSoftware.Controls.DelegateCommand(execute, null));
      }
      [HandleProcessCorruptedStateExceptions()]
      protected virtual void Dispose(bool disposing) {
        if (disposing) {
          try {
            this.ReleaseResources();
          }
          finally {
            try {
              this.m_spModelObserverImpl.Dispose();
            }
            finally {
              this.m_spNativeModel.Dispose();
            }
          }
        }
      }
      public void Dispose() {
        Dispose(true);
        // SuppressFinalize is harmless when no finalizer exists and skips finalization when a
        // derived class adds one.
        System.GC.SuppressFinalize(this);
      }
    };
  }
}
namespace ManagedUI {
  namespace Interop {
    public abstract partial class EditableStringViewModelBase : EditableStringNativeViewModel, global::System.IDisposable {
      private ICommand m_EnterKeyCommand;
      public ICommand EnterKeyCommand {
        get {
          return this.m_EnterKeyCommand;
        }
        set {
          ICommand oldValue = this.m_EnterKeyCommand;
          // The references are compared, so assigning the same command again raises nothing and
          // disposes nothing.
          if(oldValue != value) {
            this.m_EnterKeyCommand = value;
            // The change is announced before the old command is disposed, so listeners move to the
            // new command first. Setting null, as teardown does, disposes the current command.
            this.RaisePropertyChanged("EnterKeyCommand");
            IDisposable p = oldValue as IDisposable;
            if(p != null) {
              p.Dispose();
            }
          }
        }
      }
      private string m_Value;
      /// <summary>
      /// Setting Value stores the field only and raises no PropertyChanged, so bound views are not
      /// told of the change.
      /// </summary>
      public virtual string Value {
        get {
          return this.m_Value;
        }
        set {
          this.m_Value = value;
        }
      }
      /// <summary>
      /// These auto-properties raise no change notification either.
      /// </summary>
      public bool IsEnabled { get; set; }
      public bool IsHardLocked { get; set; }
      public bool IsSoftLocked { get; set; }
      public bool HasSyntaxError { get; set; }
      public bool HasValue { get; set; }
      [HandleProcessCorruptedStateExceptions()]
      protected override void Dispose(bool disposing) {
        if (disposing) {
          try {
          }
          finally {
            base.Dispose(true);
          }
        }
        else {
          try {
          }
          finally {
            base.Dispose(false);
          }
        }
      }
    };
    public partial class EditableStringViewModel : EditableStringViewModelBase {
      [HandleProcessCorruptedStateExceptions()]
      protected override void Dispose(bool disposing) {
        if (disposing) {
          try {
          }
          finally {
            base.Dispose(true);
          }
        }
        else {
          base.Dispose(false);
        }
      }
    };
  }
}
public sealed partial class NativeListHandle : global::System.IDisposable {
  /// <summary>
  /// Native list model owned by this handle. This code only releases it, through DestroyNative or
  /// FinalizeNative.
  /// </summary>
  private unsafe std.NativeListModel* pPtr;

  [HandleProcessCorruptedStateExceptions()]
  protected void Dispose(bool disposing) {
    if (disposing) {
      this.DestroyNative();
    }
    else {
      this.FinalizeNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
};

public sealed partial class NativeEditableBoolHandle : global::System.IDisposable {
  private unsafe std.NativeEditableBoolModel* pPtr;

  /// <summary>
  /// Same layout assumption as the string handle: the model's first field is the IEditableBool
  /// pointer.
  /// </summary>
  public unsafe IEditableBool* op_MemberSelection() {
    return *(IEditableBool**)this.pPtr;
  }

  public unsafe void reset() {
    // Resets the native bool model in place. The pointer is still owned and is released later by
    // Dispose.
    NativeModule.ResetEditableBoolModel(this.pPtr);
  }

  [HandleProcessCorruptedStateExceptions()]
  protected void Dispose(bool disposing) {
    if (disposing) {
      this.DestroyNative();
    }
    else {
      this.FinalizeNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
};

public sealed partial class NativeBoolModelObserverHandle : global::System.IDisposable {
  /// <summary>
  /// Native bool observer owned by this handle.
  /// </summary>
  private unsafe std.NativeBoolModelObserver* pPtr;

  /// <summary>
  /// Rebinds the bool observer to the given source through NativeModule.
  /// </summary>
  public unsafe void reset(ManagedUI.Interop.NativeEditableBoolSource* ptr) {
    NativeModule.ResetBoolModelObserver(this.pPtr, ptr);
  }

  [HandleProcessCorruptedStateExceptions()]
  protected void Dispose(bool disposing) {
    if (disposing) {
      this.DestroyNative();
    }
    else {
      this.FinalizeNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
};
namespace ManagedUI {
  namespace Interop {
    public partial class EditableBoolNativeViewModel : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable {
      private PropertyChangedEventHandler m_PropertyChanged;
      private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
      /// <summary>
      /// Bool model handle. ReleaseResources resets it, and Dispose disposes it last.
      /// </summary>
      protected readonly NativeEditableBoolHandle m_spNativeModel;
      private readonly NativeBoolModelObserverHandle m_spModelObserverImpl;
      private bool m_IsDisposed;
      private Action<ICommand> m_CommandDestroyer;
      private readonly System.Collections.Generic.List<Delegate> m_PropertyDestroyers;
      /// <summary>
      /// Same teardown as the string view model: clear commands, then properties, then reset the
      /// native bool model.
      /// </summary>
      private void ReleaseResources() {
        Action<ICommand> destroyer = this.m_CommandDestroyer;
        if (destroyer != null) {
          destroyer.Invoke(null);
          this.m_CommandDestroyer = null;
        }
        foreach (Delegate fn in this.m_PropertyDestroyers) {
          // Each delegate must take one parameter that accepts null.
          fn.DynamicInvoke(new object[] { null });
        }
        this.m_spNativeModel.reset();
        if (!this.m_IsDisposed) {
          this.m_IsDisposed = true;
        }
      }
      public virtual event PropertyChangedEventHandler PropertyChanged {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
          this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
          this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
        }
      }
      protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
        PropertyChangedEventHandler eh = this.m_PropertyChanged;
        if (eh != null) {
          eh.Invoke(sender, args);
        }
      }
      public virtual void RaisePropertyChanged(string propertyName) {
        this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
          this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
          this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
        }
      }
      protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
        EventHandler<DataErrorsChangedEventArgs> eh = this.m_ErrorsChanged;
        if (eh != null) {
          eh.Invoke(sender, args);
        }
      }
      public void RaiseErrorsChanged(string propertyName) {
        this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
      }
      /// <summary>
      /// Registers the setter for teardown clearing, then hands it a command with no can-execute
      /// check.
      /// </summary>
      protected void CommandFactory(Action<ICommand> setter, Action execute) {
        m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        setter(new ZENNOMEXSoftware.Controls.DelegateCommand(execute, null));
      }
      [HandleProcessCorruptedStateExceptions()]
      protected virtual void Dispose(bool disposing) {
        if (disposing) {
          try {
            this.ReleaseResources();
          }
          finally {
            try {
              this.m_spModelObserverImpl.Dispose();
            }
            finally {
              this.m_spNativeModel.Dispose();
            }
          }
        }
      }
      public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }
    };
  }
}
namespace ManagedUI {
  namespace Interop {
    public abstract partial class EditableBoolViewModelBase : EditableBoolNativeViewModel, global::System.IDisposable {
      private ICommand m_EnterKeyCommand;
      /// <summary>
      /// The change is announced before the replaced command is disposed. An unchanged reference
      /// does nothing.
      /// </summary>
      public ICommand EnterKeyCommand {
        get {
          return this.m_EnterKeyCommand;
        }
        set {
          ICommand oldValue = this.m_EnterKeyCommand;
          if(oldValue != value) {
            this.m_EnterKeyCommand = value;
            this.RaisePropertyChanged("EnterKeyCommand");
            IDisposable p = oldValue as IDisposable;
            if(p != null) {
              p.Dispose();
            }
          }
        }
      }
      private bool m_Value;
      /// <summary>
      /// Setting Value raises no change notification.
      /// </summary>
      public virtual bool Value {
        get {
          return this.m_Value;
        }
        set {
          this.m_Value = value;
        }
      }
      [HandleProcessCorruptedStateExceptions()]
      protected override void Dispose(bool disposing) {
        if (disposing) {
          try {
          }
          finally {
            base.Dispose(true);
          }
        }
        else {
          try {
          }
          finally {
            base.Dispose(false);
          }
        }
      }
    };
    public partial class EditableBoolViewModel : EditableBoolViewModelBase {
      [HandleProcessCorruptedStateExceptions()]
      protected override void Dispose(bool disposing) {
        if (disposing) {
          try {
          }
          finally {
            base.Dispose(true);
          }
        }
        else {
          base.Dispose(false);
        }
      }
    };
  }
}
public sealed partial class ChuckJawManagerHandle : global::System.IDisposable {
  /// <summary>
  /// Native chuck jaw manager owned by this handle.
  /// </summary>
  private unsafe std.NativeChuckJawManager* pPtr;

  /// <summary>
  /// Reads the model's first pointer field as the IAlignSolidChuckJawManager interface. The result
  /// is only valid while pPtr lives.
  /// </summary>
  public unsafe IAlignSolidChuckJawManager* op_MemberSelection() {
    return *(IAlignSolidChuckJawManager**)this.pPtr;
  }

  /// <summary>
  /// Resets the native manager in place. The handle still owns it.
  /// </summary>
  public unsafe void reset() {
    NativeModule.ResetChuckJawManager(this.pPtr);
  }

  [HandleProcessCorruptedStateExceptions()]
  protected void Dispose(bool disposing) {
    if (disposing) {
      this.DestroyNative();
    }
    else {
      this.FinalizeNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
};

public sealed partial class ChuckJawObserverHandle : global::System.IDisposable {
  private unsafe std.NativeChuckJawObserver* pPtr;

  /// <summary>
  /// Rebinds the chuck jaw observer to the given source through NativeModule.
  /// </summary>
  public unsafe void reset(ManagedUI.Interop.NativeChuckJawSource* ptr) {
    NativeModule.ResetChuckJawObserver(this.pPtr, ptr);
  }

  [HandleProcessCorruptedStateExceptions()]
  protected void Dispose(bool disposing) {
    if (disposing) {
      this.DestroyNative();
    }
    else {
      this.FinalizeNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
};
namespace ManagedUI {
  namespace Interop {
    public partial class ChuckJawNativeViewModel : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable {
      private PropertyChangedEventHandler m_PropertyChanged;
      private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
      protected readonly ChuckJawManagerHandle m_spNativeModel;
      private readonly ChuckJawObserverHandle m_spModelObserverImpl;
      private bool m_IsDisposed;
      private Action<ICommand> m_CommandDestroyer;
      private readonly System.Collections.Generic.List<Delegate> m_PropertyDestroyers;
      /// <summary>
      /// Clears every command through the combined setters and every property destroyer, then
      /// resets the native manager.
      /// </summary>
      private void ReleaseResources() {
        Action<ICommand> destroyer = this.m_CommandDestroyer;
        if (destroyer != null) {
          destroyer.Invoke(null);
          this.m_CommandDestroyer = null;
        }
        foreach (Delegate fn in this.m_PropertyDestroyers) {
          fn.DynamicInvoke(new object[] { null });
        }
        this.m_spNativeModel.reset();
        if (!this.m_IsDisposed) {
          this.m_IsDisposed = true;
        }
      }
      public virtual event PropertyChangedEventHandler PropertyChanged {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
          this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
          this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
        }
      }
      protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
        PropertyChangedEventHandler eh = this.m_PropertyChanged;
        if (eh != null) {
          eh.Invoke(sender, args);
        }
      }
      public virtual void RaisePropertyChanged(string propertyName) {
        this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
          this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
          this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
        }
      }
      protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
        EventHandler<DataErrorsChangedEventArgs> eh = this.m_ErrorsChanged;
        if (eh != null) {
          eh.Invoke(sender, args);
        }
      }
      public void RaiseErrorsChanged(string propertyName) {
        this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
      }
      /// <summary>
      /// This overload passes canExecute to the command, so the command's availability follows that
      /// function.
      /// </summary>
      protected void CommandFactory(Action<ICommand> setter, Action execute, Func<bool> canExecute) {
        m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        setter(new ZENNOMEXSoftware.Controls.DelegateCommand(execute, canExecute));
      }
      protected void CommandFactory(Action<ICommand> setter, Action execute) {
        m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        setter(new ZENNOMEXSoftware.Controls.DelegateCommand(execute, null));
      }
      /// <summary>
      /// Builds a command whose execute takes a string parameter. The setter is recorded like the
      /// other overloads, so teardown clears it the same way.
      /// </summary>
      protected void CommandFactoryWithString(Action<ICommand> setter, Action<string> execute) {
        m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        setter(new ZENNOMEXSoftware.Controls.DelegateCommand<string>(execute, null));
      }
      [HandleProcessCorruptedStateExceptions()]
      protected virtual void Dispose(bool disposing) {
        if (disposing) {
          try {
            this.ReleaseResources();
          }
          finally {
            try {
              this.m_spModelObserverImpl.Dispose();
            }
            finally {
              this.m_spNativeModel.Dispose();
            }
          }
        }
      }
      public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }
    };
  }
}
namespace MCMachineDef {
  namespace Interop {
    public partial class MachineDefViewModel : ManagedUI.Interop.ChuckJawNativeViewModel, global::System.IDisposable {
      /// <summary>
      /// These fields back the command properties below. CommandFactory setters and teardown assign
      /// them.
      /// </summary>
      private ICommand m_OKCommand;
      private ICommand m_CancelCommand;
      private ICommand m_HelpCommand;
      public ICommand OKCommand {
        get {
          return this.m_OKCommand;
        }
        set {
          ICommand oldValue = this.m_OKCommand;
          // A new command triggers PropertyChanged("OKCommand") and then disposes the old one, if
          // it is IDisposable.
          if(oldValue != value) {
            this.m_OKCommand = value;
            this.RaisePropertyChanged("OKCommand");
            IDisposable p = oldValue as IDisposable;
            if(p != null) {
              p.Dispose();
            }
          }
        }
      }

      public ICommand CancelCommand {
        get {
          return this.m_CancelCommand;
        }
        set {
          ICommand oldValue = this.m_CancelCommand;
          // Same pattern for CancelCommand: announce the change first, then dispose the replaced
          // command.
          if(oldValue != value) {
            this.m_CancelCommand = value;
            this.RaisePropertyChanged("CancelCommand");
            IDisposable p = oldValue as IDisposable;
            if(p != null) {
              p.Dispose();
            }
          }
        }
      }

      public ICommand HelpCommand {
        get {
          return this.m_HelpCommand;
        }
        set {
          ICommand oldValue = this.m_HelpCommand;
          // Same pattern for HelpCommand. A null assignment at teardown disposes the current
          // command.
          if(oldValue != value) {
            this.m_HelpCommand = value;
            this.RaisePropertyChanged("HelpCommand");
            IDisposable p = oldValue as IDisposable;
            if(p != null) {
              p.Dispose();
            }
          }
        }
      }
      [HandleProcessCorruptedStateExceptions()]
      protected override void Dispose(bool disposing) {
        if (disposing) {
          try {
          }
          finally {
            base.Dispose(true);
          }
        }
        else {
          try {
          }
          finally {
            base.Dispose(false);
          }
        }
      }
    };
  }
}
