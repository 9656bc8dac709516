/*
 * Declares a managed delegate type that receives a native stock node pointer.
 */
using cncsim;
using MeldeRix;

namespace MeldeRix
{
	internal class StockNodeCallbackHolder
	{
		public unsafe delegate void Managed(mwStockNode* stockNode);
	}
}
