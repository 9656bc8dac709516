/*
 * Declares a managed delegate type that takes a native tree view model and a machine node pointer.
 */
using mwZENNOMEXSimVisualization;
using MeldeRix;
using misc;

namespace MeldeRix
{
	internal class MachineTreeStateCallbackHolder
	{
		public unsafe delegate void Managed(mwMachineTreeViewModel* viewModel, NativeMachineNode* machineNode);
	}
}
