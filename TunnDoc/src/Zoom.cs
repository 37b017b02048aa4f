namespace TunnDoc
{
    /// <summary>
    /// Class to store the information of the TunnelGeometry objects that should be drawn in the tunnel sketch
    /// </summary>
    public class Zoom
    {
        /// <summary>
        /// The x1/y1 pair backs UpperX/UpperY and the x2/y2 pair backs LowerX/LowerY. w backs
        /// PanelWidth.
        /// </summary>
        private int x1, y1, x2, y2, w; //positions
        private double endchainage, startchainage; //chainage info for drawing
        private double maxDistLeft, maxDistRight; //the max distance left and right of the tunnel sketch, to calculate tunnel scale

        /// <summary>
        /// The max distances are not reset here and start at the default 0.
        /// </summary>
        public Zoom()
        {
            x1 = 0;
            y1 = 0;
            x2 = 0;
            y2 = 0;
            w = 0;
            endchainage = 0;
            startchainage = 0;
        }

        public int UpperX
        {
            get { return x1; }
            set { x1 = value; }
        }

        public int UpperY
        {
            get { return y1; }
            set { y1 = value; }
        }

        public int LowerX
        {
            get { return x2; }
            set { x2 = value; }
        }

        public int LowerY
        {
            get { return y2; }
            set { y2 = value; }
        }

        public int PanelWidth
        {
            get { return w; }
            set { w = value; }
        }

        public double endChainage
        {
            get { return endchainage; }
            set { endchainage = value; }
        }

        public double startChainage
        {
            get { return startchainage; }
            set { startchainage = value; }
        }

        public double maxDistanceLeft
        {
            get { return maxDistLeft; }
            set { maxDistLeft = value; }
        }

        public double maxDistanceRight
        {
            get { return maxDistRight; }
            set { maxDistRight = value; }
        }

    }
}
