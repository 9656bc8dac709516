/*
 * Serializable data for collision checking. A CollisionGroup is a list of node names, and a
 * CollisionPair names two groups to test against each other and carries a read-only flag. The
 * group's ToString joins its names with commas, and the pair's ToString returns its name.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace MeldeRix
{
  [Serializable]
  public class CollisionGroup
	{
		public CollisionGroup()
		{
      // Starts with an empty list rather than null. If Nodes is later set to null, ToString's
      // string.Join throws ArgumentNullException.
      Nodes = new List<string>();
		}
    private List<string> myNodes;
    public List<string> Nodes {
      get {
        return myNodes;
      }
      set {
        myNodes = value;
      }
    }

    public override string ToString()
    {
      List<string> list = this.myNodes;

      // Example: nodes ["A", "B"] give "A, B"; an empty list gives an empty string.
      return string.Join(", ",list);
    }
  }

  [Serializable]
  public class CollisionPair
  {
    /// <summary>
    /// The pair holds the given group objects themselves, so later edits to a group's Nodes show
    /// through the pair.
    /// </summary>
    public CollisionPair(string name, CollisionGroup first, CollisionGroup second, bool readOnly)
    {
      myName = name;
      myFirst = first;
      mySecond = second;
      myReadOnly = readOnly;
    }
    private string myName;
    public string Name {
      get {
        return myName;
      }
      set {
        myName = value;
      }
    }
    private CollisionGroup myFirst;
    public CollisionGroup First {
      get {
        return myFirst;
      }
      set {
        myFirst = value;
      }
    }
    private CollisionGroup mySecond;
    public CollisionGroup Second {
      get {
        return mySecond;
      }
      set {
        mySecond = value;
      }
    }
    private bool myReadOnly;
    public bool ReadOnly {
      get {
        return myReadOnly;
      }
      set {
        myReadOnly = value;
      }
    }
    public override string ToString()
    {
      return myName;
    }
  }
}
