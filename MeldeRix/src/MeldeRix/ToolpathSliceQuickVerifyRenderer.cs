/*
 * Draws the areas swept by the tool between consecutive moves of a toolpath slice as
 * single-colored triangles, either from a vertex buffer or in immediate mode. Both draw paths
 * depend on GenerateRenderData, which walks pairs of moves in the slice range and picks the
 * geometry by tool type: milling and block drill pairs go to DrawMillingPath, the latter once per
 * active block drill with its own offset, and wire pairs become a ribbon between lower and upper
 * wire positions. The rapid-move setting is cached so that UpdateOptions can report when it
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MeldeRix.Util;
using OpenTK;

using OpenTK.Graphics.OpenGL;

namespace MeldeRix
{
  /// <summary>
  /// Renderer class for the quick verify areas swept by the tool along a toolpath slice using OpenGL.
  /// </summary>
  public partial class ToolpathSliceQuickVerifyRenderer : ToolpathSliceRenderer
  {
    /// <summary>
    /// Create a quick verify renderer for a given tool and provided range indexing.
    /// </summary>
    public ToolpathSliceQuickVerifyRenderer(SlicingToolpathRenderer container, ITool tool, int firstIndex, int lastIndex)
      : base(container, firstIndex, lastIndex, false)
    {
      // A tool that is not a ToolWithMetaData makes this cast throw InvalidCastException.
      m_tool = (ToolWithMetaData)tool;
    }

    protected override bool InternalShouldDraw()
    {
      return container.Parameters.GetshowQuickVerify();
    }

    protected override bool UpdateOptions()
    {
      // Returns true only on the first call after the rapid-move setting changes, because the
      // cached value is overwritten right after the comparison; that setting decides which move
      // pairs GenerateRenderData emits.
      bool changed = m_lastShowRapidMoves != container.Parameters.GetshowRapidMoves();
      m_lastShowRapidMoves = container.Parameters.GetshowRapidMoves();
      return changed;
    }

    /// <summary>
    /// Draw the geometry for this renderer in VBO mode.
    /// </summary>
    protected override void DrawVbo()
    {
      // Remember GL modes.
      GL.PushAttrib(AttribMask.AllAttribBits);

      // Remove cull mode to support internal rendering of weird meshes.
      GL.Disable(EnableCap.CullFace);

      // Configure the rendering mode for drawing ONLY geometry, without color or normal data.
      GL.EnableClientState(ArrayCap.VertexArray);
      // Normal and color arrays stay off, so the single GL.Color3 below applies to every vertex in
      // the buffer.
      GL.DisableClientState(ArrayCap.NormalArray);
      GL.DisableClientState(ArrayCap.ColorArray);

      // Bind the vertex buffer object.
      GL.BindBuffer(BufferTarget.ArrayBuffer, vbo_vertexIndex);
      // The buffer holds tightly packed x, y, z floats, so stride and offset are both zero.
      GL.VertexPointer(3, VertexPointerType.Float, 0, 0);

      Color wireHolderColor = container.Parameters.GetToolVectorColor();
      byte colR = wireHolderColor.R, colG = wireHolderColor.G, colB = wireHolderColor.B;
      GL.Color3(colR, colG, colB);

      // Draw the buffer.
      GL.DrawArrays(PrimitiveType.Triangles, 0, vbo_vertexCount);
      // Unbinding keeps later client-side vertex pointers from reading out of this buffer.
      GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

      // Restore previous settings.
      GL.PopAttrib();
    }

    /// <summary>
    /// Draw the data contained in this renderer in immediate mode.
    /// </summary>
    protected override void DrawPlainData()
    {
      // Remember GL modes.
      GL.PushAttrib(AttribMask.AllAttribBits);

      // Remove cull mode to support internal rendering of weird meshes.
      GL.Disable(EnableCap.CullFace);

      // Vertices are emitted between Begin and End by GenerateRenderData; the color handler is
      // passed as null, which works because this class's GenerateRenderData never uses it.
      GL.Begin(PrimitiveType.Triangles);
      {
        Color wireHolderColor = container.Parameters.GetToolVectorColor();
        byte colR = wireHolderColor.R, colG = wireHolderColor.G, colB = wireHolderColor.B;
        GL.Color3(colR, colG, colB);

        var r = new RenderDataHandlerToGLVertex();

        // The slice range is narrowed to the container's start and stop positions. Example: slice
        // 10 to 50 with start 20 and stop 40 draws from 20 to 40.
        int stopAt = container.PositionToStopAfter;
        int lastIndex = System.Math.Min(creation_lastIndex, stopAt);
        int firstIndex = creation_firstIndex;
        int startFrom = System.Math.Max(container.PositionToStartFrom, firstIndex);

        GenerateRenderData(startFrom, lastIndex, r, null);
      }
      GL.End();

      // Restore previous settings.
      GL.PopAttrib();
    }

    #region Implementation of ToolpathSliceRenderer

    /// <summary>
    /// Generate vectors and per-vertex color data for a given range inside this slice 
    /// and store them inside the provided data handlers.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public override void GenerateRenderData(int firstIndex, int lastIndex, IRenderDataHandler vertexData, IRenderDataHandler colorData)
    {
      // Both indices must lie within the range given at creation, inclusive at each end.
      if (firstIndex < FirstIndex || firstIndex > LastIndex)
        throw new ArgumentOutOfRangeException("firstIndex", "Can only draw within initial range.");
      if (lastIndex < FirstIndex || lastIndex > LastIndex)
        throw new ArgumentOutOfRangeException("lastIndex", "Can only draw within initial range.");

      var operation = (VerifyOperation)container.Operation;

      // We need to render all moves between from and to.
      for (var i = firstIndex; i < lastIndex; i++)
      {
        // Pairs (i, i+1) run up to lastIndex, so first 3 and last 6 draw (3,4), (4,5) and (5,6);
        // equal indices draw nothing.
        VerifyMove from = operation[i], to = operation[i + 1];
        // Only the destination move's rapid flag decides whether a hidden rapid pair is skipped.
        if (from.MoveData.HasValue && to.MoveData.HasValue && (!to.Flags.HasFlag(MoveFlags.Rapid) || container.Parameters.GetshowRapidMoves()))
        {
          if (m_tool.Type == UBVSToolType.UBVS_MILL)
          {
            // A plain milling tool uses a zero offset.
            Point2d<float> offset = new Point2d<float>();
            ManagedTool tool = m_tool.aTool;

            DrawMillingPath(from, to, tool, offset, vertexData);
          }
          else if (m_tool.Type == UBVSToolType.UBVS_BLOCK_DRILL)
          {
            foreach (KeyValuePair<int, BlockDrillTool> pair in m_tool.BlockDrillTools)
            {
              // Only block drills active at the start move of the pair are drawn.
              if (from.ActiveBlockDrills.Contains(pair.Key))
              {
                BlockDrillTool offsetTool = pair.Value;
                DrawMillingPath(from, to, pair.Value.Tool, offsetTool.Offset, vertexData);
              }
            }
          }
          else if (m_tool.Type == UBVSToolType.UBVS_WIRE)
          {
            DrawWirePath(from, to, vertexData);
          }
        }
      }
    }

    protected override BoundingBoxf CalculateBoundingBox(int firstIndex, int lastIndex)
    {
      return new BoundingBoxf();
    }
    #endregion

    #region Internal

    private void DrawWirePath(VerifyMove from, VerifyMove to, IRenderDataHandler vertexData)
    {
      // Straight moves use one segment; arcs are split into as many segments as the interpolation
      // tolerance requires.
      var wireData = new VerifyMoveInterpolator(from, to);
      int numSeg = 1;
      if (to.Flags.HasFlag(MoveFlags.Arc))
        numSeg = wireData.GetNumArcSegments(container.Parameters.GetArcInterpolationTolerance());

      // Each segment spans from the previous interpolated move to the current one, giving a quad
      // of two triangles (posl, poss, posu) and (poss, post, posu) between the lower and upper
      // wire positions.
      VerifyMove lastMove = from;
      foreach (VerifyMove move in wireData.GetInterpolatedMoves(numSeg))
      {
        OperationInfo opInfo = container.Operation.OperationInfo;
        Vectorf posl = ToolpathGeometry.GetPosition(lastMove, opInfo, false);
        Vectorf posu = ToolpathGeometry.GetPosition(lastMove, opInfo, true);

        Vectorf poss = ToolpathGeometry.GetPosition(move, opInfo, false);

        Vectorf post = ToolpathGeometry.GetPosition(move, opInfo, true);

        // Quad
        vertexData.HandleRenderData(posl.X, posl.Y, posl.Z);
        vertexData.HandleRenderData(poss.X, poss.Y, poss.Z);
        vertexData.HandleRenderData(posu.X, posu.Y, posu.Z);

        vertexData.HandleRenderData(poss.X, poss.Y, poss.Z);
        vertexData.HandleRenderData(post.X, post.Y, post.Z);
        vertexData.HandleRenderData(posu.X, posu.Y, posu.Z);

        lastMove = move;
      }
    }

    private void DrawMillingCircle(Vectorf circleCenter, Vectorf circleNormal, float toolRadius, int numSegments,
      IRenderDataHandler vertexLineData)
    {
      // n is the squared length of the normal projected onto XY. If it is zero the normal lies
      // along Z and X serves as start axis; otherwise (Y, -X, 0) divided by the length is a unit
      // vector perpendicular to the normal, e.g. normal (0,1,0) gives (1,0,0).
      float n = circleNormal.Y * circleNormal.Y + circleNormal.X * circleNormal.X;
      Vectorf xAxis;
      if (MathUtil.IsEq(n, 0.0f))
        xAxis = new Vectorf(1, 0, 0);
      else
      {
        float lm = (float)System.Math.Sqrt(n);
        xAxis = new Vectorf(circleNormal.Y / lm, -circleNormal.X / lm, 0);
      }

      xAxis.MultiplyThis(toolRadius);
      TransformationMatrixManaged rotMat = new TransformationMatrixManaged();
      // The rotation turns points by one segment angle about an axis through the center, e.g. 8
      // segments give 45 degrees.
      TransformationMatrixManaged.Create3dRotation(rotMat, circleNormal, circleCenter, 2 * (float)System.Math.PI / numSegments,
        AngleUnit.AU_Radians);

      Vectorf p0 = circleCenter + xAxis;
      Vectorf p1 = new Vectorf(p0);
      // Builds a fan of numSegments triangles around the center; p1 is rotated in place, and p0 is
      // copied component by component so the two vectors stay separate.
      for (int i = numSegments; i != 0; --i)
      {
        p1.TransformPoint(rotMat);
        // Polygon
        vertexLineData.HandleRenderData(circleCenter.X, circleCenter.Y, circleCenter.Z);
        vertexLineData.HandleRenderData(p0.X, p0.Y, p0.Z);
        vertexLineData.HandleRenderData(p1.X, p1.Y, p1.Z);

        p0.X = p1.X;
        p0.Y = p1.Y;
        p0.Z = p1.Z;
      }
    }

    private bool DrawMillingArea(Vectorf firstPoint, Vectorf secondPoint, Vectorf toolNormal, float toolRadius,
      IRenderDataHandler vertexLineData)
    {
      // draw an area around the path
      Vectorf dir = secondPoint - firstPoint;
      dir.Normalize();
      Vectorf width = Vectorf.CrossProduct(toolNormal, dir);
      // If the move runs along the tool normal, the cross product is near zero and no width
      // exists, so nothing is emitted and false is returned.
      if (MathUtil.IsEq(width.LengthSq, 0.0f, 0.001f))
      {
        return false;
      }
      width.Normalize();
      width.MultiplyThis(toolRadius);
      Vectorf p0, p1, p2, p3;
      // The rectangle is 2 * toolRadius wide, centered on the path, and is sent as triangles (p0,
      // p1, p2) and (p0, p2, p3).
      p0 = firstPoint + width;
      p1 = firstPoint - width;
      p2 = secondPoint - width;
      p3 = secondPoint + width;

      vertexLineData.HandleRenderData(p0.X, p0.Y, p0.Z);
      vertexLineData.HandleRenderData(p1.X, p1.Y, p1.Z);
      vertexLineData.HandleRenderData(p2.X, p2.Y, p2.Z);

      vertexLineData.HandleRenderData(p0.X, p0.Y, p0.Z);
      vertexLineData.HandleRenderData(p2.X, p2.Y, p2.Z);
      vertexLineData.HandleRenderData(p3.X, p3.Y, p3.Z);

      return true;
    }

    #endregion

    #region Fields

    private ToolWithMetaData m_tool;
    /// <summary>
    /// Starts false, so the first UpdateOptions call reports a change whenever rapid moves are
    /// shown.
    /// </summary>
    private bool m_lastShowRapidMoves;

    #endregion
  }
}
