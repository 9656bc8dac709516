/*
 * Listens to a simulation's Collision event and keeps collision lists keyed by move-number ranges
 * in a range dictionary. Callers walk the result as CollisionMoveInterval values. A modification
 * counter ties the two together: Reset clears the data and bumps the counter under a lock on the
 * summary. Any enumerator opened before that bump then ends early. Disposing, or finalizing,
 * detaches the summary from the simulation's event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeRix.Util;

namespace MeldeRix
{
  /// <summary>
  /// Collects and organizes the collisions encountered during a simulation.
  /// 
  /// This class merges contiguous collision status between move numbers that collided.
  /// </summary>
  public partial class CollisionSummary : IDisposable
  {
    #region Construction
    ~CollisionSummary()
    {
      Dispose(false);
    }

    /// <summary>
    /// The subscription happens here, so the summary receives collisions from construction until
    /// Dispose or finalization removes the handler.
    /// </summary>
    internal CollisionSummary(Simulation simulation)
    {
      this.simulation = simulation;

      modificationCount = 0;

      simulation.Collision += Simulation_Collision;

      // The range dictionary is given the list comparer, so collision lists are matched by their
      // contents rather than by reference.
      rangeDictionary = 
      new RangeDictionary<List<Pair<MachinePart, MachinePart>>>(
        new CollisionListEqualityComparer());

      // Reset also runs Invalidate, so the modification count leaves construction at 1, not 0.
      Reset();
    }
    #endregion

    #region Properties
    public int ModificationCount
    {
      get { return modificationCount; }
    }
    #endregion

    #region Methods
    public IEnumerator<CollisionMoveInterval> GetEnumerator()
    {
      return new CollisionSummaryEnumerator(this);
    }

    #region Misc
    /// <summary>
    /// Locks on this, the same monitor the enumerator's MoveNext takes, so clearing and stepping
    /// never interleave.
    /// </summary>
    public void Reset()
    {
      lock (this)
      {
        rangeDictionary.Clear();

        Invalidate();
      }
    }

    /// <summary>
    /// Increases modification count and clears summary.
    /// </summary>
    private void Invalidate()
    {
      // Any enumerator that captured the earlier count stops yielding on its next MoveNext. The
      // cached report string is dropped along with it.
      ++modificationCount;
      report = null;
    }
    #endregion
    #endregion

    #region IEnumerable
    /// <summary>
    /// Ends quietly instead of throwing when the summary changes mid-walk. Example: an enumerator
    /// created at count 3 returns false once Reset raises the count to 4.
    /// </summary>
    class CollisionSummaryEnumerator : IEnumerator<CollisionMoveInterval>
    {
      public CollisionSummaryEnumerator(CollisionSummary collection)
      {
        this.collection = collection;
        initialModCount = collection.ModificationCount;
        // The range enumerator is taken at construction, so the walk covers the dictionary as it
        // stood then.
        currentElement = collection.rangeDictionary.GetEnumerator();
      }

      public bool MoveNext()
      {
        lock (collection)
        {
          if (collection.modificationCount != initialModCount)
          {
            return false;
          }

          return currentElement.MoveNext();
        }
      }

      public void Reset()
      {
        currentElement.Reset();
      }

      public CollisionMoveInterval Current
      {
        get
        {
          // Builds a fresh CollisionMoveInterval on every read, wrapping the range element's Type
          // list directly as the collision pairs.
          return new CollisionMoveInterval(
            currentElement.Current.StartPosition,
            currentElement.Current.EndPosition,
            currentElement.Current.Type);
        }
      }

      object System.Collections.IEnumerator.Current
      {
        get { return Current; }
      }
      
      ~CollisionSummaryEnumerator()
      {
        Dispose(false);
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose(bool disposing)
      {
      }

      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      private readonly CollisionSummary collection;
      private int initialModCount;
      private IEnumerator<RangeElement<List<Pair<MachinePart, MachinePart>>>> currentElement;
    }
    #endregion

    #region Private Members

    private void UnsubscribeFromSimulation()
    {
      simulation.Collision -= Simulation_Collision;
    }

    #region Dispose
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // Runs for both Dispose and the finalizer, so the Collision handler is removed on either
      // path.
      UnsubscribeFromSimulation();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    #endregion

    #region Private Members
    private RangeDictionary<List<Pair<MachinePart, MachinePart>>> rangeDictionary;
    private int highestPosition;
    private Simulation simulation;
    private String report;
    private int modificationCount;
    #endregion
  }

  /// <summary>
  /// Compares collision lists element by element, in order, using each pair's Equals.
  /// </summary>
  internal class CollisionListEqualityComparer : IEqualityComparer<List<Pair<MachinePart, MachinePart>>>
  {
    public bool Equals(List<Pair<MachinePart, MachinePart>> x, List<Pair<MachinePart, MachinePart>> y)
    {
      // A null on either side, including both sides null, yields false.
      if (x != null && y != null)
      {
        if (x.Count != y.Count)
        {
          return false;
        }

        for(int i = 0; i < x.Count; ++i)
        {
          Pair<MachinePart, MachinePart> p1 = x[i];
          Pair<MachinePart, MachinePart> p2 = y[i];

          if (!p1.Equals(p2))
          {
            return false;
          }
        }

        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Summing pair hashes ignores order. For example, [a, b] and [b, a] hash alike although Equals
    /// treats them as different.
    /// </summary>
    public int GetHashCode(List<Pair<MachinePart, MachinePart>> obj)
    {
      if (obj == null)
      {
        return 0;
      }
      else
      {
        int hashCode = 0;

        foreach(var pair in obj)
        {
          hashCode += pair.GetHashCode();
        }

        return hashCode;
      }
    }
  }
}
