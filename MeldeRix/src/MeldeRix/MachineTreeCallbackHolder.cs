/*
 * Declares a managed delegate type that takes a native machine tree view model pointer.
 */
using mwZENNOMEXSimVisualization;

namespace MeldeRix
{
	internal class MachineTreeCallbackHolder
	{
		public unsafe delegate void Managed(mwMachineTreeViewModel* viewModel);
	}
}
