// Stand-in for the native module under the interop layer: its heap (FreeNative), the smart-pointer
// reset functions the handles call, and the factories the native dialog uses to create its models.
// Every block comes from NativeMemory and is tracked, so a leak or a double free shows.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public static unsafe class NativeModule {
  private static readonly HashSet<IntPtr> s_Blocks = new HashSet<IntPtr>();

  // Number of native blocks allocated and not yet freed.
  public static int LiveBlocks {
    get { lock (s_Blocks) { return s_Blocks.Count; } }
  }

  public static void* AllocNative(nuint size) {
    void* p = NativeMemory.AllocZeroed(size);
    lock (s_Blocks) { s_Blocks.Add((IntPtr)p); }
    return p;
  }

  public static void FreeNative(void* p) {
    if (p == null) {
      return;
    }
    lock (s_Blocks) {
      if (!s_Blocks.Remove((IntPtr)p)) {
        throw new InvalidOperationException("FreeNative: block was not allocated or is already freed");
      }
    }
    NativeMemory.Free(p);
  }

  internal static string GetText(char* p) {
    return p == null ? null : new string(p);
  }

  internal static void SetText(ref char* slot, string value) {
    FreeNative(slot);
    slot = null;
    if (value != null) {
      char* p = (char*)AllocNative((nuint)((value.Length + 1) * sizeof(char)));
      value.AsSpan().CopyTo(new Span<char>(p, value.Length));
      slot = p;
    }
  }

  public static std.NativeEditableStringModel* CreateEditableStringModel(string value) {
    var sp = (std.NativeEditableStringModel*)AllocNative((nuint)sizeof(std.NativeEditableStringModel));
    sp->p = (IEditableString*)AllocNative((nuint)sizeof(IEditableString));
    sp->p->SetValue(value);
    return sp;
  }

  public static std.NativeEditableBoolModel* CreateEditableBoolModel(bool value) {
    var sp = (std.NativeEditableBoolModel*)AllocNative((nuint)sizeof(std.NativeEditableBoolModel));
    sp->p = (IEditableBool*)AllocNative((nuint)sizeof(IEditableBool));
    sp->p->SetValue(value);
    return sp;
  }

  public static std.NativeChuckJawManager* CreateChuckJawManager() {
    var sp = (std.NativeChuckJawManager*)AllocNative((nuint)sizeof(std.NativeChuckJawManager));
    sp->p = (IAlignSolidChuckJawManager*)AllocNative((nuint)sizeof(IAlignSolidChuckJawManager));
    return sp;
  }

  // shared_ptr::reset() of the sole owner: the model is destroyed.
  public static void ResetEditableStringModel(std.NativeEditableStringModel* sp) {
    if (sp == null || sp->p == null) {
      return;
    }
    sp->p->Release();
    FreeNative(sp->p);
    sp->p = null;
  }

  public static void ResetEditableBoolModel(std.NativeEditableBoolModel* sp) {
    if (sp == null || sp->p == null) {
      return;
    }
    sp->p->Release();
    FreeNative(sp->p);
    sp->p = null;
  }

  public static void ResetChuckJawManager(std.NativeChuckJawManager* sp) {
    if (sp == null || sp->p == null) {
      return;
    }
    sp->p->Release();
    FreeNative(sp->p);
    sp->p = null;
  }

  // unique_ptr::reset(source): the old observer source is destroyed, the new one is owned.
  public static void ResetModelObserver(std.NativeModelObserver* sp, ManagedUI.Interop.NativeEditableStringSource* source) {
    if (sp == null) {
      return;
    }
    ManagedUI.Interop.NativeEditableStringSource.Destroy(sp->p);
    sp->p = source;
  }

  public static void ResetBoolModelObserver(std.NativeBoolModelObserver* sp, ManagedUI.Interop.NativeEditableBoolSource* source) {
    if (sp == null) {
      return;
    }
    ManagedUI.Interop.NativeEditableBoolSource.Destroy(sp->p);
    sp->p = source;
  }

  public static void ResetChuckJawObserver(std.NativeChuckJawObserver* sp, ManagedUI.Interop.NativeChuckJawSource* source) {
    if (sp == null) {
      return;
    }
    ManagedUI.Interop.NativeChuckJawSource.Destroy(sp->p);
    sp->p = source;
  }
}

// Stand-ins for the native smart pointers the handles hold: the pointee is the first field.
namespace std {
  public unsafe struct NativeEditableStringModel { public IEditableString* p; }
  public unsafe struct NativeEditableBoolModel { public IEditableBool* p; }
  public unsafe struct NativeChuckJawManager { public IAlignSolidChuckJawManager* p; }
  public unsafe struct NativeListModel { public void* p; }
  public unsafe struct NativeModelObserver { public ManagedUI.Interop.NativeEditableStringSource* p; }
  public unsafe struct NativeBoolModelObserver { public ManagedUI.Interop.NativeEditableBoolSource* p; }
  public unsafe struct NativeChuckJawObserver { public ManagedUI.Interop.NativeChuckJawSource* p; }
}
