using System;
using System.Collections;

namespace TunnDoc
{
    /// <summary>
    /// Tunnel segment that tracks the widest chainage range seen through its setters.
    /// </summary>
    public class Segment
    {
        private int fromChainage, toChainage, maxChainage, minChainage, no;
        private ArrayList coordinate;
        private string type;
        protected ArrayList points;			//List of X,Y coordinates representing the segment
        private int thickness;					//For liningtypes, thickness of lining.

        /// <summary>
        /// Makes a new empty Segment.
        /// </summary>
        public Segment()
        {
            points = new ArrayList();
            coordinate = new ArrayList();
            no = 0;
            /* Set some high and low limits so the first chainages replace them. */
            minChainage = 999999999;
            maxChainage = -999999999;
        }


        /// <summary>
        /// Gets the point list contained in a segment.
        /// </summary>
        public ArrayList Points
        {
            get { return points; }
        }

        /// <summary>
        /// Gets and sets the type of a segment.
        /// </summary>
        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Gets and sets the thickness of a segment.
        /// </summary>
        public int Thickness
        {
            get { return this.thickness; }
            set { this.thickness = value; }
        }

        public ArrayList Coordinate
        {
            get { return this.coordinate; }
        }

        public int SegmentNo
        {
            get { return this.no; }
            set { this.no = value; }
        }

        /// <summary>
        /// Gets and sets the chainage at end of segment in a tunnel.
        /// </summary>
        public int ToChainage
        {
            get { return this.toChainage; }
            // The limits only widen. Setting a smaller value later never shrinks them.
            set
            {
                toChainage = value;
                if (toChainage > this.maxChainage)
                {
                    this.maxChainage = toChainage;
                }
                if (toChainage < this.minChainage)
                {
                    this.minChainage = toChainage;
                }
            }
        }

        /// <summary>
        /// Gets and sets the chainage at start of segment.
        /// </summary>
        public int FromChainage
        {
            get { return this.fromChainage; }
            // Only the minimum is updated here, so a start chainage above the current maximum does
            // not raise MaxChainage.
            set
            {
                fromChainage = value;
                if (fromChainage < this.minChainage)
                {
                    this.minChainage = fromChainage;
                }
            }
        }

        /// <summary>
        /// Gets the maximum chainage for this segment.
        /// </summary>
        public int MaxChainage
        {
            get { return maxChainage; }
        }

        /// <summary>
        /// Gets the minimum chainage for this segment.
        /// </summary>
        public int MinChainage
        {
            get { return minChainage; }
        }

        /// <summary>
        /// Updates maxChainage and minChainage with the given chainage value.
        /// </summary>
        public double SetMaxMinChainage
        {
            set
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to even: 2.5
                // becomes 2 and 3.5 becomes 4. Values outside the int range throw
                // OverflowException.
                int max = Convert.ToInt32(value);
                if (this.maxChainage < max)
                {
                    this.maxChainage = max;
                }
                if (this.minChainage > max)
                {
                    this.minChainage = max;
                }
            }

        }//End of: SetMaxMinChainage
    }
}
