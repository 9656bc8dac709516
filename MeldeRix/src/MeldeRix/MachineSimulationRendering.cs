/*
 * Adds no behaviour of its own: it narrows the simulation to MachineSimulation and passes every
 * argument unchanged to IOFSimulationRendering.
 */
namespace MeldeRix
{
    /// <summary>Draws a machine simulation.</summary>
    internal class MachineSimulationRendering : IOFSimulationRendering
    {
        internal MachineSimulationRendering(MachineSimulation simulation, Rendering mainRender, IMachineDisplayAttributes machineRenderAdapter, ToolpathCreatorProvider tpCreatorProvider)
            : base(simulation, mainRender, machineRenderAdapter, tpCreatorProvider)
        {
        }
    }
}
