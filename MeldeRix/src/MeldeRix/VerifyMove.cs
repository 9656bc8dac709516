/*
 * One verification move, made of optional move data plus a transform for every lathe component at
 * that move. The constructor checks that every component has a non-null transform. When the move
 * data has RotaryData, it multiplies each transform on the left by the rotation about the data's
 * axis and base point. The other methods turn the data's position and orientation into matrices or
 * Frames for the tool, the wire holders and the block drills. They work either in the data's own
 * coordinates or relative to a component, through the `!` of that component's stored transform.
 * GetArcDataForVerification does the same for arc data and can give arc changes measured from
 * another move.
 */
using MeldeRix.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;

namespace MeldeRix
{
    public class VerifyMove : Move
    {
        /// <summary>
        /// Empty for moves without verification data. Every getter except GetRotationMatrix and
        /// GetGlobalTransform reads .Value and so needs data present.
        /// </summary>
        public Optional<VerifyMoveData> MoveData { get; set; }

        /// <summary>
        /// Holds one transform per LatheComponents value. The component-relative getters index it
        /// directly, without TryGetValue.
        /// </summary>
        public Dictionary<LatheComponents, ManagedTransformationMatrix> MachinePosition { get; set; }
        public ManagedTransformationMatrix LatheMatrix { get; set; }
        public ManagedTransformationMatrix WCSMatrix { get; set; }
        public bool UseCenterPoint { get; set; }

        public List<int> ActiveBlockDrills { get; set; }

        public bool PerformCutoffCheck { get; set; }
        public LatheCutOffKeepPartStock CutoffStrategy { get; set; }
        public bool PerformClampCheck { get; set; }
        public bool IsLeftClampEngaged { get; set; }
        public bool IsRightClampEngaged { get; set; }

        /// <summary>
        /// The MachinePosition parameter shadows the property, so `this.` assigns the property and
        /// the bare name reads the argument.
        /// </summary>
        public VerifyMove(Optional<MoveInfo> moveInfo, MoveFlags flags, Optional<VerifyMoveData> moveData, Dictionary<LatheComponents, ManagedTransformationMatrix> MachinePosition)
            : base(moveInfo, Module1.FilterMoveFlags(moveData, flags))
        {
            // Every accessor below reads ZENNOMEXData whenever move data is present, so a null value is
            // rejected here and not on first use.
            if (moveData.HasValue && moveData.Value.ZENNOMEXData == null)
            {
                throw new ArgumentException("ZENNOMEXData must not be null", "moveData");
            }

            // A missing or null entry for any LatheComponents value throws here, rather than later
            // inside a getter that indexes the dictionary.
            foreach (var comp in AllLatheComponents)
            {
                ManagedTransformationMatrix pos = null;
                if (!MachinePosition.TryGetValue(comp, out pos) || pos == null)
                {
                    throw new ArgumentException("Must contain valid item for each machine component.", "machinePosition");
                }
            }

            if (moveData.HasValue)
            {
                var md = moveData.Value;
                if (md.RotaryData.HasValue)
                {
                    // A new dictionary is built, so the caller's dictionary is not altered by the
                    // rotation.
                    this.MachinePosition = new Dictionary<LatheComponents, ManagedTransformationMatrix>();

                    var rot_md = md.RotaryData.Value;
                    var angle = rot_md.Angle;
                    var pt = (Point3d<float>)rot_md.BasePoint;
                    var rot = ManagedTransformationMatrix.Create3dRotation(rot_md.Axis, pt, angle);

                    foreach (var comp in MachinePosition.Keys)
                    {
                        // The rotation multiplies on the left of each component's transform,
                        // giving R * T for a transform T. Any keys beyond the enum values are
                        // copied and rotated as well.
                        this.MachinePosition[comp] = rot * MachinePosition[comp];
                    }
                }
                else
                {
                    // Without rotary data the caller's dictionary itself is stored, so later
                    // changes to it show through this move.
                    this.MachinePosition = MachinePosition;
                }
            }
            else
            {
                this.MachinePosition = MachinePosition;
            }


            MoveData = moveData;

            // ActiveBlockDrills starts empty rather than null.
            ActiveBlockDrills = new List<int>();
        }

        /// <summary>
        /// This throws if MoveData is empty. A lower-holder request reads ZENNOMEXData, and an
        /// upper-holder request with no upper data returns a default vector.
        /// </summary>
        public Vectorf GetPosition(bool isUpperWireHolder)
        {
            var md = this.MoveData.Value;
            return isUpperWireHolder
                ? (md.UpperWireHolderZENNOMEXData.HasValue
                    ? md.UpperWireHolderZENNOMEXData.Value.Position
                    : new Vectorf())
                : md.ZENNOMEXData.Position;
        }

