/*
 * Models a machine as a tree: MachineTree owns a RootNode with id "root", a machine name and a
 * list of collision pairs. A child Node links itself to its parent when constructed, so the tree
 * is built top-down and children keep insertion order. Lookups go downward depth-first, by id or
 * by type, or upward to the nearest ancestor of a type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeRix
{
    [Serializable]
    public class MachineTree
    {
        RootNode m_root = new RootNode();
        private string machineName;
        List<CollisionPair> collisions;

        public MachineTree()
        {
            collisions = new List<CollisionPair>();
        }

        public string MachineName
        {
            get { return machineName; }
            set { machineName = value; }
        }

        public RootNode Root { get { return m_root; } }

        /// <summary>
        /// The setter accepts any list, null included; only the constructor guarantees an empty
        /// one.
        /// </summary>
        public List<CollisionPair> Collisions
        {
            get { return collisions; }
            set { collisions = value; }
        }
    }

    [Serializable]
    public abstract class Node
    {
        public string Id;
        public bool CanBeUsedInEditCoolisionChecking;

        List<Node> m_children;
        Node m_parent;

        public abstract void AcceptVisitor(INodeVisitor nodeVisitor);

        internal Node(string id)
        {
            Id = id;
            CanBeUsedInEditCoolisionChecking = false;
            m_children = new List<Node>();
        }

        /// <summary>
        /// A null parent throws NullReferenceException before anything is linked.
        /// </summary>
        public Node(Node parent, string id)
        {
            Id = id;
            CanBeUsedInEditCoolisionChecking = false;
            m_children = new List<Node>();

            Node backup = parent;
            backup.m_children.Add(this);
            m_parent = backup;
        }

        public IEnumerable<Node> Children { get { return m_children; } }

        public Node Parent { get { return m_parent; } }

        /// <summary>
        /// Pre-order search that excludes this node: each child, then its subtree, before the next
        /// sibling, so among duplicate ids the first one reached wins.
        /// </summary>
        public Node FindChildWithId(string id)
        {
            foreach (Node node in m_children)
            {
                if (node.Id == id)
                {
                    return node;
                }
                else
                {
                    Node result = node.FindChildWithId(id);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Direct children of type T come first, then each child's matches in turn: a root with A
        /// and B, and grandchild C under A, yields A, B, C.
        /// </summary>
        public IList<T> FindAll<T>() where T : Node
        {
            List<T> nodes = new List<T>();

            foreach (T child in m_children.OfType<T>())
            {
                nodes.Add(child);
            }

            foreach (Node child in m_children)
            {
                IList<T> result = child.FindAll<T>();
                nodes.AddRange(result);
            }

            return nodes;
        }

        /// <summary>
        /// Starts at the parent, not this node; each failed cast throws InvalidCastException, which
        /// is caught to climb one level, and null means no ancestor is a T.
        /// </summary>
        public T FindParent<T>() where T : Node
        {
            Node backup = m_parent;
            while (backup != null)
            {
                try
                {
                    return (T)backup;
                }
                catch (InvalidCastException)
                {
                    backup = backup.m_parent;
                }
            }
            return null;
        }

        public override string ToString()
        {
            string typeName = GetType().Name;
            return typeName + "(id: " + "\"" + Id + "\")";
        }

        /// <summary>
        /// A node at depth d ≥ 1 gets d + 1 leading tabs: d from the loop below and one more
        /// prepended by its parent; the root gets none.
        /// </summary>
        string SubtreeToString(int indent)
        {
            string res = ToString();
            res += Environment.NewLine;

            for (int ii = 0; ii < indent; ii++)
            {
                res = "\t" + res;
            }

            foreach (Node child in m_children)
            {
                string childStr = child.SubtreeToString(indent + 1);
                res += "\t" + childStr;
            }

            return res;
        }

        public string SubtreeToString()
        {
            return SubtreeToString(0);
        }
    }

    [Serializable]
    public class RootNode : Node
    {
        public RootNode() : base("root")
        {
        }

        public override void AcceptVisitor(INodeVisitor nodeVisitor)
        {
            nodeVisitor.Visit(this);
        }
    }
}
