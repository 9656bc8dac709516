using MeldeRix.Util;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace MeldeRix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Class which logs the simulation stream to a given stream for later use.
    /// </summary>
    public class SimulationStreamSerializer : SimulationStreamLogger
    {
        private Stream stream;


        /// <summary>
        /// Construct a new logger with a given stream
        /// </summary>
        /// <param name="stream">Stream to log to</param>
        public SimulationStreamSerializer(Stream stream)
        {
            // The version header is written before any call record, because CheckLogVersion reads
            // it first.
            this.stream = stream;

            // If writing the header throws, the base is disposed before the exception leaves the
            // constructor, since the caller never gets the object to dispose.
            bool complete = false;
            try
            {
                var enc = Encoding.ASCII;
                var bytes = enc.GetBytes(SimulationStreamLogger.VersionID);
                SimulationStreamSerialization.Append(stream, bytes, 0, bytes.Length);

                complete = true;
            }
            finally
            {
                if (!complete)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Deserializes the stream.
        /// </summary>
        /// <param name="stream">Stream to deserialize.</param>
        /// <param name="handler"> handler to handle the simulation stream</param>
        /// <param name="continueCallback">call back function to determine to stop or not</param>
        public static void Deserialize(Stream stream, ISimulationStream handler, Func<bool> continueCallback)
        {
            // Reading the header positions the stream at the first call record.
            CheckLogVersion(stream);
            bool illegalToolpath = false;
            // A null callback replays until the log ends. Otherwise the callback is polled before
            // each record.
            while ( continueCallback == null || continueCallback.Invoke() ) {
               
                MethodInfo method = SimulationStreamSerialization.GetMethod(typeof(ISimulationStream), stream);
                // Null means no further method name could be read, which is the end of the log.
                if (method == null)
                    break;

                try
                {
                    // Parameters are read even when the call will be skipped, so the stream stays
                    // aligned on the next record.
                    object[] @params = SimulationStreamSerialization.GetParameters(stream, method);
                    // AddOperation is always forwarded. A false result skips every other call
                    // until the next EndOfToolpath, which is always forwarded and clears the skip.
                    if (method.Name.Equals("AddOperation"))
                    {
                        Boolean result = (Boolean)method.Invoke(handler, @params);

                        illegalToolpath = !result;
                    }
                    else if (method.Name.Equals("EndOfToolpath"))
                    {
                        method.Invoke(handler, @params);
                        illegalToolpath = false;
                    }
                    else if (!illegalToolpath)
                    {
                        method.Invoke(handler, @params);
                    }
                }
                catch (TargetInvocationException tie)
                {
                    // Callers see the handler's own exception rather than reflection's
                    // TargetInvocationException.
                    ExceptionUtils.PreserveStackTrace(tie.InnerException);
                    // this can be caught the same way as simulation exceptions
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Deserializes the stream.
        /// </summary>
        /// <param name="stream">Stream to deserialize.</param>
        /// <param name="handler">Handler to handle the simulation stream.</param>
        public static void Deserialize(Stream stream, ISimulationStream handler)
        {
            Deserialize(stream, handler, null);
        }

        /// <summary>
        /// Checks if the stored log file is able to be used for simulation with this dll.
        /// </summary>
        /// <param name="stream">The file.</param>
        public static void CheckLogVersion(Stream stream)
        {
            var encoding = Encoding.ASCII;
            var bytes = SimulationStreamSerialization.Read(stream);
            var readVersion = encoding.GetString(bytes);

            // An exact string match is required, so any change to VersionID makes every earlier
            // log unreadable.
            if (!readVersion.Equals(SimulationStreamLogger.VersionID))
            {
                throw new InvalidDataException("Cannot use Welrivik-Apilog as FileVersionID has changed: " + "\nCurrent: \"" +
                    SimulationStreamLogger.VersionID +"\"\nRead: \"" + readVersion + "\"");
            }
        }

        /// <summary>
        /// Logs the method to the stream.
        /// </summary>
        /// <param name="method">Method which shall be logged.</param>
        /// <param name="params">The parameters of the called method.</param>
        protected override void Log(MethodBase method, params object[] @params)
        {
            CheckSignature(method, @params);
            // The method record precedes its parameters, matching the order Deserialize reads them
            // in.
            SimulationStreamSerialization.WriteMethod(stream, method);
            SimulationStreamSerialization.WriteParameters(stream, @params);
        }

        /// <summary>
        /// Ends the session to the stream.
        /// </summary>
        public override void EndSession()
        {
            base.EndSession();
            // Closes the caller-supplied stream, so it is unusable after EndSession.
            stream.Close();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
