namespace TunnDoc
{
    /// <summary>
    /// A plain 2D point with double X and Y, both zero on creation.
    /// </summary>
    public class SegmentPoint
    {
        private double x, y;

        public SegmentPoint()
        {
            x = 0;
            y = 0;
        } // End constructor SegmentPoint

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
    } // End class SegmentPoint
} // End namespace TunnDoc
