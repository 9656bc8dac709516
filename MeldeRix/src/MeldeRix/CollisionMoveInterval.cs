/*
 * Holds a span of move numbers (From to To) and the list of machine-part pairs colliding over it.
 * Instances sort by start, then end, then number of pairs.
 */
using System;
using System.Collections.Generic;


namespace MeldeRix
{
  public class CollisionMoveInterval : IComparable<CollisionMoveInterval>
  {
    /// <summary>
    /// Keeps the caller's list reference as given rather than copying it.
    /// </summary>
    internal CollisionMoveInterval(int from, int to, List<Pair<MachinePart, MachinePart>> collisionPairs)
    {
      this.from = from;
      this.to = to;
      this.collisionPairs = collisionPairs;
    }

    public int From
    {
      get { return from; }
    }

    public int To
    {
      get { return to; }
    }

    public List<Pair<MachinePart, MachinePart>> CollisionPairs
    {
      get { return collisionPairs; }
    }

    public override bool Equals(object obj)
    {
      var other = obj as CollisionMoveInterval;

      if (other == null)
      {
        return false;
      }

      // List<T> does not override Equals, so the pair lists count as equal only when both
      // intervals hold the very same list object.
      return from == other.from && to == other.to && collisionPairs.Equals(other.collisionPairs);
    }

    public override int GetHashCode()
    {
      // The hash uses only the pair count, so the same list always hashes alike. Example: from 2,
      // to 5 and 3 pairs give 5·3229 + 2·23 + 3·78241 = 250914.
      int collisionHash = collisionPairs.Count * 78241;
      return to * 3229 + from * 23 + collisionHash;
    }

    public int CompareTo(CollisionMoveInterval other)
    {
      int result = from.CompareTo(other.from);

      if (result != 0)
      {
        return result;
      }

      result = to.CompareTo(other.to);

      if (result != 0)
      {
        return result;
      }

      // Ties on both bounds are broken by pair count alone; the pairs themselves are never
      // compared.
      int count1 = this.collisionPairs.Count;
      int count2 = other.collisionPairs.Count;

      result = count1.CompareTo(count2);

      return result;
    }

    #region Private Members

    private int from;
    private int to;
    private List<Pair<MachinePart, MachinePart>> collisionPairs;

    #endregion
  }
}
