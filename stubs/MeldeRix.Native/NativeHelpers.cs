// Stand-in for the native helper functions of the engine's interop layer (Helper, NativeMethods,
// NativeHelpers, Converters, Misc): reference-holding blocks keep their referent as a payload,
// memory comes from NativeHeap, quaternion queries are computed here, and OpenGL 1.x calls are
// handed to OpenTK.
using System;
using OpenTK.Graphics.OpenGL;

/// <summary>
/// Each native helper is imitated with managed code, and the size argument of every delete is
/// ignored in favour of NativeHeap.Free. The Assign, Replace, Copy and Reset pairs all go through
/// CopyReferent, which makes the target block share the source's payload object, while the Destruct
/// and Destroy calls release that payload's GCHandle. The quaternion queries read four floats with
/// w first, and GetRenderState returns a zero-filled 16-byte block whose first index yields an
/// identity matrix. DrawMachineNodes draws nothing, and the gl calls cast their raw constants to
/// OpenTK enums.
/// </summary>
internal static unsafe class Helper
{
    internal static void delete(void* p, ulong size) { NativeHeap.Free(p); }

    internal static float GetAngleDeg(MATH.NativeQuaternion* q)
    {
        float w = Math.Max(-1f, Math.Min(1f, Math.Abs(((float*)q)[0])));
        return (float)(2.0 * Math.Acos(w) * 180.0 / Math.PI);
    }

    /// <summary>Turn about the quaternion's own Z axis (the twist part), in degrees.</summary>
    internal static float nGetRollDeg(MATH.NativeQuaternion* q)
    {
        float* p = (float*)q;
        return (float)(2.0 * Math.Atan2(p[3], p[0]) * 180.0 / Math.PI);
    }

    internal static float nLength2(MATH.NativeQuaternion* q)
    {
        float* p = (float*)q;
        return p[0] * p[0] + p[1] * p[1] + p[2] * p[2] + p[3] * p[3];
    }

    internal static void AssignInvokeHandler(void* target, void* source) { CopyReferent(target, source); }
    internal static void ReplaceInvokeHandler(void* target, void* source) { CopyReferent(target, source); }
    internal static void DestructInvokeHandler(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void AssignWindowInvalidator(void* target, void* source) { CopyReferent(target, source); }
    internal static void ReplaceWindowInvalidator(void* target, void* source) { CopyReferent(target, source); }
    internal static void DestructWindowInvalidator(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void AssignTreeSyncCallback(void* target, void* source) { CopyReferent(target, source); }
    internal static void ReplaceTreeSyncCallback(void* target, void* source) { CopyReferent(target, source); }
    internal static void DestructTreeSyncCallback(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void AssignRenderingPipelineAccess(void* target, void* source) { CopyReferent(target, source); }
    internal static void ReplaceRenderingPipelineAccess(void* target, void* source) { CopyReferent(target, source); }
    internal static void DestructRenderingPipelineAccess(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void ReplaceOpenGLContextState(void* target, void* source) { CopyReferent(target, source); }
    internal static void DestructOpenGLContextState(void* p) { NativeHeap.ReleasePayload(p); }

    /// <summary>A block takes over the referent of another (shared ownership).</summary>
    internal static void CopyReferent(void* target, void* source)
    {
        if (target == null || target == source)
        {
            return;
        }
        NativeHeap.SetPayload(target, source == null ? null : NativeHeap.GetPayload<object>(source));
    }

    internal static float mwvColor_nGetComponentR(VerifierUtil.mwvColor* c) { return ((float*)c)[0]; }
    internal static float mwvColor_nGetComponentG(VerifierUtil.mwvColor* c) { return ((float*)c)[1]; }
    internal static float mwvColor_nGetComponentB(VerifierUtil.mwvColor* c) { return ((float*)c)[2]; }
    internal static float mwvColor_nGetComponentA(VerifierUtil.mwvColor* c) { return ((float*)c)[3]; }

    /// <summary>The placement of a machine node: identity in the stand-in, a copy the caller owns.</summary>
    internal static misc.NativeMatrix* mwMachineItemNode_GetRenderState(cncsim.mwMachineItemNode* node)
    {
        return (misc.NativeMatrix*)NativeHeap.Allocate(16);
    }

    /// <summary>Draws the machine nodes of a view model; the stand-in holds no machine geometry.</summary>
    internal static void mwMachineTreeViewModel_DrawMachineNodes(mwZENNOMEXSimVisualization.mwMachineTreeViewModel* viewModel,
        mwZENNOMEXSimVisualization.mwMachineTreeViewModel.DrawMode mode, NativeLayouts.IntStorage* nodeIds)
    {
    }

    internal static void glPushAttrib(uint mask) { GL.PushAttrib((AttribMask)mask); }
    internal static void glPopAttrib() { GL.PopAttrib(); }
    internal static void glDisable(uint cap) { GL.Disable((EnableCap)cap); }
    internal static void glColor3f(float r, float g, float b) { GL.Color3(r, g, b); }
    internal static void glPointSize(float size) { GL.PointSize(size); }
    internal static void glBegin(uint mode) { GL.Begin((PrimitiveType)mode); }
    internal static void glVertex3f(float x, float y, float z) { GL.Vertex3(x, y, z); }
    internal static void glEnd() { GL.End(); }
}

/// <summary>OpenGL 1.x constants.</summary>
internal static class Misc
{
    internal const uint GL_POINTS = 0x0000;
    internal const uint GL_LIGHTING = 0x0B50;
    internal const uint GL_COLOR_MATERIAL = 0x0B57;
    internal const uint GL_ALL_ATTRIB_BITS = 0x000FFFFF;
}

internal static unsafe class NativeMethods
{
    internal static void delete(void* p, ulong size) { NativeHeap.Free(p); }
    internal static void CopyEnginePointer(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void ResetEnginePointer(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void DestroyEnginePointer(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void CopyStockNodePointer(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void ResetStockNodePointer(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void DestroyStockNodePointer(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void CopyMachineGeometryPointer(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void ResetMachineGeometryPointer(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void DestroyMachineGeometryPointer(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void CopyRangePointer(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void ResetRangePointer(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void DestroyRangePointer(void* p) { NativeHeap.ReleasePayload(p); }
}

internal static unsafe class NativeHelpers
{
    internal static void Delete(void* p, ulong size) { NativeHeap.Free(p); }
    internal static void DestroyObject(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void AssignObject(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void DestroyHandle(void* handle) { NativeHeap.ReleasePayload(handle); }
}

internal static unsafe class Converters
{
    internal static MeldeRix.Vectorf ConvertVector(cadcam.Point3* p)
    {
        float* f = (float*)p;
        return new MeldeRix.Vectorf(f[0], f[1], f[2]);
    }
}
