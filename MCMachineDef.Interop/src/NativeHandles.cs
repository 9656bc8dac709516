// The other halves of the native-handle classes in Interop.cs: how each handle gets its native
// pointer, and how it destroys it (on Dispose, or from the finalizer when never disposed).
public sealed partial class NativeEditableStringHandle {
  /// <summary>
  /// Takes a model pointer made elsewhere and owns it from then on: DestroyNative resets it and
  /// frees its memory.
  /// </summary>
  public unsafe NativeEditableStringHandle(std.NativeEditableStringModel* model) {
    this.pPtr = model;
  }
  /// <summary>
  /// Runs only for a handle that was never disposed; Dispose(false) marks the call as coming from
  /// the finalizer.
  /// </summary>
  ~NativeEditableStringHandle() {
    Dispose(false);
  }
  /// <summary>
  /// The model is reset before its memory is freed, and the pointer is set to null afterwards so
  /// that no freed address stays in the handle.
  /// </summary>
  private unsafe void DestroyNative() {
    NativeModule.ResetEditableStringModel(this.pPtr);
    NativeModule.FreeNative(this.pPtr);
    this.pPtr = null;
  }
  private void FinalizeNative() {
    this.DestroyNative();
  }
}

public sealed partial class NativeModelObserverHandle {
  public unsafe NativeModelObserverHandle() {
    // Allocates memory the size of the native observer; the owning view model then stores its
    // source in it through reset.
    this.pPtr = (std.NativeModelObserver*)NativeModule.AllocNative((nuint)sizeof(std.NativeModelObserver));
  }
  ~NativeModelObserverHandle() {
    Dispose(false);
  }
  private unsafe void DestroyNative() {
    // Passing null clears the source held in the observer before its memory is freed.
    NativeModule.ResetModelObserver(this.pPtr, null);
    NativeModule.FreeNative(this.pPtr);
    this.pPtr = null;
  }
  private void FinalizeNative() {
    this.DestroyNative();
  }
}

public sealed partial class NativeListHandle {
  ~NativeListHandle() {
    Dispose(false);
  }
  private unsafe void DestroyNative() {
    // A list handle frees its memory with no reset call first.
    NativeModule.FreeNative(this.pPtr);
    this.pPtr = null;
  }
  private void FinalizeNative() {
    this.DestroyNative();
  }
}

public sealed partial class NativeEditableBoolHandle {
  public unsafe NativeEditableBoolHandle(std.NativeEditableBoolModel* model) {
    this.pPtr = model;
  }
  ~NativeEditableBoolHandle() {
    Dispose(false);
  }
  private unsafe void DestroyNative() {
    NativeModule.ResetEditableBoolModel(this.pPtr);
    NativeModule.FreeNative(this.pPtr);
    this.pPtr = null;
  }
  private void FinalizeNative() {
    this.DestroyNative();
  }
}

public sealed partial class NativeBoolModelObserverHandle {
  public unsafe NativeBoolModelObserverHandle() {
    // Same pattern as the model observer: raw allocation now, with the source stored in it later
    // by the view model.
    this.pPtr = (std.NativeBoolModelObserver*)NativeModule.AllocNative((nuint)sizeof(std.NativeBoolModelObserver));
  }
  ~NativeBoolModelObserverHandle() {
    Dispose(false);
  }
  private unsafe void DestroyNative() {
    NativeModule.ResetBoolModelObserver(this.pPtr, null);
    NativeModule.FreeNative(this.pPtr);
    this.pPtr = null;
  }
  private void FinalizeNative() {
    this.DestroyNative();
  }
}

public sealed partial class ChuckJawManagerHandle {
  public unsafe ChuckJawManagerHandle(std.NativeChuckJawManager* manager) {
    this.pPtr = manager;
  }
  ~ChuckJawManagerHandle() {
    Dispose(false);
  }
  private unsafe void DestroyNative() {
    // The chuck-jaw manager passed to the constructor is reset and freed here, so whoever creates
    // this handle gives up ownership of the manager.
    NativeModule.ResetChuckJawManager(this.pPtr);
    NativeModule.FreeNative(this.pPtr);
    this.pPtr = null;
  }
  private void FinalizeNative() {
    this.DestroyNative();
  }
}

public sealed partial class ChuckJawObserverHandle {
  public unsafe ChuckJawObserverHandle() {
    this.pPtr = (std.NativeChuckJawObserver*)NativeModule.AllocNative((nuint)sizeof(std.NativeChuckJawObserver));
  }
  ~ChuckJawObserverHandle() {
    Dispose(false);
  }
  private unsafe void DestroyNative() {
    NativeModule.ResetChuckJawObserver(this.pPtr, null);
    NativeModule.FreeNative(this.pPtr);
    this.pPtr = null;
  }
  private void FinalizeNative() {
    this.DestroyNative();
  }
}
