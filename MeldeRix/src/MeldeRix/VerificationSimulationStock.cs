namespace MeldeRix
{
    /// <summary>The stock of a verification simulation: its component and its label handler.</summary>
    public class VerificationSimulationStock : IOFStock
    {
        public VerificationSimulationStock(int id, Simulation simulation, LatheComponents component, Meshf mesh, IVerifyLabelHandler labelHandler)
            : base(id, simulation, component.ToString(), mesh)
        {
            LatheComponent = component;
            LabelHandler = labelHandler;
        }

        public LatheComponents LatheComponent { get; private set; }
        public IVerifyLabelHandler LabelHandler { get; private set; }
    }
}
