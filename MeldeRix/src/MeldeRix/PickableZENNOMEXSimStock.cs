/*
 * PickableNode carries a public string Id. PickableZENNOMEXSimStock adds a settable StockId
 * property, backed by a private field, to satisfy IPickableStock.
 */
using MeldeRix.Graphics.OpenGL.Wrapper;
using System;

namespace MeldeRix
{
    public class PickableNode
    {
        public String Id;
    }

    public class PickableZENNOMEXSimStock : PickableNode, IPickableStock
    {
        private int Stockid;
        public virtual int StockId
        {
            set { this.Stockid = value; }
            get { return this.Stockid; }
        }
    }
}
