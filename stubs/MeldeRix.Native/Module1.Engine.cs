// Stand-in for the native engine functions that the managed classes call through Module1 and that
// no Module1 piece holds: memory, matrix, mesh and geometry blocks. They do the plain work that
// lets the managed code run; the engine itself is not rebuilt.
using System;

internal unsafe partial class Module1
{
    internal static void* @new(ulong size)
    {
        return NativeHeap.Allocate(size);
    }

    internal static void delete(void* pointer, ulong size)
    {
        NativeHeap.Free(pointer);
    }

    internal static void delete(void* pointer)
    {
        NativeHeap.Free(pointer);
    }

    internal static misc.NativeMatrix* CopyNativeMatrix(misc.NativeMatrix* target, misc.NativeMatrix* source)
    {
        NativeHeap.SetPayload(target, source == null ? null : misc.NativeMatrix.Elements(source).Clone());
        return target;
    }

    internal static misc.NativeMatrixD* CopyNativeMatrixD(misc.NativeMatrixD* target, misc.NativeMatrixD* source)
    {
        NativeHeap.SetPayload(target, source == null ? null : misc.NativeMatrixD.Elements(source).Clone());
        return target;
    }

    /// <summary>Releases what a matrix, mesh or geometry block refers to.</summary>
    internal static void DestroyNativeBlock(void* block)
    {
        NativeHeap.ReleasePayload(block);
    }

    internal static misc.NativeMeshData* afob(misc.NativeMeshData* target, misc.NativeMeshData* source)
    {
        target->Vertices = source == null ? new float[0] : (float[])source->Vertices.Clone();
        return target;
    }

    internal static misc.NativeMeshData* afob(misc.NativeMeshData* target, cadcam.NativeMeshSource* source)
    {
        target->Vertices = NativeHeap.GetPayload<float[]>(source) ?? new float[0];
        return target;
    }

    internal static cadcam.NativeMeshSource* atpv(cadcam.NativeMeshSource* target, cadcam.NativeMeshSource* source)
    {
        float[] v = NativeHeap.GetPayload<float[]>(source);
        NativeHeap.SetPayload(target, v == null ? null : v.Clone());
        return target;
    }

    internal static void agya(misc.NativeMeshData* mesh)
    {
        NativeHeap.ReleasePayload(mesh);
    }

