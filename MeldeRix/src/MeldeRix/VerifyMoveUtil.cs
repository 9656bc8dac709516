/*
 * Helpers and data types for verification toolpaths. VerifyMoveUtil reads moves from an operation
 * list, interpolating between two neighbouring moves for a fractional position, and maps a move's
 * position and orientation into the work coordinate system. Serializable classes carry tool, line
 * style, move type and colour settings. AutoPointerHolder owns one native block pointer and
 * releases it through Module1 on disposal. SlicingToolpathRenderer holds and tears down slices,
 * and VerifyOperationToolpathCreator supplies polylines, points, orientations and geometry for
 * move ranges of one operation, computed synchronously and returned as completed tasks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using MeldeRix.Util;

namespace MeldeRix
{
  public class VerifyMoveUtil
  {
    #region MoveType Manipulation
    /// <summary>
    /// A factor of exactly 1 returns the stored move at MoveIndex. Any other value builds a move
    /// between MoveIndex - 1 and MoveIndex, so MoveIndex must be at least 1 then. Example:
    /// MoveIndex 5 with factor 0.25 interpolates moves 4 and 5 at 0.25.
    /// </summary>
    public static VerifyMove GetMove(OperationList<VerifyOperation, VerifyMove> operations, SimulationPosition simulationPosition)
    {
      var operation = operations[simulationPosition.OperationIndex];
      if (simulationPosition.InterpolationFactor != 1.0f)
      {
        VerifyMoveInterpolator moveInterpolator = new VerifyMoveInterpolator(operation[simulationPosition.MoveIndex - 1], operation[simulationPosition.MoveIndex]);
        return moveInterpolator.GetInterpolatedMove(simulationPosition.InterpolationFactor);
      }
      else
      {
        return operation[simulationPosition.MoveIndex];
      }
    }

    /// <summary>
    /// A drill listed in the move's ActiveBlockDrills gets a Z offset of 0; any other drill uses
    /// the tool's DisabledDrillZOffset. The tool Optional's Value is read without checking
    /// HasValue, and drillIndex must index BlockDrillTools.
    /// </summary>
    public static ManagedTransformationMatrix GetBlockDrillMatrix(VerifyOperation operation, VerifyMove move, int drillIndex)
    {
      float offset;
      if (move.ActiveBlockDrills.Contains(drillIndex))
      {
        offset = 0f;
      }
      else
      {
        offset = operation.Tool.Value.DisabledDrillZOffset;
      }

      var blockDrill = operation.Tool.Value.BlockDrillTools[drillIndex];

      return move.GetBlockDrillMatrix(blockDrill.Offset, offset);
    }

    /// <summary>
    /// Starts from GetPosition(false), adds the difference to GetPosition(true) scaled by the
    /// operation's XYWireHeight, then transforms the point by the move's WCS matrix. Example:
    /// positions (0,0,0) and (2,0,0) with height 0.5 give (1,0,0) before the transform. A move
    /// without MoveData gives None.
    /// </summary>
    public static Optional<Vectorf> GetPositionInWCS(VerifyOperation operation, VerifyMove move)
    {
      if (move.MoveData.HasValue)
      {
        Vectorf mainDriveCenterPosition = new Vectorf(move.GetPosition(false));

        float xywireHeight = operation.OperationInfo.XYWireHeight;
        Vectorf compensationVector = (move.GetPosition(true) - mainDriveCenterPosition) * xywireHeight;
        mainDriveCenterPosition.AddThis(compensationVector);

        mainDriveCenterPosition.TransformPoint(move.WCSMatrix.ToPureManagedMatrix());

        return Optional.Some(mainDriveCenterPosition);
      }

      return Optional.None<Vectorf>();
    }

    /// <summary>
    /// Uses GetOrientation(false) only, with no wire height blend, transformed by the WCS matrix;
    /// None when the move has no MoveData.
    /// </summary>
    public static Optional<Vectorf> GetOrientationInWCS(VerifyMove move)
    {
      if (move.MoveData.HasValue)
      {
        return Optional.Some(move.GetOrientation(false).TransformedVector(move.WCSMatrix.ToPureManagedMatrix()));
      }

      return Optional.None<Vectorf>();
    }
    #endregion
  }

  [Serializable]
  public class UbvsStartupInfo
  {
    public bool clearCachedOperations;
    public bool IOFFlavour;
  }

  [Serializable]
  public class ProgressInfo
  {
  }

  [Serializable]
  public class ToolInfo : ToolInfoBase
  {
    public float ToolLengthCompensation = 0.0f;

    public AggregateToolTypes AggregateToolType = AggregateToolTypes.REGULAR_TOOL;
    public Point2d<float> ToolOffsetOnHolder;
    public Point3d<float> ToolpathRenderingOffset;

    public int DrillIndex;

    public InteropContour2dF ToolProfile;

    public InteropContour2dF HolderProfile;

    public Color CuttingPartColor;

    public Color ShaftColor;

    public Color ArborColor;

    public Color HolderColor;

    /// <summary>
    /// Compares only ToolNumber, so tools that differ in profile, colours or offsets still count as
    /// the same.
    /// </summary>
    public virtual bool IsTheSameTool(ToolInfo t1)
    {
      return ToolNumber == t1.ToolNumber;
    }
  }

  [Serializable]
  public class LineDisplayAttributes
  {
    public Color Color = Color.Blue;
    public LineStyle LineStyle = LineStyle.Solid;
    public int LineWidth = 1;

    /// <summary>
    /// The enum and int fields are boxed as ValueType before formatting; the result is colour,
    /// style and width separated by spaces.
    /// </summary>
    public override string ToString()
    {
      String colorString = Color.ToString();
      ValueType lineStyleString = (ValueType)this.LineStyle;
      ValueType lineWidthString = (ValueType)this.LineWidth;

      return string.Format("{0} {1} {2}", colorString, lineStyleString, lineWidthString);
    }

    /// <summary>
    /// U1 marshals the result as a one-byte bool. Null is unequal, the same instance is equal, and
    /// otherwise all three fields must match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Equals(LineDisplayAttributes other)
    {
      if (other == null)
        return false;

      if (object.ReferenceEquals(other, this))
        return true;

      return this.Color == other.Color && this.LineStyle == other.LineStyle && this.LineWidth == other.LineWidth;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object other)
    {
      return this.Equals(other as LineDisplayAttributes);
    }
  }

  [Serializable]
  public class MoveTypeAttributes
  {
    /// <summary>
    /// Gives the display name, then IsEnabled=True or False, then the line attributes' own string.
    /// </summary>
    public override string ToString()
    {
      var moveTypeString = this.LineDisplayAttributes.ToString();
      var displayName = this.DisplayName;

      return string.Format("{0} IsEnabled={1} {2}", displayName, this.IsEnabled, moveTypeString);
    }

    public LineDisplayAttributes LineDisplayAttributes = new LineDisplayAttributes();

    public bool IsEnabled = true;

    public string DisplayName = string.Empty;
  }

  [Serializable]
  public class ExternalSettings
  {
    public ExternalSettings()
    {
      this.TrueThreadMode = false;
      this.AdvancedToolPathDisplay = false;
    }

    public override string ToString()
    {
      return string.Format("TrueThreadMode={0} AdvancedToolPathDisplay={1}", TrueThreadMode, AdvancedToolPathDisplay);
    }

    public bool TrueThreadMode;

    public bool AdvancedToolPathDisplay;
  }

  [Serializable]
  public class DisplayColors
  {    
    public Color collisionColor;

    public Color sectionPlaneColor;

    public override string ToString()
    {
      return string.Format("CollisionColor={0} SectionPlaneColor={1}", collisionColor, sectionPlaneColor);
    }
  }

  /// <summary>
  /// Owns one native block pointer p, released on Dispose.
  /// </summary>
  public class AutoPointerHolder : IDisposable
  {
    unsafe private misc.NativeBlock* p;

    /// <summary>
    /// Only clears any held block; p starts null, so on a fresh object this does nothing.
    /// </summary>
    private void Construct()
    {
      DestructContents();
    }

    /// <summary>
    /// Hands a non-null block to Module1.agdu and then Module1.delete, and resets p to null in
    /// every case, so a second call finds nothing to release.
    /// </summary>
    private unsafe void DestructContents()
    {
      misc.NativeBlock* pointer = p;

      if (pointer != null)
      {
        Module1.agdu(pointer);
        Module1.delete(pointer, 16uL);
      }

      p = null;
    }

    /// <summary>
    /// The setter does not assign p; it passes the current block and the new one to Module1.agdv.
    /// </summary>
    public unsafe misc.NativeBlock* AutoPointer
    {
      get
      {
        return p;
      }
      set
      {
        Module1.agdv(p, value);
      }
    }

    unsafe public misc.mwCriticalSection* Reference { get; }

    /// <summary>
    /// Both branches release the block the same way.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        DestructContents();
      }
      else
      {
        DestructContents();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  #region Class definitions

  public partial class SlicingToolpathRenderer : MeldeRix.Graphics.Renderer, IToolpathRenderer, IDisposable
  {
    public ISimStreamParameterAdapter Parameters { get; set; } = null;
    public virtual RenderingOptions Options { get; set; } = null;
    public virtual int PositionToStartFrom { get; set; } = 0;
    public virtual int PositionToStopAfter { get; set; } = -1;
    public IToolpathLineCreator LineCreator { get; set; }
    public IToolpathPointCreator PointCreator { get; set; }
    public IToolpathLineCreator UpperWireHolderLineCreator { get; set; }
    public IToolpathPointCreator UpperWireHolderPointCreator { get; set; }
    public IToolpathVectorCreator VectorCreator { get; set; }
    public IToolpathWireVectorCreator WireVectorCreator { get; set; }
    public IQuickVerifyCreator QuickVerifyCreator { get; set; }

    public IEnumerable<ToolpathSliceRenderer> Items { get { return m_slices; } }
    public IPickingColorTable PickingColorTable { get { return m_pickingColorTable; } }
    public IOperation<IMove> Operation { get { return m_operation; } }
    public int OperationIndex { get { return m_opIdx; } }
    public int MoveIdxOffset { get { return m_moveIdxOffset; } }

    protected override void InternalUpdateContext()
    {
    }

    protected override void InternalDispose()
    {
    }

    /// <summary>
    /// Spins on Thread.Yield until the task completes or stopPreparation is set, checking the flag
    /// after each yield. Returns true only for a completed, not cancelled task with no stop
    /// requested. A faulted task also counts as completed, so true does not mean the task
    /// succeeded.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool Await<ResultT>(System.Threading.Tasks.Task<ResultT> task)
    {
      if (!stopPreparation)
      {
        while (!task.IsCompleted)
        {
          System.Threading.Thread.Yield();
          
          if (stopPreparation)
            break;
        }
      }

      if (!stopPreparation && task.IsCompleted && !task.IsCanceled)
        return true;
      else
        return false;
    }

    #region Private members
    private readonly IPickingColorTable m_pickingColorTable;
    private readonly int m_opIdx;
    private readonly IOperation<IMove> m_operation;
    private readonly List<ToolpathSliceRenderer> m_slices;
    private readonly AutoPointerHolder m_slicesLock;
    private readonly int m_toolColorIdx;
    private readonly int m_moveIdxOffset = 0;
    private MeldeRix.Util.Optional<ArmOrTurretAxisGroup> m_armOrTurretAxisGroup;
    #endregion

    #region Implementation
    ObjectCache<BoundingBoxf, Tuple<int, int, bool>> m_boundingBoxCache = null;
    #endregion

    #region Create/Destroy Methods
    /// <summary>
    /// Disposes and removes every slice while holding a lock on m_slices; the bounding box cache is
    /// cleared afterwards, outside the lock.
    /// </summary>
    public void DisposeSlices()
    {
      lock (m_slices)
      {
        foreach (ToolpathSliceRenderer slice in m_slices)
          slice.Dispose();
        m_slices.Clear();
      }
      m_boundingBoxCache.Clear();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    #region Implement IDispose
    /// <summary>
    /// stopPreparation is raised first so a running Await loop ends. The nested finally blocks make
    /// base.Dispose and then m_slicesLock.Dispose run even if disposing a slice or the base throws.
    /// A false disposing argument does nothing.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        stopPreparation = true;
        try
        {
          this.DisposeSlices();
        }
        finally
        {
          try { base.Dispose(); }
          finally { m_slicesLock.Dispose(); }
        }
      }
    }
    #endregion
  }

  public class VerifyOperationToolpathCreator : IToolpathLineCreator, IToolpathPointCreator, IToolpathVectorCreator, IToolpathWireVectorCreator, IQuickVerifyCreator
  {
    #region Data members
    /// <summary>
    /// Operations indexed by opIdx; every method reads its moves from here.
    /// </summary>
    internal OperationList<VerifyOperation, VerifyMove> m_operations = null;
    /// <summary>
    /// Passed only to ToolpathGeometry.GetGeometry.
    /// </summary>
    internal bool m_isUpperWireHolder = false;
    /// <summary>
    /// Passed to the polyline, position and orientation helpers.
    /// </summary>
    internal float m_arcInterpolationTolerance = 0.0f;
    #endregion

    #region Create/Destroy
    public VerifyOperationToolpathCreator(OperationList<VerifyOperation, VerifyMove> operations, [MarshalAs(UnmanagedType.U1)] bool isUpperWireHolder, float arcInterpolationTolerance)
    {
      this.m_operations = operations;
      this.m_isUpperWireHolder = isUpperWireHolder;
      this.m_arcInterpolationTolerance = arcInterpolationTolerance;
    }
    #endregion

    #region Virtual Methods
    /// <summary>
    /// Covers moves fromMoveIdx + 1 through toMoveIdx and pairs each with the move before it.
    /// Example: from 3 to 6 slices moves 4, 5 and 6 and builds the segments 3-4, 4-5 and 5-6.
    /// Task.FromResult returns an already completed task.
    /// </summary>
    public virtual Task<IReadOnlyList<Optional<IEnumerable<Vectorf>>>> GetPolylinesAsync(int opIdx, int fromMoveIdx, int toMoveIdx)
    {
      IReadOnlyList<VerifyMove> moves = MeldeRix.Util.ReadOnlyList.Slice(m_operations[opIdx], fromMoveIdx + 1, toMoveIdx - fromMoveIdx);

      return Task.FromResult(MeldeRix.Util.ReadOnlyList.Select(moves, (i, move) => ToolpathGeometry.GetPolyline(m_operations[opIdx][fromMoveIdx + i], move, true, m_arcInterpolationTolerance)));
    }

    /// <summary>
    /// Builds the segment that ends at toMoveIdx from the move before it, so toMoveIdx must be at
    /// least 1. None when either move lacks MoveData.
    /// </summary>
    public virtual MeldeRix.Util.Optional<Geometry3d> GetGeometry(int opIdx, int toMoveIdx)
    {
      VerifyOperation op = m_operations[opIdx];

      VerifyMove prevMove = op[toMoveIdx - 1];
      VerifyMove move = op[toMoveIdx];

      if (prevMove.MoveData.HasValue && move.MoveData.HasValue)
      {
        var geometry = ToolpathGeometry.GetGeometry(prevMove, move, op.OperationInfo, m_isUpperWireHolder);
        return MeldeRix.Util.Optional.Some(geometry);
      }
      return MeldeRix.Util.Optional.None<Geometry3d>();
    }

    /// <summary>
    /// Unlike the polylines, this range includes both ends: from 3 to 6 gives four entries, for
    /// moves 3 through 6. The index fromMoveIdx + i picks the same move as the slice, so each call
    /// receives that move twice.
    /// </summary>
    public virtual Task<IReadOnlyList<Optional<Vectorf>>> GetPointsAsync(int opIdx, int fromMoveIdx, int toMoveIdx)
    {
      IReadOnlyList<VerifyMove> moves = MeldeRix.Util.ReadOnlyList.Slice(m_operations[opIdx], fromMoveIdx, toMoveIdx - fromMoveIdx + 1);
      return Task.FromResult(MeldeRix.Util.ReadOnlyList.Select(moves, (i, move) => ToolpathGeometry.GetPosition(m_operations[opIdx][fromMoveIdx + i], move, true, m_arcInterpolationTolerance)));
    }

    /// <summary>
    /// Same inclusive range and pairing as GetPointsAsync, with orientations instead of positions.
    /// </summary>
    public virtual Task<IReadOnlyList<Optional<Vectorf>>> GetOrientationsAsync(int opIdx, int fromMoveIdx, int toMoveIdx)
    {
      IReadOnlyList<VerifyMove> moves = MeldeRix.Util.ReadOnlyList.Slice(m_operations[opIdx], fromMoveIdx, toMoveIdx - fromMoveIdx + 1);
      return Task.FromResult(MeldeRix.Util.ReadOnlyList.Select(moves, (i, move) => ToolpathGeometry.GetOrientation(m_operations[opIdx][fromMoveIdx + i], move, true, m_arcInterpolationTolerance)));
    }
    #endregion
  }
  #endregion
}
