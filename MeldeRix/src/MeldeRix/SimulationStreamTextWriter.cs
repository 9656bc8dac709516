using System.IO;
using System.Reflection;

namespace MeldeRix
{
    /// <summary>
    /// Class which logs the simualtion stream to a given stream
    /// only for visual purposes
    /// </summary>
    public class SimulationStreamTextWriter : SimulationStreamLogger
    {
        private TextWriter writer;
        /// <summary>
        /// Construct a new logger with a given stream
        /// </summary>
        /// <param name="writer">TextWriter to log to</param>
        public SimulationStreamTextWriter(TextWriter writer)
        {
            this.writer = writer;
        }

        /// <summary>
        /// Logs the method to the text stream
        /// </summary>
        /// <param name="method">Method which shall be logged</param>
        /// <param name="params">The parameters of the called method</param>
        protected override void Log(MethodBase method, params object[] @params)
        {
            CheckSignature(method, @params);
            // Only the method name is written, so this output cannot be replayed by Deserialize.
            writer.Write(method.Name);
            writer.WriteLine();
            // Flushed after each call so the line appears as soon as the call is logged.
            writer.Flush();
        }
    }
}