    internal static void DestroyNativeGeometryData(misc.NativeGeometryData* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativeArc(misc.NativeArc* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativeHelix(misc.NativeHelix* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativeLine(misc.NativeLine* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativePolyLine(misc.NativePolyLine* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativeContour(misc.NativeContour* p) { NativeHeap.ReleasePayload(p); }

    internal static void CopyNativeBlock2(misc.NativeBlock2* target, misc.NativeBlock2* source)
    {
        *target = *source;
    }

    internal static void DestroyNativeBlock2(misc.NativeBlock2* block)
    {
        *block = default(misc.NativeBlock2);
    }

    internal static void ajae(misc.NativeBlock16* target, misc.NativeBlock16* source)
    {
        *target = *source;
    }

    internal static void ajaf(misc.NativeBlock16* target)
    {
        *target = default(misc.NativeBlock16);
    }
}

internal unsafe partial class Module1
{
    /// <summary>The coordinate system at <paramref name="position"/> whose Z axis points along
    /// <paramref name="orientation"/>.</summary>
    internal static MeldeRix.ManagedTransformationMatrix CreateCoordSys(MeldeRix.Vectorf position, MeldeRix.Vectorf orientation)
    {
        MeldeRix.Vectorf r1, r2, r3;
        using (var q = MeldeRix.Quaternion.OrientationToQuaternion(orientation, 0))
        {
            MeldeRix.Quaternion.QuaternionToSO3(q, out r1, out r2, out r3);
        }
        var m = new MeldeRix.ManagedTransformationMatrix();
        MeldeRix.Vectorf[] columns = { r1, r2, r3, position };
        for (int c = 0; c < 4; c++)
        {
            m[0, c] = columns[c].X;
            m[1, c] = columns[c].Y;
            m[2, c] = columns[c].Z;
        }
        return m;
    }

    /// <summary>A move without move data carries no arc; the arc flag stays only where the data
    /// has an arc.</summary>
    internal static MeldeRix.MoveFlags FilterMoveFlags(MeldeRix.Util.Optional<MeldeRix.VerifyMoveData> moveData, MeldeRix.MoveFlags flags)
    {
        if (!moveData.HasValue || !moveData.Value.ArcData.HasValue)
        {
            flags &= ~(MeldeRix.MoveFlags.Arc | MeldeRix.MoveFlags.MOVE_ARC);
        }
        return flags;
    }

    internal static void agdu(misc.NativeBlock* p) { NativeHeap.ReleasePayload(p); }
    internal static void agdv(misc.NativeBlock* target, misc.NativeBlock* source) { Helper.CopyReferent(target, source); }
}

/// <summary>OpenGL 1.x and GLU calls of the engine, handed to OpenTK.</summary>
internal unsafe partial class Module1
{
    internal static void glDisable(uint cap) { OpenTK.Graphics.OpenGL.GL.Disable((OpenTK.Graphics.OpenGL.EnableCap)cap); }
    internal static void glPushAttrib(uint mask) { OpenTK.Graphics.OpenGL.GL.PushAttrib((OpenTK.Graphics.OpenGL.AttribMask)mask); }
    internal static void glPopAttrib() { OpenTK.Graphics.OpenGL.GL.PopAttrib(); }
    internal static void glPointSize(float size) { OpenTK.Graphics.OpenGL.GL.PointSize(size); }
    internal static void glLineWidth(float width) { OpenTK.Graphics.OpenGL.GL.LineWidth(width); }
    internal static void glVertex3f(float x, float y, float z) { OpenTK.Graphics.OpenGL.GL.Vertex3(x, y, z); }
    internal static void glColor3ub(byte r, byte g, byte b) { OpenTK.Graphics.OpenGL.GL.Color3(r, g, b); }
    internal static void glColor4ub(byte r, byte g, byte b, byte a) { OpenTK.Graphics.OpenGL.GL.Color4(r, g, b, a); }
    internal static void glCallList(uint list) { OpenTK.Graphics.OpenGL.GL.CallList(list); }
    internal static uint glGenLists(int range) { return (uint)OpenTK.Graphics.OpenGL.GL.GenLists(range); }
    internal static void glDeleteLists(uint list, int range) { OpenTK.Graphics.OpenGL.GL.DeleteLists(list, range); }
    internal static uint glGetError() { return (uint)OpenTK.Graphics.OpenGL.GL.GetError(); }

    /// <summary>
    /// Unlike GLU, whose gluErrorString hands back fixed text that the caller never frees, this
    /// stub allocates a new NativeHeap block on every call. The block holds the OpenTK ErrorCode
    /// member name as a null-terminated ASCII string, or the code's digits when the value matches
    /// no member, rather than GLU's own wording.
    /// </summary>
    internal static sbyte* gluErrorString(uint error)
    {
        byte[] text = System.Text.Encoding.ASCII.GetBytes(((OpenTK.Graphics.OpenGL.ErrorCode)error).ToString() + "\0");
        sbyte* p = (sbyte*)NativeHeap.Allocate((ulong)text.Length);
        System.Runtime.InteropServices.Marshal.Copy(text, 0, (System.IntPtr)p, text.Length);
        return p;
    }

    /// <summary>Starts a line strip (the engine's polyline drawing begin).</summary>
    internal static void aqsn() { OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.LineStrip); }

    /// <summary>Ends the line strip begun by <see cref="aqsn"/>.</summary>
    internal static void aqso() { OpenTK.Graphics.OpenGL.GL.End(); }
}

/// <summary>Reference-holding blocks, timers, colours and the renderer zoom of the engine.</summary>
internal unsafe partial class Module1
{
    internal static void* atmo(ulong size) { return NativeHeap.Allocate(size); }

    internal static void AssignNativeObject(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void SetNativeObject(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void DestroyNativeObject(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void aigf(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void aigg(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void anme(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void aifn(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void aifo(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void amzy(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void DestroyNativeDdrObject(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void AssignNativeDdrObject(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void DestroyNativeEngineHandle(void* p) { NativeHeap.ReleasePayload(p); }
    internal static void AssignNativeEngineHandle(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void ReplaceNativeEngineHandle(void* target, void* source) { Helper.CopyReferent(target, source); }
    internal static void amun(void* layout) { NativeHeap.ReleasePayload(layout); }
    internal static void atpl(void* checker) { NativeHeap.ReleasePayload(checker); }

    /// <summary>Compares two engine strings (three-way, ordinal).</summary>
    internal static int ahyg(NativeLayouts.NativeStringKey* a, NativeLayouts.NativeStringKey* b)
    {
        return string.CompareOrdinal(NativeHeap.GetPayload<string>(a), NativeHeap.GetPayload<string>(b));
    }

    /// <summary>Sets the red, green and blue parts of an engine colour (four floats).</summary>
    internal static void agce(misc.mwColor* color, float value) { ((float*)color)[0] = value; }
    internal static void agcf(misc.mwColor* color, float value) { ((float*)color)[1] = value; }
    internal static void agcg(misc.mwColor* color, float value) { ((float*)color)[2] = value; }

    /// <summary>A tick timer: its block holds the start time.</summary>
    internal static double GetTimerElapsedSeconds(winCpuTickTimer* timer)
    {
        return timer == null ? 0.0
            : (double)(System.Diagnostics.Stopwatch.GetTimestamp() - *(long*)timer) / System.Diagnostics.Stopwatch.Frequency;
    }

    internal static void RestartTimer(winCpuTickTimer* timer)
    {
        if (timer != null)
        {
            *(long*)timer = System.Diagnostics.Stopwatch.GetTimestamp();
        }
    }

    internal static void NativeRendererStartZoom(MeldeRix.SimStreamAbstractRendererNativeImpl* renderer) { }
    internal static void NativeRendererEndZoom(MeldeRix.SimStreamAbstractRendererNativeImpl* renderer) { }
}

internal unsafe partial class Module1
{
    /// <summary>Compares an engine string with a C string (three-way, ordinal).</summary>
    internal static int ahyg(NativeLayouts.NativeStringKey* a, char* b)
    {
        return string.CompareOrdinal(NativeHeap.GetPayload<string>(a), b == null ? null : new string(b));
    }
}

internal unsafe partial class Module1
{
    /// <summary>Moves the points [first, last) to dest (three floats a point) and returns the end
    /// of the moved range.</summary>
    internal static cadcam.Point3* MovePointRange(cadcam.Point3* first, cadcam.Point3* last, cadcam.Point3* dest, NativeLayouts.PointAllocator* allocator)
    {
        long bytes = (byte*)last - (byte*)first;
        if (bytes > 0)
        {
            System.Buffer.MemoryCopy(first, dest, bytes, bytes);
        }
        return (cadcam.Point3*)((byte*)dest + bytes);
    }
}
