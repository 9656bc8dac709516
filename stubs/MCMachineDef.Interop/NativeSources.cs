// Stand-ins for the native observer sources of the interop layer: a native block that holds a
// handle to its managed view model, through which a native model's change reaches the view model.
using System;
using System.Runtime.InteropServices;

namespace ManagedUI {
  namespace Interop {
    public unsafe struct NativeEditableStringSource {
      private IntPtr m_ViewModel;
      internal static NativeEditableStringSource* Create(EditableStringNativeViewModel viewModel) {
        var p = (NativeEditableStringSource*)NativeModule.AllocNative((nuint)sizeof(NativeEditableStringSource));
        p->m_ViewModel = GCHandle.ToIntPtr(GCHandle.Alloc(viewModel));
        return p;
      }
      internal EditableStringNativeViewModel ViewModel {
        get { return (EditableStringNativeViewModel)GCHandle.FromIntPtr(m_ViewModel).Target; }
      }
      internal static void Destroy(NativeEditableStringSource* p) {
        if (p == null) return;
        GCHandle.FromIntPtr(p->m_ViewModel).Free();
        NativeModule.FreeNative(p);
      }
    }

    public unsafe struct NativeEditableBoolSource {
      private IntPtr m_ViewModel;
      internal static NativeEditableBoolSource* Create(EditableBoolNativeViewModel viewModel) {
        var p = (NativeEditableBoolSource*)NativeModule.AllocNative((nuint)sizeof(NativeEditableBoolSource));
        p->m_ViewModel = GCHandle.ToIntPtr(GCHandle.Alloc(viewModel));
        return p;
      }
      internal EditableBoolNativeViewModel ViewModel {
        get { return (EditableBoolNativeViewModel)GCHandle.FromIntPtr(m_ViewModel).Target; }
      }
      internal static void Destroy(NativeEditableBoolSource* p) {
        if (p == null) return;
        GCHandle.FromIntPtr(p->m_ViewModel).Free();
        NativeModule.FreeNative(p);
      }
    }

    public unsafe struct NativeChuckJawSource {
      private IntPtr m_ViewModel;
      internal static NativeChuckJawSource* Create(ChuckJawNativeViewModel viewModel) {
        var p = (NativeChuckJawSource*)NativeModule.AllocNative((nuint)sizeof(NativeChuckJawSource));
        p->m_ViewModel = GCHandle.ToIntPtr(GCHandle.Alloc(viewModel));
        return p;
      }
      internal ChuckJawNativeViewModel ViewModel {
        get { return (ChuckJawNativeViewModel)GCHandle.FromIntPtr(m_ViewModel).Target; }
      }
      internal static void Destroy(NativeChuckJawSource* p) {
        if (p == null) return;
        GCHandle.FromIntPtr(p->m_ViewModel).Free();
        NativeModule.FreeNative(p);
      }
    }
  }
}
