/*
 * Hands out a stable picking colour per object: the first request assigns an integer id and stores
 * it in pickingIdTable, and later requests for the same object reuse that id. The id is turned
 * into a colour through OpenGLUtilities. Ids come from a running count of entries, so the order of
 * first requests decides which id an object gets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MeldeRix.Graphics.OpenGL.Wrapper;

namespace MeldeRix.Graphics.OpenGL
{
    internal partial class PickingColorTable : IPickingColorTable, IDisposable
    {
        static PickingColorTable()
        {
            COLORSHIFT = 10;

            COLOROFFSET = 100;
            OtherItemColor = 1001;
            FirstKnownColor = OtherItemColor + 100;


        }

        public PickingColorTable()
        {
            pickingIdTable = new  Dictionary<Object, int>();
        }
        private Dictionary<Object, int> pickingIdTable;

        private static int COLORSHIFT;
        private static int COLOROFFSET;
        private static int OtherItemColor;
        private static int FirstKnownColor;

        void cleanup()
        {

        }

        public Color GetPickingColor(Object @object)
        {
            int id;
            if (!pickingIdTable.TryGetValue(@object, out id))
            {
                if (@object is WelrivikVerification)
                {
                    // Every WelrivikVerification gets the same grey colour id, so picking cannot tell
                    // these apart.
                    id = OpenGLUtilities.ColorToId(Color.FromArgb(127, 127, 127));
                }                
                else
                {
                    // Count includes every stored entry, grey ones too. Example: with 2 entries,
                    // offset is 200 and ((1101 + 200) / 100) * 100 = 1300. The first entry gets
                    // 1100, so ids step by 100.
                    int offset = pickingIdTable.Count * COLOROFFSET;
                    id = ((FirstKnownColor + offset) / COLOROFFSET) * COLOROFFSET;

                }
                pickingIdTable.Add(@object, id);
            }
            return OpenGLUtilities.IdToColor(id);
        }

        protected virtual void Dispose(Boolean disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