        /// <summary>
        /// Offsets the lower position by (offset X, offset Y, zOffset), expressed in the frame
        /// built from the lower orientation, so the offset turns with the tool.
        /// </summary>
        public Vectorf GetBlockDrillPosition(Point2d<float> offsetOnHolder, float zOffset)
        {
            var position = GetPosition(false);
            var orientation = GetOrientation(false);
            var _this = new Frame(position, Quaternion.OrientationToQuaternion(orientation, 0));
            return position + _this.Rotate(new Vectorf(offsetOnHolder.X, offsetOnHolder.Y, zOffset));
        }

        public Vectorf GetOrientation(bool isUpperWireHolder)
        {
            var md = this.MoveData.Value;
            return isUpperWireHolder
                ? (md.UpperWireHolderZENNOMEXData.HasValue
                    ? md.UpperWireHolderZENNOMEXData.Value.Orientation
                    : new Vectorf())
                : md.ZENNOMEXData.Orientation;
        }

        /// <summary>
        /// Builds a coordinate system from the lower position and orientation, then multiplies it
        /// on the right by LatheMatrix when that is set. If LatheMatrix is null, the plain system
        /// is returned.
        /// </summary>
        public ManagedTransformationMatrix GetToolMatrix()
        {
            var pos = GetPosition(false);
            var ori = GetOrientation(false);
            var msys = Module1.CreateCoordSys(pos, ori);

            var latheMatrix = LatheMatrix;
            if (latheMatrix != null)
            {
                msys = msys * latheMatrix;
            }

            return msys;
        }
        /// <summary>
        /// The upper holder points along WireHolderAxis and the lower one along its negation.
        /// Unlike GetToolMatrix, no LatheMatrix is applied.
        /// </summary>
        public ManagedTransformationMatrix GetWireHolderMatrix(bool isUpperHolder)
        {
            var pos = GetPosition(isUpperHolder);
            var ori = isUpperHolder
                ? MoveData.Value.WireHolderAxis
                : -MoveData.Value.WireHolderAxis;

            var msys = Module1.CreateCoordSys(pos, ori);

            return msys;
        }

        /// <summary>
        /// Same construction as GetToolMatrix, but at the block-drill position and without
        /// LatheMatrix.
        /// </summary>
        public ManagedTransformationMatrix GetBlockDrillMatrix(Point2d<float> offsetOnHolder, float zOffset)
        {
            var pos = GetBlockDrillPosition(offsetOnHolder, zOffset);
            var ori = GetOrientation(false);

            var msys = Module1.CreateCoordSys(pos, ori);

            return msys;
        }

        /// <summary>
        /// Returns the rotary rotation only when RotaryData is present and ThreadingData is not. In
        /// every other case, including no move data, it returns a new ManagedTransformationMatrix.
        /// </summary>
        public ManagedTransformationMatrix GetRotationMatrix()
        {
            if (MoveData.HasValue)
            {
                if (MoveData.Value.RotaryData.HasValue && !MoveData.Value.ThreadingData.HasValue)
                {
                    var rotation = MoveData.Value.RotaryData.Value;
                    var angle = rotation.Angle;
                    var pt = (Point3d<float>)rotation.BasePoint;
                    return ManagedTransformationMatrix.Create3dRotation(rotation.Axis, pt, angle);
                }
            }

            return new ManagedTransformationMatrix();
        }

        /// <summary>
        /// Multiplies the component's stored transform on the left by WCSMatrix. It does not read
        /// MoveData, so it also works for moves without data.
        /// </summary>
        public ManagedTransformationMatrix GetGlobalTransform(LatheComponents latheComponent)
        {
            var trans = MachinePosition[latheComponent];
            return WCSMatrix * trans;
        }

        /// <summary>
        /// The position is mapped through the `!` of the component transform. The orientation
        /// becomes a rotation matrix, which is multiplied by that same matrix on the left and
        /// LatheMatrix on the right, then converted back into a quaternion.
        /// </summary>
        public Frame GetFrame(LatheComponents component)
        {
            var compTrans = !MachinePosition[component];

            var pos = GetPosition(false);
            pos = pos.TransformedPoint(compTrans.ToPureManagedMatrix());

            var ori = GetOrientation(false);

            // A null LatheMatrix is replaced with a fresh matrix set by LoadIdentity, which serves
            // as the right factor.
            var latheMatrix = new ManagedTransformationMatrix();
            if (LatheMatrix != null)
            {
                latheMatrix = LatheMatrix;
            }
            else
            {
                latheMatrix.LoadIdentity();
            }

            var rot = GetQuaternionFromVector(ori, compTrans, latheMatrix);

            return new Frame(pos, rot);
        }

        /// <summary>
        /// Works like GetFrame for a wire holder. The orientation is plus or minus WireHolderAxis,
        /// and the right factor is a new ManagedTransformationMatrix, not LatheMatrix.
        /// </summary>
        public Frame GetWireHolderFrame(LatheComponents component, bool isUpperHolder)
        {
            var compTrans = !MachinePosition[component];
            var pos = GetPosition(isUpperHolder);
            pos = pos.TransformedPoint(compTrans.ToPureManagedMatrix());

            var ori = isUpperHolder
                ? MoveData.Value.WireHolderAxis
                : -MoveData.Value.WireHolderAxis;
            var rot = GetQuaternionFromVector(ori, compTrans, new ManagedTransformationMatrix());

            return new Frame(pos, rot);
        }

