/*
 * Works out which of the requested watch conditions fire at one simulated position. The caller
 * sets Conditions to the flags it wants watched, fills in the target values those flags compare
 * against, then calls CheckStep once per position with that position and its step result.
 * CheckStep first derives shared facts: whether this is the first move of an operation, whether a
 * tool change happens, and which tip axes moved. It then ORs in each requested flag whose test
 * passes and returns the combined set, so a flag not requested never appears.
 */
using MeldeRix.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeRix
{
    public class EnrichedSimulationConditions
    {
        /// <summary>
        /// Flags to test; a condition missing here is skipped entirely, and its target property is
        /// never read.
        /// </summary>
        public SimulationConditions Conditions {get;set;}
        /// <summary>
        /// Compared with Index + 1, so it is one-based: StepNumber 5 matches a position whose Index
        /// is 4.
        /// </summary>
        public int StepNumber { get; set; } = 0;
        /// <summary>
        /// Null by default, so it must be assigned before CheckStep runs with OpNoMatch requested
        /// and reaches the first move of an operation.
        /// </summary>
        public List<Range<int>> OperationNumbers { get; set; } = null;
        public int ToolNumber { get; set; } = 0;
        /// <summary>
        /// Axis targets are kept as double but narrowed to float before each comparison with a tip
        /// coordinate.
        /// </summary>
        public double XValue { get; set; }
        public double YValue { get; set; }
        public double ZValue { get; set; }
        public SimulationConditions CheckStep(SimulationPosition simulationPosition, SimulationStepResult simulationStepResult)
        {
            // Starts empty; every passing test below ORs its flag in, so several conditions can
            // fire at once.
            var simulationConditionResults = SimulationConditions.None;

            // relevant for tool change or operation change as next move
            bool isFirstMoveInOp = (simulationPosition.MoveIndex == 0);
            // A tool change counts only on the first move of an operation, and only if that
            // operation carries a ToolChange whose ToolChangeState is true.
            bool isToolChange = isFirstMoveInOp && simulationStepResult.Operation.ToolChange.HasValue && simulationStepResult.Operation.ToolChange.Value.ToolChangeState;

            // relevant for tool orientation change
            bool isAxisChange = false;
            bool isXChange = false;
            bool isYChange = false;
            bool isZChange = false;
            // Axis changes are detected only when both the previous and the current tip positions
            // exist; otherwise every axis flag stays false. The value blocks below rely on this,
            // because they read .Value only after the matching change flag is true.
            if (simulationStepResult.PreviousToolTipPosition.HasValue && simulationStepResult.ToolTipPosition.HasValue)
            {
                // Exact comparison: any difference at all, however small, counts as a change on
                // that axis.
                isXChange = simulationStepResult.ToolTipPosition.Value.X != simulationStepResult.PreviousToolTipPosition.Value.X;
                isYChange = simulationStepResult.ToolTipPosition.Value.Y != simulationStepResult.PreviousToolTipPosition.Value.Y;
                isZChange = simulationStepResult.ToolTipPosition.Value.Z != simulationStepResult.PreviousToolTipPosition.Value.Z;
            }

            // handle conditions
            if (Conditions.HasFlag(SimulationConditions.Collision))
                simulationConditionResults |= simulationStepResult.IsInCollision ? SimulationConditions.Collision : SimulationConditions.None;          
                
            // Fires on every first move of an operation (MoveIndex 0), whether or not the
            // operation differs from the one before.
            if (Conditions.HasFlag(SimulationConditions.OperationChange) && isFirstMoveInOp)              
                simulationConditionResults |= SimulationConditions.OperationChange;
            
            if (Conditions.HasFlag(SimulationConditions.ToolChange) && isToolChange)              
                simulationConditionResults |= SimulationConditions.ToolChange;
            
            // Fires whenever the current move's flags include IsToolEnd.
            if (Conditions.HasFlag(SimulationConditions.ToolInspection) && simulationStepResult.Move.Flags.HasFlag(MoveFlags.IsToolEnd))
                simulationConditionResults |= SimulationConditions.ToolInspection;           

            if (Conditions.HasFlag(SimulationConditions.XChange) && isXChange)
                simulationConditionResults |= SimulationConditions.XChange;

            if (Conditions.HasFlag(SimulationConditions.YChange) && isYChange)
                simulationConditionResults |= SimulationConditions.YChange;

            if (Conditions.HasFlag(SimulationConditions.ZChange) && isZChange)
                simulationConditionResults |= SimulationConditions.ZChange;

            // Also requires an interpolation factor of exactly 1.0, so it fires only at the end of
            // the step. StepNumber 3 matches Index 2 at factor 1.0, but not at factor 0.5.
            if (Conditions.HasFlag(SimulationConditions.StepMatch) && StepNumber == simulationPosition.Index + 1 && simulationPosition.InterpolationFactor == 1.0)
                simulationConditionResults |= SimulationConditions.StepMatch;

            if (Conditions.HasFlag(SimulationConditions.OpNoMatch) && isFirstMoveInOp)
            {
                // Builds a test for the current operation number; the flag fires if any range
                // contains it. For example, ranges 10..20 and 40..45 match operation 15 but not
                // operation 30.
                var containsPredicate = Range<int>.GetContainsPredicate(simulationStepResult.Operation.OperationInfo.OperationNo);
                if (OperationNumbers.FirstOrDefault(containsPredicate) != null)
                    simulationConditionResults |= SimulationConditions.OpNoMatch;
            }

            // Checked only at a tool change, and only when the operation has a tool whose number
            // equals ToolNumber.
            if (Conditions.HasFlag(SimulationConditions.ToolNoMatch) && isToolChange 
                && simulationStepResult.Operation.Tool.HasValue && simulationStepResult.Operation.Tool.Value.ToolInfo.ToolNumber == ToolNumber)           
                    simulationConditionResults |= SimulationConditions.ToolNoMatch;            

            if (Conditions.HasFlag(SimulationConditions.XValueMatch) && isXChange)
            {
                // Matches when the new X lands within 1e-6 of the target, and only on a step where
                // X moved. For example, target 2.0 with tip 2.0 matches, while tip 2.001 does not.
                var xValue = (float)XValue;
                var tipPositionX = simulationStepResult.ToolTipPosition.Value.X;
                var xDifference = System.Math.Abs(tipPositionX - xValue);
                if (xDifference <= 1e-6f)
                    simulationConditionResults |= SimulationConditions.XValueMatch;
            }

            if (Conditions.HasFlag(SimulationConditions.YValueMatch) && isYChange)
            {
                var yValue = (float)YValue;
                var tipPositionY = simulationStepResult.ToolTipPosition.Value.Y;
                var yDifference = System.Math.Abs(tipPositionY - yValue);
                if (yDifference <= 1e-6f)
                    simulationConditionResults |= SimulationConditions.YValueMatch;
            }

            if (Conditions.HasFlag(SimulationConditions.ZValueMatch) && isZChange)
            {
                var zValue = (float)ZValue;
                var tipPositionZ = simulationStepResult.ToolTipPosition.Value.Z;
                var zDifference = System.Math.Abs(tipPositionZ - zValue);
                if (zDifference <= 1e-6f)
                    simulationConditionResults |= SimulationConditions.ZValueMatch;
            }

            if (Conditions.HasFlag(SimulationConditions.XValueExceeded) && isXChange)
            {
                var tipPositioX = simulationStepResult.ToolTipPosition.Value.X;
                var prevTipPositionX = simulationStepResult.PreviousToolTipPosition.Value.X;
                var xValue = (float)XValue;

                // Fires if the new X lies on the target within tolerance, or if
                // IsCrossingThreshold reports that the move from the previous X to the new X
                // crosses the target.
                bool isXvalueBetween = System.Math.Abs(tipPositioX - xValue) <= 1e-6f || Module1.IsCrossingThreshold(tipPositioX, prevTipPositionX, xValue, 1e-6f);
                if (isXvalueBetween)
                    simulationConditionResults |= SimulationConditions.XValueExceeded;

            }

            if (Conditions.HasFlag(SimulationConditions.YValueExceeded) && isYChange)
            {
                var tipPositionY = simulationStepResult.ToolTipPosition.Value.Y;
                var prevTipPositionY = simulationStepResult.PreviousToolTipPosition.Value.Y;
                var yValue = (float)YValue;
                // Same landing-or-crossing test as for X, applied to Y.
                bool isYvalueBetween = System.Math.Abs(tipPositionY - yValue) <= 1e-6f || Module1.IsCrossingThreshold(tipPositionY, prevTipPositionY, yValue, 1e-6f);
                if (isYvalueBetween)
                    simulationConditionResults |= SimulationConditions.YValueExceeded;

            }

            if (Conditions.HasFlag(SimulationConditions.ZValueExceeded) && isZChange)
            {
                var tipPositionZ = simulationStepResult.ToolTipPosition.Value.Z;
                var prevTipPositionZ = simulationStepResult.PreviousToolTipPosition.Value.Z;
                var zValue = (float)ZValue;

                // Same landing-or-crossing test as for X, applied to Z.
                bool isZvalueBetween = System.Math.Abs(tipPositionZ - zValue) <= 1e-6f || Module1.IsCrossingThreshold(tipPositionZ, prevTipPositionZ, zValue, 1e-6f);
                if (isZvalueBetween)
                    simulationConditionResults |= SimulationConditions.ZValueExceeded;

            }


            // The returned flags are a subset of Conditions.
            return simulationConditionResults;
        }
    }
}
