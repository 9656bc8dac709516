using MeldeRix;
using MeldeRix.Util;
using Xunit;

namespace MeldeRix.Tests
{
    public class VerificationTests
    {
        [Fact]
        public void GougeAndExcessLabelsFollowThePrecision()
        {
            using (var verification = new WelrivikVerification(LatheComponents.LEFT_STOCK) { Precision = 0.01f })
            {
                verification.MakeGougeExcessLabels(true);
                Assert.Equal((-0.01f, 0.01f), (verification.GougeThreshold, verification.ExcessThreshold));
                Assert.True(verification.myLabelHandler.ShowGougeLabels && verification.myLabelHandler.ShowExcessLabels);
            }
        }

        [Fact]
        public void VerificationRenderingGivesTheToolpathBoxAndTakesASectionPlane()
        {
            using (var data = new DataProvider())
            {
                data.Settings = new SimulationSettingsProvider(new SimulationSettings());
                data.VerifyOperations = Moves.List(new[] { Moves.Linear(10, 0, 20), Moves.Linear(10, 0, 5), Moves.Linear(0, 0, 5), Moves.Linear(0, 0, 20) });
                data.Kinematics.AddStock(LatheComponents.LEFT_STOCK, Meshf.FromVertices(new float[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 }));
                var verifier = new MultiVerifier();
                verifier.Add(LatheComponents.LEFT_STOCK, new WelrivikVerification(LatheComponents.LEFT_STOCK));
                var simulation = new VerificationSimulation(data, new SimulationSettingsParameterAdapter(data.Settings), null, verifier);
                using (var rendering = new Rendering(data, 0.01f))
                {
                    rendering.Register(simulation, Optional.None<IMachineDisplayAttributes>());
                    simulation.Initialize();
                    BoundingBoxf box = rendering.GetSimulationRendering(simulation).GetBoundingBox(SimulationBoundingBoxType.Complete);
                    Assert.Equal((new Vectorf(0, 0, 5), new Vectorf(10, 0, 20)), (box.LowerLeft, box.UpperRight));
                    new SectionPlaneDefinition(Vectorf.UnitZ, 5, true, System.Drawing.Color.Red).SetPrimarySectionPlane(simulation[LatheComponents.LEFT_STOCK]);
                    Assert.True(simulation[LatheComponents.LEFT_STOCK].myAbstractRenderer.m_sectionPlaneRenderer.FirstSectionPlaneEnabled);
                }
            }
        }
    }
}
