using System;

namespace MeldeRix
{
    /// <summary>
    /// The class Frame is used to when representing a certain position in space and orientation 
    /// for the tool. This allows for other sizes to be used in tolerance files.
    /// </summary>
    /// <remarks>
    /// The position of the Frame can be retrieved by using the <see cref="Position"/> property.
    /// For obtaining information on the orientation use the <see cref="Orientation"/> member.
    /// </remarks>
    public partial class Frame : IDisposable
    {
        /// <summary>
        /// Counts bytes on each dispose, 28 per frame, and is shared by every Frame.
        /// </summary>
        public static int totalMemory = 0;
        #region members
        // Stores a Frame coordinate system.
        private unsafe MATH.MathVertex* pFrame;
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Release the C++ memory area when this C# object is disposed.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            // The 28-byte block is freed and the pointer cleared.
            unsafe { totalMemory += 28; Helper.delete(pFrame, 28); pFrame = null; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region public attributes
        /// <summary>
        /// Get the position. This attribute is read-only.
        /// </summary>
        unsafe public Vectorf Position { get => Converters.ConvertVector((cadcam.Point3*)pFrame); set => SetPosition(value); }
        #endregion

        #region Internal functions
        unsafe internal MATH.MathVertex* GetMWFrame()
        {
            return pFrame;
        }
        #endregion
    }
}
