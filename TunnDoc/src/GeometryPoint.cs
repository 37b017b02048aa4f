namespace TunnDoc
{
    /// <summary>
    /// A point with world X and Y and local LocalX and LocalY. All four start at zero.
    /// </summary>
    public class GeometryPoint
    {
        private double x, y, xl, yl;

        public GeometryPoint()
        {
            x = 0;
            y = 0;
            xl = 0;
            yl = 0;
        } // End constructor GeometryPoint

        public double X
        {
            get { return x; }
            set { x = value; }
        } // End property X
        public double Y
        {
            get { return y; }
            set { y = value; }
        } // End property Y

        /// <summary>
        /// TunnelGeometry.CalculateLocalCoordinates fills this from X and the chainage.
        /// </summary>
        public double LocalX
        {
            get { return xl; }
            set { xl = value; }
        } // End property xl

        public double LocalY
        {
            get { return yl; }
            set { yl = value; }
        } // End property yl 
    } // End class GeometryPoint
} // End namespace TunnDoc
