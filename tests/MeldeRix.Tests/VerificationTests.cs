/*
 * Tests verification and rendering: thresholds taken from a precision, bounding boxes reported for
 * small toolpaths, section planes, tool meshes, redraw events and the slice boxes of a long wire
 * toolpath. Most tests build a DataProvider with fresh settings and toolpaths made with Moves,
 * wrap it in a simulation and register that with a Rendering. They call Initialize before asking
 * for boxes, and the rendering and data are disposed by using blocks.
 */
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
                // With a precision of 0.01, the gouge threshold is expected at -0.01 and the
                // excess threshold at 0.01, and both label kinds are expected to be shown.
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
                // Points (10,0,20), (10,0,5), (0,0,5) and (0,0,20) give x from 0 to 10 and z from
                // 5 to 20. The expected complete box is therefore (0,0,5) to (10,0,20), taken from
                // the toolpath and not from the one-triangle stock.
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
                    // A plane with normal UnitZ at 5 is set as the primary plane of the stock's
                    // simulation. The assertion expects this to enable the first section plane in
                    // that stock's renderer.
                    new SectionPlaneDefinition(Vectorf.UnitZ, 5, true, System.Drawing.Color.Red).SetPrimarySectionPlane(simulation[LatheComponents.LEFT_STOCK]);
                    Assert.True(simulation[LatheComponents.LEFT_STOCK].myAbstractRenderer.m_sectionPlaneRenderer.FirstSectionPlaneEnabled);
                }
            }
        }

        [Fact]
        public void BackplotterGivesTheBoxOfItsSlicesBeforeDrawing()
        {
            using (var data = new DataProvider())
            {
                data.Settings = new SimulationSettingsProvider(new SimulationSettings());
                var op = new VerifyOperation { OperationInfo = new OperationInfo(1, "Op"), Tool = Optional.Some(new ToolWithMetaData { ToolId = 1, Type = UBVSToolType.UBVS_MILL }) };
                data.VerifyOperations.AddOperation(op);
                // The rapid move is part of the expected box. Points (0,0,10), (0,0,-3) and
                // (10,0,-3) give (0,0,-3) to (10,0,10).
                op.AddMove(Moves.Linear(0, 0, 10, 1000, MoveFlags.Rapid));
                op.AddMove(Moves.Linear(0, 0, -3));
                op.AddMove(Moves.Linear(10, 0, -3));
                // The operation and the list are completed before the simulation is built. The
                // next test instead leaves them open until after the first box request.
                op.Complete();
                data.VerifyOperations.Complete();
                var simulation = new CollisionCheckingSimulation(data, new SimulationSettingsParameterAdapter(data.Settings), null);
                using (var rendering = new Rendering(data, 0.01f))
                {
                    rendering.Register(simulation, Optional.None<IMachineDisplayAttributes>());
                    simulation.Initialize();
                    // Single expects exactly one backplotter for the one operation.
                    BackPlotter backplotter = System.Linq.Enumerable.Single(rendering.GetSimulationRendering(simulation).BackPlotters);
                    BoundingBoxf box = backplotter.GetBoundingBox(false);
                    Assert.Equal((new Vectorf(0, 0, -3), new Vectorf(10, 0, 10)), (box?.LowerLeft, box?.UpperRight));
                }
            }
        }

        [Fact]
        public void DrillToolWithoutBlockDrillsIsDrawnAsItsHolder()
        {
            using (var data = new DataProvider())
            using (var rendering = new Rendering(data, 0.01f))
            {
                // A drill tool given no block drills is expected to yield just one item, drawn as
                // the holder mesh.
                var items = RenderableItemFactory.CreateRenderableTool(new ToolWithMetaData { ToolId = 1, Type = UBVSToolType.TYPE_DRILLTOOL }, rendering);
                Assert.IsType<RenderableBlockDrillHolderMesh>(Assert.Single(items));
            }
        }

        [Fact]
        public void ClearedAdditionalMeshesAskForNoMoreRedraws()
        {
            using (var data = new DataProvider())
            using (var rendering = new Rendering(data, 0.01f))
            {
                var mesh = new MeshRenderer(Meshf.FromVertices(new float[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 }));
                rendering.AddAdditionalMeshes(mesh);
                rendering.ClearAdditionalMeshes();
                int redraws = 0;
                // The counter is attached after the clear, so any redraw it sees would come from
                // the removed mesh.
                rendering.Broadcaster.RedrawRequired += (sender, e) => redraws++;
                // Preprocessing the cleared mesh is expected to raise no RedrawRequired, since
                // clearing is expected to stop the rendering listening to it.
                mesh.PreprocessObject(true);
                Assert.Equal(0, redraws);
            }
        }

        [Fact]
        public void BackplotterCutsTheMovesOfAGrowingOperationOnceTheyCome()
        {
            using (var data = new DataProvider())
            {
                data.Settings = new SimulationSettingsProvider(new SimulationSettings());
                var op = new VerifyOperation { OperationInfo = new OperationInfo(1, "Op"), Tool = Optional.Some(new ToolWithMetaData { ToolId = 1, Type = UBVSToolType.UBVS_MILL }) };
                data.VerifyOperations.AddOperation(op);
                op.AddMove(Moves.Linear(0, 0, 10, 1000, MoveFlags.Rapid));
                op.AddMove(Moves.Linear(0, 0, -3));
                var simulation = new CollisionCheckingSimulation(data, new SimulationSettingsParameterAdapter(data.Settings), null);
                using (var rendering = new Rendering(data, 0.01f))
                {
                    rendering.Register(simulation, Optional.None<IMachineDisplayAttributes>());
                    simulation.Initialize();
                    BackPlotter backplotter = System.Linq.Enumerable.Single(rendering.GetSimulationRendering(simulation).BackPlotters);
                    // Asks for the box while only two moves exist. The moves added afterwards must
                    // still be cut into slices, so the later box must grow to (0,0,-3) to
                    // (10,5,10).
                    backplotter.GetBoundingBox(false);
                    op.AddMove(Moves.Linear(10, 0, -3));
                    op.AddMove(Moves.Linear(10, 5, -3));
                    op.Complete();
                    data.VerifyOperations.Complete();
                    BoundingBoxf box = backplotter.GetBoundingBox(false);
                    Assert.Equal((new Vectorf(0, 0, -3), new Vectorf(10, 5, 10)), (box?.LowerLeft, box?.UpperRight));
                }
            }
        }

        [Fact]
        public void WireVectorSliceBoxIsOfTheSlicesOwnMoves()
        {
            using (var data = new DataProvider())
            {
                data.Settings = new SimulationSettingsProvider(new SimulationSettings());
                // 1500 moves so that the toolpath splits into several slices, one of which starts
                // at index 1000.
                var moves = new VerifyMove[1500];
                for (int i = 0; i < moves.Length; i++)
                {
                    moves[i] = Moves.Linear(i, 0, 0);
                    // The upper wire holder point is placed at the same x as the move, so the wire
                    // vectors lie along the x axis with the toolpath.
                    moves[i].MoveData.Value.UpperWireHolderZENNOMEXData = Optional.Some(new ZENNOMEXData { Position = new Vectorf(i, 0, 0) });
                }
                data.VerifyOperations = Moves.List(moves);
                using (var renderer = new SlicingToolpathRenderer(data.VerifyOperations[0], 0, 0, 0, null, null, Optional.None<ArmOrTurretAxisGroup>()))
                {
                    renderer.WireVectorCreator = new ToolpathCreatorProvider(data).GetVerifyWireTPCreator();
                    renderer.PreprocessObject(true);
                    BoundingBoxf box = System.Linq.Enumerable.Single(renderer.Items, s => s.FirstIndex == 1000).BoundingBox;
                    // The slice starting at 1000 is expected to span x 1000 to 1498. Its box
                    // covers only its own moves, not the earlier slices from x 0.
                    Assert.Equal((new Vectorf(1000, 0, 0), new Vectorf(1498, 0, 0)), (box.LowerLeft, box.UpperRight));
                }
            }
        }
    }
}
