namespace MeldeRix
{
    /// <summary>A machine simulation: the machine (IOF) simulation drawn with its machine model.</summary>
    public class MachineSimulation : IOFSimulation
    {
        public MachineSimulation(DataProvider data, ISimStreamParameterAdapter parameters, IExpensiveComputationHandler computationHandler)
            : base(data, parameters, computationHandler)
        {
        }
    }
}
