/*
 * Holds one verification result with whether material was removed, the move id and the tool id.
 * Code inside the assembly fills the internal fields, and callers read them through read-only
 * getters.
 */
using System;

namespace MeldeRix
{
    /// <summary>
    /// Buffer that holds data collected during verification.
    /// </summary>
    public class BufferedResult
    {
        internal VerificationResult result;
        internal bool materialRemoved;
        internal float moveId;
        internal int toolId;

        public VerificationResult Result
        { get { return result;} }

        public bool MaterialRemoved
        { get { return materialRemoved; } }

        public float MoveId
        { get { return moveId; } }

        public int ToolId
        { get { return toolId; } }
    }
}
