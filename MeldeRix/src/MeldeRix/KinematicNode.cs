/*
 * Node with an id, mesh and component; it counts as a fixture when marked neither stock nor
 * workpiece.
 */
using MeldeRix;
using OpenTK;

namespace MeldeRix
{
    class KinematicNode
    {
        public string Id;
        public Meshf Mesh;
        public bool IsStock;
        public bool IsWorkpiece;
        public bool IsFixture
        {
            get { return !IsStock && !IsWorkpiece; }
        }
        public LatheComponents comp;
    }
}
