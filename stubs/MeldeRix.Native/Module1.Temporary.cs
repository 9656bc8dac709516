// Temporary stand-in for the helpers that the Module1 pieces hold (IsCrossingThreshold,
// FormatAxisValues, OffsetPointByWireHeight, OffsetPointByToolCenterComp, ApplyRotaryTransform),
// until those pieces are in the build; delete is in Module1.Engine.cs. Removed when they are.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCrossingThreshold(float first, float second, float threshold, float precision)
    {
        int result = 0;
        if (!(Math.Abs(first - threshold) <= precision) && !(Math.Abs(second - threshold) <= precision))
        {
            result = (((first < threshold && second > threshold) || (first > threshold && second < threshold)) ? 1 : 0);
        }
        return (byte)result != 0;
    }

    internal static string FormatAxisValues(List<MeldeRix.Pair<string, float>> axisValues)
    {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append("[");
        foreach (MeldeRix.Pair<string, float> pair in axisValues)
        {
            stringBuilder.AppendFormat("({0}, {1});", pair.First, pair.Second);
        }
        if (stringBuilder.Length == 1)
        {
            stringBuilder.Append("]");
            return stringBuilder.ToString();
        }
        stringBuilder.Replace(";", "]", stringBuilder.Length - 1, 1);
        return stringBuilder.ToString();
    }

    internal static void OffsetPointByWireHeight(MeldeRix.Vectorf point, MeldeRix.VerifyMove move, MeldeRix.OperationInfo operation, [MarshalAs(UnmanagedType.U1)] bool isUpperWireHolder)
    {
        float height = isUpperWireHolder ? operation.UVWireHeight : operation.XYWireHeight;
        if (height != 0f)
        {
            MeldeRix.Vectorf start = move.GetPosition(false);
            MeldeRix.Vectorf offset = move.GetPosition(true) - start;
            offset *= height;
            point.AddThis(offset);
        }
    }

    internal static void OffsetPointByToolCenterComp(MeldeRix.Vectorf point, MeldeRix.VerifyMove move, MeldeRix.OperationInfo operation)
    {
        if (operation.toolCenterCompOffset != 0f)
        {
            MeldeRix.Vectorf offset = move.GetOrientation(false).Normalized();
            offset = operation.toolCenterCompOffset * offset;
            point.AddThis(offset);
        }
    }

    internal static void ApplyRotaryTransform(MeldeRix.Vectorf pointOrVector, MeldeRix.VerifyMove move)
    {
        if (move.MoveData.Value.RotaryData.HasValue && !move.MoveData.Value.ThreadingData.HasValue)
        {
            MeldeRix.RotaryData value = move.MoveData.Value.RotaryData.Value;
            float angle = -value.Angle;
            MeldeRix.TransformationMatrixManaged transform = MeldeRix.TransformationMatrixManaged.Create3dRotation(value.Axis, value.BasePoint, angle, MeldeRix.AngleUnit.Degree);
            pointOrVector.TransformPoint(transform);
        }
    }
}
