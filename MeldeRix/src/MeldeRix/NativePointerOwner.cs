/*
 * Owns one native object pointer and releases it through Dispose or the finalizer. ReleasePointer
 * destroys the object, frees its 16-byte block through NativeHelpers and nulls the field, so a
 * second release does nothing. NativeSizedBuffer is a 16-byte value with a fixed layout whose
 * native handle is destroyed through NativeHelpers.DestroyHandle.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MeldeRix.Util;
using MeldeRix.Math;
using cncsim;

namespace MeldeRix
{
  /// <summary>
  /// Layout is fixed at 16 bytes although only one 8-byte field is declared.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  internal unsafe struct NativeSizedBuffer
  {
    private long m_data;

    public static void DestroyNativeBuffer(NativeSizedBuffer* buffer)
    {
      NativeHelpers.DestroyHandle((msclr.ManagedCliHandle*)buffer);
    }
  }

  public unsafe class NativePointerOwner : IDisposable
  {
    private misc.NativeObject2* p;

    private void ReleasePointer()
    {
      misc.NativeObject2* pointer = p;
      if (pointer != null)
      {
        NativeHelpers.DestroyObject(pointer);
        NativeHelpers.Delete((void*)pointer, 16ul);
      }
      p = null;
    }

    public misc.NativeObject2* AutoPointer
    {
      get
      {
        return p;
      }
      set
      {
        // The setter does not store value into p; it hands both the current pointer and value to
        // NativeHelpers.AssignObject.
        NativeHelpers.AssignObject(p, value);
      }
    }

    public mwZENNOMEXSimUtil.mwIExceptionHandler* Reference
    {
      get;
    }

    /// <summary>
    /// The disposing flag is ignored: both the explicit and finalizer paths release the native
    /// pointer.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      ReleasePointer();
    }

    public void Dispose()
    {
      Dispose(true);
      // Stops the finalizer from running again after an explicit Dispose.
      GC.SuppressFinalize(this);
    }

    ~NativePointerOwner()
    {
      Dispose(false);
    }
  }
}
