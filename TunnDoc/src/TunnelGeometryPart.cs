/*
 * Extends a tunnel geometry with the chainage window it was picked for, the largest left and right
 * extents, a Next link and zoom data. This lets Tunnel.FindTunnelGeometryToDraw return a chain of
 * parts whose head stores the window and extents.
 */
namespace TunnDoc
{
    public class TunnelGeometryPart:TunnelGeometry
    {
        private double endChainage;
        private double startChainage;
        private double maxR;
        private double maxL;
        /// <summary>
        /// Null ends the chain.
        /// </summary>
        public TunnelGeometryPart Next;
        public Zoom zoomData;

        public TunnelGeometryPart()
        {
            endChainage = 0;
            startChainage = 0;
            maxR = 0;
            maxL = 0;
            Next = null;
            zoomData = null;
        }

        public double maxDistanceRight
        {
            get { return maxR; }
            set { maxR = value; }
        }

        public double maxDistanceLeft
        {
            get { return maxL; }
            set { maxL = value; }
        }

        public double EndChainage
        {
            get { return endChainage; }
            set { endChainage = value; }
        }

        public double StartChainage
        {
            get { return startChainage; }
            set { startChainage = value; }
        }
    }
}
