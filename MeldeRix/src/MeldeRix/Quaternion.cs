using System;

namespace MeldeRix
{
    /// <summary>
    /// The class \a Quaternion represents a mathematics quaternion in 4d. 
    /// </summary>
    public partial class Quaternion : IDisposable
    {
        #region members
        unsafe MATH.NativeQuaternion* pQuaternion;

        /// <summary>
        /// Get or set the X-component for this quaternion.
        /// </summary>
        /// <remarks>
        /// \if cpp
        /// The input must be a reference to a float.
        /// \endif
        /// </remarks>
        public unsafe float X
        {
            // X is the first float of the native quaternion and is read straight from memory.
            get { return *(float*)pQuaternion; }
            set { *(float*)pQuaternion = value; }
        }

        /// <summary>
        /// Returns the angle of rotation represented by this quaternion in angular degrees.
        /// </summary>
        /// <remarks>
        /// \if cpp
        /// The method returns a reference to a float.
        /// \endif
        /// </remarks>
        public unsafe float AngleDegrees
        {
            get { return Helper.GetAngleDeg(pQuaternion);  }
        }

        /// <summary>
        /// Returns true if this is the identity quaternion (no rotation).
        /// </summary>
        /// <remarks>
        /// \if cpp
        /// The method returns a reference to a \c bool.
        /// \endif
        /// </remarks>
        public unsafe bool IsIdentity
        {
            // This is identity when X is within 0.00001 of plus or minus 1, since both q and -q
            // are the same rotation.
            get { float x = *(float*)pQuaternion; return !(x != 1.0f && x != -1.0f && x <= 0.99999f && x >= -0.99999f); }
        }

        /// <summary>
        /// Returns the angle of tool roll represented by the quaternion in angular degrees.
        /// </summary>
        /// <remarks>
        /// \if cpp
        /// The method returns a reference to a float.
        /// \endif
        /// </remarks>
        public unsafe float RollInDegrees
        {
            get { return Helper.nGetRollDeg(pQuaternion); }
        }

        /// <summary>
        /// Returns the squared length of this quaternion.
        /// </summary>
        /// <remarks>
        /// \if cpp
        /// The method returns a reference to a float.
        /// \endif
        /// </remarks>
        public unsafe float LengthSq
        {
            get { return Helper.nLength2(pQuaternion); }
        }

        /// <summary>
        /// Returns the length of this quaternion.
        /// </summary>
        /// <remarks>
        /// \if cpp
        /// The method returns a reference to a float.
        /// \endif
        /// </remarks>
        public unsafe float Length
        {
            // Square root of the native squared length; a unit quaternion gives 1.
            get { var len2 = Helper.nLength2(pQuaternion); return (float)System.Math.Sqrt(len2); }
        }
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Release the C++ memory area when this C# object is disposed.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            unsafe
            {
                // The pointer is freed and cleared each time Dispose runs, so later member access
                // finds null.
                Helper.delete(pQuaternion, 16);
                pQuaternion = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Determines whether the <see cref="Quaternion"/> is equal to another specified <see cref="Quaternion"/>.
        /// </summary>
        /// <param name="other"> The <see cref="Quaternion"/> to compare with the current <see cref="Quaternion"/>.</param>
        /// <returns>true if both have the same value; otherwise, false</returns>
        public Boolean Equals(Quaternion other)
        {
            // The comparison uses a tolerance of 1e-6, so values that differ only by rounding
            // still count as equal.
            return Equals(other, 1e-6);
        }


        /// <summary>
        /// Determines whether the <see cref="Quaternion"/> is equal to another specified <see cref="object"/>.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            var other = obj as Quaternion;
            // Null and non-Quaternion objects compare unequal.
            return other != null && Equals(other, 1e-6);
        }

        #region Internal functions
        unsafe internal MATH.NativeQuaternion* GetMWQuaternion()
        {
            return pQuaternion;
        }
        #endregion
    }
}
