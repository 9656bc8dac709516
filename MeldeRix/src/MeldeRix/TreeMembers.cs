using System;
using System.Collections.Generic;

namespace MeldeRix
{
    /// <summary>
    /// Visits the nodes of a machine tree; each node calls the overload of its own type.
    /// </summary>
    public interface INodeVisitor
    {
        void Visit(RootNode node);
        void Visit(GeometryNode node);
        void Visit(StockNode node);
        void Visit(FixtureNode node);
        void Visit(ToolNode node);
    }

    public partial class KinematicTree
    {
        private void UpdateReadOnlyStockMap()
        {
            readOnlyStockMap = new Dictionary<LatheComponents, StockInfo>(stockMap);
        }

        private void UpdateReadOnlyWorkpieceMap()
        {
            readOnlyWorkpieceMap = new Dictionary<LatheComponents, Meshf>(workpieceMap);
        }

        private void UpdateReadOnlyFixtureMap()
        {
            readOnlyFixtureMap = new Dictionary<LatheComponents, Meshf>(fixtureMap);
        }

        private void UpdateReadOnlyToolDictionary()
        {
            readOnlyToolDictionary = new Dictionary<int, ToolWithMetaData>(toolDictionary);
        }
    }

    public sealed partial class MachineDefinitionFile
    {
        /// <summary>
        /// The name under which a referenced file is written into the flat folder: its path with
        /// the escape character, the folder separators and the drive colon escaped as in a URI
        /// ("parts/head.stl" gives "parts%2Fhead.stl"), so that different paths keep different names.
        /// </summary>
        private static string GetFlatPath(string fileName)
        {
            return fileName.Replace("%", "%25").Replace('\\', '/').Replace("/", "%2F").Replace(":", "%3A");
        }
    }

    public partial class ToolWithMetaData
    {
        /// <summary>
        /// The box around the tool and holder profiles turned about the tool axis (Z).
        /// </summary>
        private BoundingBoxf ComputeBoundingBox()
        {
            var box = new BoundingBoxf();
            foreach (InteropContour2dF profile in new[] { ToolProfile, HolderProfile })
            {
                if (profile == null)
                {
                    continue;
                }
                foreach (Point2d<float> p in profile.Points)
                {
                    float r = System.Math.Abs(p.X);
                    box.Add(new Vectorf(-r, -r, p.Y));
                    box.Add(new Vectorf(r, r, p.Y));
                }
            }
            return box;
        }
    }

    public partial class SlicingToolpathRenderer
    {
        /// <summary>Set to end the preparation of slices early.</summary>
        private volatile bool stopPreparation;
    }
}
