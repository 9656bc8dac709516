/*
 * Declares a managed delegate type that receives a native geometry node pointer.
 */
using cncsim;
using MeldeRix;

namespace MeldeRix
{
	internal class GeometryNodeCallbackHolder
	{
		public unsafe delegate void Managed(mwGeometryNode* geometryNode);
	}
}