        public Frame GetBlockDrillFrame(LatheComponents component, Point2d<float> offsetOnHolder, float zOffset)
        {
            var compTrans = !MachinePosition[component];

            var pos = GetPosition(false);
            pos = pos.TransformedPoint(compTrans.ToPureManagedMatrix());

            var ori = GetOrientation(false);

            // A null LatheMatrix gives a new ManagedTransformationMatrix here, without the
            // LoadIdentity call that GetFrame makes.
            var latheMatrix = LatheMatrix ?? new ManagedTransformationMatrix();

            var rot = GetQuaternionFromVector(ori, compTrans, latheMatrix);

            var result = new Frame(pos, rot);
            // The offset is rotated by the frame's rotation and added to the already transformed
            // position. So it is applied in component coordinates, whereas GetBlockDrillPosition
            // adds its offset before any component transform.
            var v = result.Rotate(new Vectorf(offsetOnHolder.X, offsetOnHolder.Y, zOffset));
            pos = result.Position;
            result.Position = pos + v;

            return result;
        }

        /// <summary>
        /// Needs ArcData on this move, and on __fromMove too when intermediarMove is true. The
        /// center is mapped as a point and the normal as a vector, both through the `!` of the
        /// component transform.
        /// </summary>
        public ArcData GetArcDataForVerification(LatheComponents component, VerifyMove __fromMove, bool intermediarMove)
        {
            var compTrans = !MachinePosition[component];

            var srcArcData = MoveData.Value.ArcData.Value;

            var outArcData = new ArcData();
            outArcData.Center = srcArcData.Center.TransformedPoint(compTrans.ToPureManagedMatrix());
            outArcData.Normal = srcArcData.Normal.TransformedVector(compTrans.ToPureManagedMatrix());

            if (intermediarMove)
            {
                // Intermediate moves get differences from __fromMove. A sweep of 90 here and 30
                // there gives 60, and radius and height changes are worked out the same way.
                outArcData.SweepAngle = (float)(MoveData.Value.ArcData.Value.SweepAngle - __fromMove.MoveData.Value.ArcData.Value.SweepAngle);
                outArcData.RadiusChange = (float)(MoveData.Value.ArcData.Value.RadiusChange - __fromMove.MoveData.Value.ArcData.Value.RadiusChange);
                outArcData.HeightChange = (float)(MoveData.Value.ArcData.Value.HeightChange - __fromMove.MoveData.Value.ArcData.Value.HeightChange);
            }
            else
            {
                outArcData.SweepAngle = MoveData.Value.ArcData.Value.SweepAngle;
                outArcData.RadiusChange = MoveData.Value.ArcData.Value.RadiusChange;
                outArcData.HeightChange = MoveData.Value.ArcData.Value.HeightChange;
            }

            return outArcData;
        }

        /// <summary>
        /// Builds a matrix whose first three columns are the axes r1, r2 and r3 of the
        /// orientation's quaternion. It multiplies left * so3 * right, writes the columns back into
        /// the same vectors, and converts them to a quaternion. Only the upper-left 3x3 entries are
        /// set or read.
        /// </summary>
        Quaternion GetQuaternionFromVector(Vectorf ori, ManagedTransformationMatrix leftMatrix, ManagedTransformationMatrix rightMatrix)
        {
            Vectorf r1 = null, r2 = null, r3 = null;
            Quaternion.QuaternionToSO3(Quaternion.OrientationToQuaternion(ori, 0), out r1, out r2, out r3);

            var so3 = new ManagedTransformationMatrix();
            so3[0, 0] = r1.X;
            so3[1, 0] = r1.Y;
            so3[2, 0] = r1.Z;
            so3[0, 1] = r2.X;
            so3[1, 1] = r2.Y;
            so3[2, 1] = r2.Z;
            so3[0, 2] = r3.X;
            so3[1, 2] = r3.Y;
            so3[2, 2] = r3.Z;

            so3 = leftMatrix * so3 * rightMatrix;

            r1.X = so3[0, 0];
            r1.Y = so3[1, 0];
            r1.Z = so3[2, 0];
            r2.X = so3[0, 1];
            r2.Y = so3[1, 1];
            r2.Z = so3[2, 1];
            r3.X = so3[0, 2];
            r3.Y = so3[1, 2];
            r3.Z = so3[2, 2];

            return Quaternion.SO3ToQuaternion(r1, r2, r3);
        }
        /// <summary>
        /// Enum.GetValues runs once, and Cast yields the values again each time the sequence is
        /// enumerated, as the constructor does.
        /// </summary>
        static IEnumerable<LatheComponents> AllLatheComponents = Enum.GetValues(typeof(LatheComponents)).Cast<LatheComponents>();

    }
}
