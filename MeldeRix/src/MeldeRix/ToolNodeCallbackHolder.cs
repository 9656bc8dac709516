/*
 * Declares a managed delegate type that receives a native tool node pointer.
 */
using cncsim;
using MeldeRix;

namespace MeldeRix
{
	internal class ToolNodeCallbackHolder
	{
		public unsafe delegate void Managed(mwToolNode* toolNode);
	}
}
