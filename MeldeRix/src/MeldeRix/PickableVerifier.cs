/*
 * Satisfies IPickableStock through a settable StockId backed by a private field, and exposes a
 * public SimulationPosition field.
 */
using MeldeRix.Graphics.OpenGL.Wrapper;
using MW.Rendering;

namespace MeldeRix
{
    public class PickableVerifier : IPickableStock
    {
        private int Stockid;
        public SimulationPosition simulationPosition;
        public virtual int StockId
        {
            set { this.Stockid = value; }
            get { return this.Stockid; }
        }
    }
}
