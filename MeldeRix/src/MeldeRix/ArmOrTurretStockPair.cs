/*
 * Pairs a stream name with a stock name as a value that compares and hashes by both strings, so
 * two pairs built from the same names count as one key in a dictionary or set.
 */
using System;

namespace MeldeRix
{
    /// <summary>An arm or turret together with the stock it works on.</summary>
    [Serializable]
    public class ArmOrTurretStockPair : IEquatable<ArmOrTurretStockPair>
    {
        public ArmOrTurretStockPair(string stream, string stock)
        {
            Stream = stream;
            Stock = stock;
        }

        public string Stream { get; private set; }
        public string Stock { get; private set; }

        public bool Equals(ArmOrTurretStockPair other)
        {
            // Both names are compared ordinally; a null other gives false.
            return other != null && Stream == other.Stream && Stock == other.Stock;
        }

        public override bool Equals(object obj) { return Equals(obj as ArmOrTurretStockPair); }

        /// <summary>
        /// A null name hashes like an empty one, and the stream hash is scaled by 31 so swapping
        /// the two names usually changes the result.
        /// </summary>
        public override int GetHashCode() { return (Stream ?? "").GetHashCode() * 31 + (Stock ?? "").GetHashCode(); }
    }
}
