/*
 * Tests the recording stream and the simulation settings. Stream tests write calls through
 * SimulationStreamSerializer into memory, replay the bytes with Deserialize onto a Recorder that
 * logs each call's name and arguments, and then compare that log, so both the order of replayed
 * calls and their argument values are checked. Settings tests change a fresh SimulationSettings to
 * check change tracking, restore and default filling. A MachineDefinitionFile is round-tripped
 * through BinaryFormatter to check that the files its XML refers to travel with it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using MeldeRix;
using MeldeRix.Util;
using Xunit;

namespace MeldeRix.Tests
{
    public class StreamTests
    {
        /// <summary>
        /// Replay target that keeps every logged call so a test can check names, order and
        /// arguments after Deserialize.
        /// </summary>
        private sealed class Recorder : SimulationStreamLogger
        {
            /// <summary>
            /// One entry per logged call: the method name and the argument array as it was passed
            /// to Log.
            /// </summary>
            public readonly List<Tuple<string, object[]>> Calls = new List<Tuple<string, object[]>>();
            /// <summary>
            /// When false, AddOperation reports the operation as refused, which lets a test see
            /// which of its later calls the replay skips.
            /// </summary>
            public bool AcceptOperations = true;

            public override bool AddOperation(OperationInfo operationInfo)
            {
                // The base call is kept so that AddOperation itself still reaches Log and shows up
                // in Calls; only the returned answer is overridden.
                base.AddOperation(operationInfo);
                return AcceptOperations;
            }

            protected override void Log(MethodBase method, params object[] @params)
            {
                Calls.Add(Tuple.Create(method.Name, @params));
            }
        }

        /// <summary>
        /// Runs the given calls against a serializer over a memory buffer and returns the bytes
        /// written. EndSession is called last, which is why every expected call list in these tests
        /// ends with "EndSession".
        /// </summary>
        private static byte[] Record(Action<SimulationStreamSerializer> calls)
        {
            using (var buffer = new MemoryStream())
            {
                var logger = new SimulationStreamSerializer(buffer);
                calls(logger);
                logger.EndSession();
                // ToArray is taken inside the using block, before the buffer is disposed.
                return buffer.ToArray();
            }
        }

        [Fact]
        public void SerialisedCallsAreReplayedWithTheirValues()
        {
            // The assertions below expect this arc's move data to hold position (0, 10, 0) and a
            // sweep angle of 90.
            VerifyMove move = Moves.Arc(0, 10, new Vectorf(0, 0, 0), 90);
            byte[] data = Record(s =>
            {
                s.AddOperation(new OperationInfo(4, "Finish"));
                s.AddMove(move.MoveData.Value, new MoveInfo(12, 120));
                s.EndOfToolpath();
            });
            var replay = new Recorder();
            // Deserialize reads the bytes from the start and makes the same calls on the recorder.
            SimulationStreamSerializer.Deserialize(new MemoryStream(data), replay);

            Assert.Equal(new[] { "AddOperation", "AddMove", "EndOfToolpath", "EndSession" }, replay.Calls.ConvertAll(c => c.Item1));
            Assert.Equal("Finish", ((OperationInfo)replay.Calls[0].Item2[0]).Name);
            var moveData = (VerifyMoveData)replay.Calls[1].Item2[0];
            Assert.Equal(new Vectorf(0, 10, 0), moveData.ZENNOMEXData.Position);
            Assert.Equal(90f, moveData.ArcData.Value.SweepAngle);
            Assert.Equal(12, ((MoveInfo)replay.Calls[1].Item2[1]).MoveNo);
        }

        [Fact]
        public void MovesOfARefusedOperationAreSkippedUntilTheEndOfToolpath()
        {
            byte[] data = Record(s =>
            {
                s.AddOperation(new OperationInfo(1, "Bad"));
                s.AddMove(Moves.Linear(1, 0, 0).MoveData.Value, new MoveInfo(1, 1));
                s.EndOfToolpath();
                s.SetMaxMoveLength(2f);
            });
            // The recorder refuses the "Bad" operation. The expected log then keeps EndOfToolpath
            // and the later SetMaxMoveLength but drops the AddMove in between.
            var replay = new Recorder { AcceptOperations = false };
            SimulationStreamSerializer.Deserialize(new MemoryStream(data), replay);
            Assert.Equal(new[] { "AddOperation", "EndOfToolpath", "SetMaxMoveLength", "EndSession" }, replay.Calls.ConvertAll(c => c.Item1));
        }

        [Fact]
        public void StreamParametersAreReadBackOnlyAsTheTypesThatTheCallsTake()
        {
            byte[] data = Record(s =>
            {
                // The nine floats are three xyz vertices, so the mesh has one triangle, as the
                // TriangleCount check expects.
                s.AddFixture(3, Meshf.FromVertices(new float[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 }), System.Drawing.Color.Red);
                s.SetIOFMounts(new Dictionary<string, string> { { "Stock", "Spindle" } });
            });
            var replay = new Recorder();
            SimulationStreamSerializer.Deserialize(new MemoryStream(data), replay);
            Assert.Equal(1, ((Meshf)replay.Calls[0].Item2[1]).TriangleCount);
            Assert.Equal(System.Drawing.Color.Red, replay.Calls[0].Item2[2]);
            Assert.Equal("Spindle", ((Dictionary<string, string>)replay.Calls[1].Item2[0])["Stock"]);

            // Builds a stream by hand with the right version text and a real DebugLog method, but
            // gives it a LinkedList<string> argument. Reading it back is expected to throw
            // SerializationException rather than accept that type.
            var foreign = new MemoryStream();
            SimulationStreamSerialization.Append(foreign, System.Text.Encoding.ASCII.GetBytes(SimulationStreamLogger.VersionID));
            SimulationStreamSerialization.WriteMethod(foreign, typeof(ISimulationStream).GetMethod("DebugLog"));
            SimulationStreamSerialization.WriteParameters(foreign, new object[] { new LinkedList<string>(new[] { "log" }) });
            foreign.Position = 0;
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => SimulationStreamSerializer.Deserialize(foreign, new Recorder()));
        }

        [Fact]
        public void StreamOfAnotherVersionIsRejected()
        {
            var bad = new MemoryStream();
            // Writes a fixed eight-byte header in place of the serializer's own. Deserialize is
            // expected to reject it with InvalidDataException before any call is replayed.
            bad.Write(new byte[] { 4, 0, 0, 0, (byte)'v', (byte)'0', (byte)'.', (byte)'1' }, 0, 8);
            bad.Position = 0;
            Assert.Throws<InvalidDataException>(() => SimulationStreamSerializer.Deserialize(bad, new Recorder()));
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void ChangeTrackingSeesAndRestoresImplicitNullableValues()
        {
            var settings = new SimulationSettings();
            // The tracker takes its snapshot at StartTracking, so HasChanged is false straight
            // after it.
            var tracker = new ObjectChangeTracker(settings);
            tracker.StartTracking();
            Assert.False(tracker.HasChanged());

            bool before = settings.VerifySettings.ShowEdges;
            settings.VerifySettings.ShowEdges = !before;
            settings.Tolerances.CollisionTolerance = 0.5f;
            Assert.True(tracker.HasChanged());

            // Restore is expected to put back both the flipped flag and the tolerance. 0.006 is
            // the collision tolerance a new SimulationSettings starts with.
            tracker.Restore();
            // The casts read the plain value out of the ImplicitNullable settings.
            Assert.Equal(before, (bool)settings.VerifySettings.ShowEdges);
            Assert.Equal(0.006f, (float)settings.Tolerances.CollisionTolerance);
            Assert.False(tracker.HasChanged());
        }

        [Fact]
        public void DefaultsFillOnlyUnsetValuesWhenAsked()
        {
            var settings = new SimulationSettings();
            settings.Tolerances.CollisionTolerance = 0.01f;
            settings.Tolerances.CuttingTolerance = new ImplicitNullable<float>();
            // With true, the unset cutting tolerance is expected to become 0.01, the collision
            // tolerance just set, and not 0.006.
            settings.SetDefaultValues(true);
            Assert.Equal(0.01f, (float)settings.Tolerances.CuttingTolerance);
            // With false, the cutting tolerance is expected to be reset to 0.006 even though it
            // now holds a value.
            settings.SetDefaultValues(false);
            Assert.Equal(0.006f, (float)settings.Tolerances.CuttingTolerance);
        }

        [Fact]
        public void MachineDefinitionIsPackedWithEachOfItsReferencedFiles()
        {
            // A fresh folder with two subfolders, each holding a part.stl of the same name, so the
            // two references can only be told apart by their relative paths.
            string dir = Path.Combine(Path.GetTempPath(), "mdf-" + Guid.NewGuid().ToString("N"));
            foreach (string part in new[] { "a", "b" })
            {
                Directory.CreateDirectory(Path.Combine(dir, part));
                File.WriteAllText(Path.Combine(dir, part, "part.stl"), "solid " + part);
            }
            string main = Path.Combine(dir, "mill" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(main, "<machine><part file=\"a/part.stl\"/><part file=\"b/part.stl\"/></machine>");

#pragma warning disable SYSLIB0011
            var formatter = new BinaryFormatter();
            var buffer = new MemoryStream();
            formatter.Serialize(buffer, new MachineDefinitionFile(main));
            buffer.Position = 0;
            var restored = (MachineDefinitionFile)formatter.Deserialize(buffer);
#pragma warning restore SYSLIB0011

            string folder = Path.GetDirectoryName(restored.MainFilePath);
            // The restored main file is expected in a different folder. The referenced files are
            // then read relative to that folder and must keep their relative paths and contents.
            Assert.NotEqual(dir, folder);
            var references = System.Xml.Linq.XDocument.Load(restored.MainFilePath).Descendants("part").Select(p => (string)p.Attribute("file")).ToList();
            Assert.Equal(new[] { "solid a", "solid b" }, references.Select(f => File.ReadAllText(Path.Combine(folder, f))));
        }
    }
}
