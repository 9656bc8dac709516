/*
 * Splits the step between two VerifyMove commands into intermediate moves. The constructor caches
 * both moves' data and rejects moves that have none. The step-count methods turn a length or
 * tolerance limit into a number of steps or arc segments. GetInterpolatedMoves then asks
 * GetInterpolatedMove for evenly spaced factors. Each interpolated move blends the positions but
 * takes its remaining settings from the end move.
 */
namespace MeldeRix
{
  using System;
  using System.Collections.Generic;
  using MeldeRix.Util;

  /// <summary>
  /// Provides the ability to perform interpolation between two VerifyMove commands.
  /// </summary>
  public class VerifyMoveInterpolator
  {
    /// <summary>
    /// Move data is unwrapped once in the constructor so the other methods read it without checking
    /// HasValue again.
    /// </summary>
    private VerifyMove m_from;
    private VerifyMoveData m_fromData;
    private VerifyMove m_to;
    private VerifyMoveData m_toData;

    public VerifyMoveInterpolator(VerifyMove from, VerifyMove to)
    {
      m_from = from;
      m_to = to;

      // Both moves must carry MoveData; otherwise the ArgumentException names the offending
      // parameter.
      if (!m_from.MoveData.HasValue)
      {
        throw new ArgumentException("MoveData required.", "from");
      }

      if (!m_to.MoveData.HasValue)
      {
        throw new ArgumentException("MoveData required", "to");
      }

      m_fromData = m_from.MoveData.Value;
      m_toData = m_to.MoveData.Value;
    }

    public int GetNumInterpolationSteps(float maxLength, bool checkKinematicCompatability)
    {
      // When checking is requested, moves whose machine position or matrices differ by reference
      // get a single step.
      if (checkKinematicCompatability && !this.IsKinematicallyCompatible())
      {
        return 1;
      }

      float length1 = 0.0f;
      float length2 = 0.0f;
      float length = 0.0f;

      // The arc data on the end move decides the kind of length: arc length from the start data,
      // or a straight-line distance.
      if (m_toData.ArcData.HasValue)
      {
        length1 = TAMath.MoveLengthForArcData(m_fromData.ZENNOMEXData, m_toData.ArcData.Value);
      }
      else
      {
        length1 = (m_fromData.ZENNOMEXData.Position - m_toData.ZENNOMEXData.Position).Length;
      }

      length = length1;

      // When both moves have upper wire holder data, the longer of the two paths sets the step
      // count.
      if (m_toData.UpperWireHolderZENNOMEXData.HasValue &&
      m_fromData.UpperWireHolderZENNOMEXData.HasValue)
      {
        if (m_toData.ArcData.HasValue)
        {
          length2 = TAMath.MoveLengthForArcData(m_fromData.UpperWireHolderZENNOMEXData.Value, m_toData.ArcData.Value);
        }
        else
        {
          length2 = (m_fromData.UpperWireHolderZENNOMEXData.Value.Position - m_toData.UpperWireHolderZENNOMEXData.Value.Position).Length;
        }       
        length = System.Math.Max(length1, length2);
      }

      // Example: length 10 and maxLength 3 give ceil(3.33) = 4 steps. A zero length still yields
      // 1.
      return System.Math.Max(1, (int)System.Math.Ceiling((double)length / maxLength));
    }

    public int GetNumInterpolationSteps(float maxLength)
    {
      return GetNumInterpolationSteps(maxLength, false);
    }

    public int GetNumArcSegments(float maxLength, bool checkKinematicCompatability)
    {
      if (checkKinematicCompatability && !this.IsKinematicallyCompatible())
      {
        return 1;
      }

      // This check comes after the compatibility shortcut, so a non-arc move between incompatible
      // moves returns 1 instead of throwing.
      if (!m_toData.ArcData.HasValue)
      {
        throw new InvalidOperationException("Not an arc move.");
      }

      ArcData arcData = m_toData.ArcData.Value;
      // The radius is the start position's distance to the arc center, taking the larger radius
      // when upper wire holder data exists.
      float length1 = (m_fromData.ZENNOMEXData.Position - arcData.Center).Length;
      float length = length1;

      if (m_fromData.UpperWireHolderZENNOMEXData.HasValue)
      {
        float length2 = (m_fromData.UpperWireHolderZENNOMEXData.Value.Position - arcData.Center).Length;
        length = System.Math.Max(length1, length2);
      }

      // The angle here is the one whose chord strays from the arc by maxLength: 2·acos(1 −
      // maxLength/radius). Example: radius 10 and maxLength 0.1 give about 16.22°.
      double maxArcDegreeStep = MathUtil.ToDegrees(
        System.Math.Acos(1.0 - ((double)maxLength / length)) * 2);

      // Continuing the example, a 90° sweep gives 90/16.22 ≈ 5.55, rounded up to 6 segments. The
      // sign of the sweep is ignored.
      return System.Math.Max(1,
        (int)System.Math.Ceiling(
            (double)System.Math.Abs(arcData.SweepAngle) / maxArcDegreeStep));
    }

    public int GetNumArcSegments(float arcTolerance)
    {
      return GetNumArcSegments(arcTolerance, false);
    }

