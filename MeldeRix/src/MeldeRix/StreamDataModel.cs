/*
 * Serializable holders for the parts of a move, each a plain class with properties over private
 * fields. Every holder clones itself through TriviallyClonable's shallow memberwise copy, so
 * reference fields such as Vectorf are shared between a clone and its source.
 */
using System;
using System.Runtime.InteropServices;
using MeldeRix.Util;

namespace MeldeRix
{
    /// <summary>
    /// T must be the deriving type itself. Clone casts MemberwiseClone's result to T, so a class
    /// declared with some other T would throw InvalidCastException.
    /// </summary>
    [Serializable]
    public class TriviallyClonable<T>
    {
        /// <summary>
        /// This is a shallow copy. Value fields are duplicated, but reference-typed fields such as
        /// Vectorf point at the same objects in both copies.
        /// </summary>
        public T Clone()
        {
            return (T) MemberwiseClone();
        }
    }

    /// <summary>
    /// Holds the position and orientation vectors, feed rate, rapid flag and forced collision check
    /// flag of one move. A clone shares both Vectorf references with its source.
    /// </summary>
    [Serializable]
    public class ZENNOMEXData : TriviallyClonable<ZENNOMEXData>
    {
        public Vectorf Position
        {
            get { return m_position; }
            set { m_position = value; }
        }

        public Vectorf Orientation
        {
            get { return m_orientation; }
            set { m_orientation = value; }
        }

        public float FeedRate
        {
            get
            {
                return m_fRate;
            }
            set
            {
                m_fRate = value;
            }
        }

        public bool IsRapid
        {
            // U1 marshalling passes this bool to native code as a single byte rather than the
            // default four-byte Win32 BOOL. The other bool properties below use the same
            // marshalling.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isRapid;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isRapid = value;
            }
        }

        public bool ForceCollisionCheck
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_forceCollisionCheck;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_forceCollisionCheck = value;
            }
        }

        Vectorf m_position;
        Vectorf m_orientation;
        float m_fRate;
        bool m_isRapid;
        bool m_forceCollisionCheck;
    }
    /// <summary>
    /// Arc part of a move: center, normal, sweep angle, height and radius change, and clockwise and
    /// helix flags.
    /// </summary>
    [Serializable]
    public class ArcData : TriviallyClonable<ArcData>
    {
        public Vectorf Center
        {
            get { return m_center; }
            set { m_center = value; }
        }

        public Vectorf Normal
        {
            get { return m_normal; }
            set { m_normal = value; }
        }

        public float SweepAngle
        {
            get { return m_sweepAngle; }
            set { m_sweepAngle = value; }
        }

        /// <summary>
        /// HeightChange is stored in the field named m_pitch. This is separate from ThreadingData's
        /// own Pitch.
        /// </summary>
        public float HeightChange
        {
            get { return m_pitch; }
            set { m_pitch = value; }
        }

        public float RadiusChange
        {
            get { return m_radiusChange; }
            set { m_radiusChange = value; }
        }

        public bool IsClockwise
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isClockwise;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isClockwise = value;
            }
        }

        public bool IsHelix
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isHelix;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isHelix = value;
            }
        }

        Vectorf m_center;
        Vectorf m_normal;
        float m_sweepAngle;
        float m_pitch;
        float m_radiusChange;
        bool m_isClockwise;
        bool m_isHelix;
    }

    /// <summary>
    /// Rotary part of a move: an angle about Axis through BasePoint, and a flag for being inside a
    /// rotary move.
    /// </summary>
    [Serializable]
    public class RotaryData : TriviallyClonable<RotaryData>
    {
        public float Angle
        {
            get { return m_angle; }
            set { m_angle = value; }
        }

        public Vectorf Axis
        {
            get { return m_axis; }
            set { m_axis = value; }
        }

        public Vectorf BasePoint
        {
            get { return m_basePoint; }
            set { m_basePoint = value; }
        }

        public bool IsInsideRotaryMove
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isInsideRotaryMove;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isInsideRotaryMove = value;
            }
        }

        float m_angle;
        Vectorf m_axis;
        Vectorf m_basePoint;
        bool m_isInsideRotaryMove;
    }

    [Serializable]
    public class ThreadingData : TriviallyClonable<ThreadingData>
    {
        public float Pitch
        {
            get { return m_pitch; }
            set { m_pitch = value; }
        }

        public float Offset
        {
            get { return m_offset; }
            set { m_offset = value; }
        }

        float m_pitch;
        float m_offset;
    }

    /// <summary>
    /// Full description of a move: the mandatory ZENNOMEX data plus optional arc, rotary, threading and
    /// upper wire holder data.
    /// </summary>
    [Serializable]
    public class VerifyMoveData : TriviallyClonable<VerifyMoveData>
    {
        /// <summary>
        /// Clone copies this reference, so a cloned move shares its ZENNOMEXData.
        /// </summary>
        public ZENNOMEXData ZENNOMEXData
        {
            get { return m_zennomexData; }
            set { m_zennomexData = value; }
        }

        /// <summary>
        /// The arc, rotary, threading and upper wire holder parts are Optional. ZENNOMEXData and
        /// WireHolderAxis are plain references and stay null on a new instance until set.
        /// </summary>
        public Optional<ArcData> ArcData
        {
            get { return m_arcData; }
            set { m_arcData = value; }
        }

        public Optional<RotaryData> RotaryData
        {
            get { return m_rotaryData; }
            set { m_rotaryData = value; }
        }

        public Optional<ThreadingData> ThreadingData
        {
            get { return m_threadingData; }
            set { m_threadingData = value; }
        }

        /// <summary>
        /// The upper wire holder reuses the ZENNOMEXData type for its own position, orientation and
        /// flags, apart from the main ZENNOMEXData.
        /// </summary>
        public Optional<ZENNOMEXData> UpperWireHolderZENNOMEXData
        {
            get { return m_upperWireHolderZENNOMEXData; }
            set { m_upperWireHolderZENNOMEXData = value; }
        }

        public Vectorf WireHolderAxis
        {
            get { return m_wireHolderAxis; }
            set { m_wireHolderAxis = value; }
        }

        ZENNOMEXData m_zennomexData;
        Optional<ArcData> m_arcData;
        Optional<RotaryData> m_rotaryData;
        Optional<ThreadingData> m_threadingData;
        Optional<ZENNOMEXData> m_upperWireHolderZENNOMEXData;
        Vectorf m_wireHolderAxis;
    }
}