    public VerifyMove GetInterpolatedMove(float factor)
    {
      // Accepts factors within 0.00001 outside [0, 1] and rejects anything beyond that.
      if (MathUtil.IsGt(0.0f, factor, 0.00001f) || MathUtil.IsGt(factor, 1.0f, 0.00001f))
      {
        throw new ArgumentOutOfRangeException("factor",
          "Must be in range [0.0, 1.0].");
      }

      // Near-endpoint factors return the stored VerifyMove objects themselves, not new copies.
      if (MathUtil.IsEq(factor, 0.0f, 0.00001f))
      {
        return m_from;
      }

      if (MathUtil.IsEq(factor, 1.0f, 0.00001f))
      {
        return m_to;
      }

      // Starts from a clone of the end data so fields not overwritten below keep the end move's
      // values.
      VerifyMoveData interpolatedData = m_toData.Clone();

      // For arc moves the helper returns both the interpolated end position and a matching partial
      // arc, and both replace the clone's values.
      if (m_toData.ArcData.HasValue)
      {
        var arcData = m_toData.ArcData.Value;
        var zennomexData = m_toData.ZENNOMEXData;
        var result = TAMath.ComputeInterpolatedArcDataAndEndZENNOMEXData(
          m_fromData.ZENNOMEXData,
          zennomexData,
          arcData,
          factor);

        interpolatedData.ZENNOMEXData = result.Item1;
        interpolatedData.ArcData = Optional.Some(result.Item2);

        if (m_toData.UpperWireHolderZENNOMEXData.HasValue)
        {
          var upperWireZENNOMEXData = m_toData.UpperWireHolderZENNOMEXData.Value;
          var result2 = TAMath.ComputeInterpolatedArcDataAndEndZENNOMEXData(
            m_fromData.UpperWireHolderZENNOMEXData.Value,
            upperWireZENNOMEXData,
            arcData,
            factor);

          interpolatedData.UpperWireHolderZENNOMEXData =
          Optional.Some(result2.Item1);
        }
      }
      else
      {
        var zennomexData = TAMath.ComputeInterpolatedZENNOMEXData(
          m_fromData.ZENNOMEXData,
          m_toData.ZENNOMEXData,
          factor);

        interpolatedData.ZENNOMEXData = zennomexData;

        if (m_toData.UpperWireHolderZENNOMEXData.HasValue)
        {
          var upperWireZENNOMEXData = m_toData.UpperWireHolderZENNOMEXData.Value;
          var upperWireFromZENNOMEXData = m_fromData.UpperWireHolderZENNOMEXData.Value;

          var result2 = TAMath.ComputeInterpolatedZENNOMEXData(
            upperWireFromZENNOMEXData,
            upperWireZENNOMEXData,
            factor);

          interpolatedData.UpperWireHolderZENNOMEXData = Optional.Some(result2);
        }
      }

      // Rotary data is cloned from the end move and is interpolated only when the start move has
      // rotary data too.
      if (m_toData.RotaryData.HasValue)
      {
        interpolatedData.RotaryData = Optional.Some(
          m_toData.RotaryData.Value.Clone());

        if (m_fromData.RotaryData.HasValue)
        {
          var angle = interpolatedData.RotaryData.Value;
          var toAngle = m_toData.RotaryData.Value;
          var fromAngle = m_fromData.RotaryData.Value;
          // The angle is blended linearly in double. Example: from 10, to 50 and factor 0.25 give
          // 10 + 40·0.25 = 20.
          angle.Angle = (float)(
            m_fromData.RotaryData.Value.Angle +
            (((double)toAngle.Angle - fromAngle.Angle) *
              factor));
        }
      }

      // All other settings, such as flags, matrices, clamps and drills, come from the end move.
      // PerformCutoffCheck is set to false.
      var verifyMove =
        new VerifyMove(
          m_to.MoveInfo,
          m_to.Flags,
          Optional.Some(interpolatedData),
          m_to.MachinePosition)
        {
          ActiveBlockDrills = m_to.ActiveBlockDrills,
          CutoffStrategy = m_to.CutoffStrategy,
          IsLeftClampEngaged = m_to.IsLeftClampEngaged,
          IsRightClampEngaged = m_to.IsRightClampEngaged,
          LatheMatrix = m_to.LatheMatrix,
          PerformCutoffCheck = false,
          UseCenterPoint = m_to.UseCenterPoint,
          WCSMatrix = m_to.WCSMatrix,
        };
      return verifyMove;
    }

    public List<VerifyMove> GetInterpolatedMoves(int numSteps)
    {
      if (numSteps <= 0)
      {
        throw new ArgumentOutOfRangeException("numSteps", "Must be >= 1");
      }

      var verifyMoves = new List<VerifyMove>();

      // Factors run i/numSteps for i = 1 to numSteps. Example: 4 steps give 0.25, 0.5, 0.75 and
      // 1.0, so the start is excluded and the last entry is the end move itself.
      float incrementFactor = (float)((1.0 / numSteps));

      for (int i = 1; i <= numSteps; ++i)
      {
        verifyMoves.Add(
          GetInterpolatedMove((float)((double)i * incrementFactor)));
      }

      return verifyMoves;
    }

    public bool IsKinematicallyCompatible()
    {
      // Uses reference identity, so equal-valued but distinct positions or matrices count as
      // incompatible.
      return object.ReferenceEquals(m_from.MachinePosition, m_to.MachinePosition) &&
        object.ReferenceEquals(m_from.LatheMatrix, m_to.LatheMatrix) &&
        object.ReferenceEquals(m_from.WCSMatrix, m_to.WCSMatrix);
    }
  }
}
