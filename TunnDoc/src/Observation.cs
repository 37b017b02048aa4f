namespace TunnDoc
{
    /// <summary>
    /// Unit of the TunnelList that creates a linked list between all the observations.
    /// </summary>
    public class Observation: Position
    {
        protected Drawing drawing;
        private double startXCoordinate;
        private double endXCoordinate;
        private double startYCoordinate;
        private double endYCoordinate;
        private string position;
        public Observation nextObservation;

        /// <summary>
        /// Constructor
        /// </summary>
        public Observation(int rqd, double jn, double jr, double ja, double jw, double srf, string employee,
            double startXCoordinate, double endXCoordinate, double startYCoordinate, double endYCoordinate, string position,
        int rqdvalg, int jnvalg, int jrvalg, int javalg, int jwvalg, int srfvalg, int jachoicevalg, int jwchoicevalg, int srfchoicevalg)
            : base(rqd, jn, jr, ja, jw, srf, employee, rqdvalg, jnvalg,jrvalg, javalg, jwvalg, srfvalg, jachoicevalg, jwchoicevalg, srfchoicevalg)
        {
            this.startXCoordinate = startXCoordinate;
            this.endXCoordinate = endXCoordinate;
            this.startYCoordinate = startYCoordinate;
            this.endYCoordinate = endYCoordinate;
            this.position = position;
            nextObservation = null;
            drawing = null;
        }

        /// <summary>
        /// SET and GET the x coordinate where the observation begins
        /// </summary>
        public double StartXCoordinate
        {
            get { return startXCoordinate; }
            set { startXCoordinate = value; }
        }

        /// <summary>
        /// SET and GET the x coordinate where the observation ends
        /// </summary>
        public double EndXCoordinate
        {
            get { return endXCoordinate; }
            set { endXCoordinate = value; }
        }

        /// <summary>
        /// SET and GET the y coordinate where the observation begins
        /// </summary>
        public double StartYCoordinate
        {
            get { return startYCoordinate; }
            set { startYCoordinate = value; }
        }

        /// <summary>
        /// SET and GET the y coordinate where the observation ends
        /// </summary>
        public double EndYCoordinate
        {
            get { return endYCoordinate; }
            set { endYCoordinate = value; }
        }

        /// <summary>
        /// SET and GET the position, left or right
        /// </summary>
        public string Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Checks if the observations overlap eachother.
        /// </summary>
        /// <param name="observation">observation object to check.</param>
        /// <returns>true if the c does overlap, false if not</returns>
        public bool equalsTo(Observation observation)
        {
            // Two observations count as equal when both their Y ranges and their X ranges
            // overlap; a shared range on only one axis is not enough to return true.
            if (yCoordinateOverlapping(observation) && xCoordinateOverlapping(observation)) return true;
            return false;
        }

        /// <summary>
        /// Checks whether the this observation overlap with the parameter observation in such hand that the observation start or end in-between eachother.
        /// </summary>
        /// <param name="observation">observation object to check.</param>
        /// <returns>true if the y coordinates does overlap, false if not</returns>
        public bool yCoordinateOverlapping(Observation observation)
        {
            // Containment uses inclusive bounds, so identical ranges overlap. Example: this 10..20
            // and the other 10..20 gives true.
            if (startYCoordinate <= observation.startYCoordinate && endYCoordinate >= observation.endYCoordinate) return true;
            //if the other observation is superiour to this observation
            if (observation.startYCoordinate < startYCoordinate && observation.endYCoordinate > startYCoordinate) return true;
            //if the other observation is inferiour to this observation
            if (observation.startYCoordinate < endYCoordinate && observation.endYCoordinate > endYCoordinate) return true;
            return false;
        }

        /// <summary>
        /// Checks whether the this observation overlap with the parameter observation in such hand that the observation start or end in-between eachother.
        /// </summary>
        /// <param name="observation">observation object to check.</param>
        /// <returns>true if the x coordinates does overlap, false if not</returns>
        public bool xCoordinateOverlapping(Observation observation)
        {
            // The same rule as on the Y axis. Containment is inclusive and the edge crossings are
            // strict, so 0..5 and 5..8 do not overlap on X.
            if (startXCoordinate <= observation.startXCoordinate && endXCoordinate >= observation.endXCoordinate) return true;
            //if the other observation is superiour to this observation
            if (observation.startXCoordinate < startXCoordinate && observation.endXCoordinate > startXCoordinate) return true;
            //if the other observation is inferiour to this observation
            if (observation.startXCoordinate < endXCoordinate && observation.endXCoordinate > endXCoordinate) return true;
            return false;
        }

        /// <summary>
        /// creates a string that contains the information from this observation object with the following values: startXCoordinate, endXCoordinate,
        /// startYCoordinate, endYCoordinate, 
        /// Position, employee, Rqd, Jn, Jr, Ja, Jw, Srf, Q. Also gives optional values if present. 
        /// </summary>
        /// <returns>string for the GUI lists</returns>
        public string toString()
        {
            // The Q value goes through qValueDecimals so that the list shows it in the base
            // class's decimal format, not as a raw double.
            string qvalue = qValueDecimals(q);
            string returnstring = "From: " + startXCoordinate + "\tTo: " + endXCoordinate +
                "\r\nStart Y Coordinate: " + startYCoordinate + "\r\nEnd Y Coordinate: " + endYCoordinate +
                ";\r\nPosition: " + position + ";\r\nEmployee: " + employee + ";\r\nRqd: " + rqd +
                ";\tJn: " + jn + ";\tJr: " + jr + ";\r\nJa: " + ja + ";\tSrf: " + srf + ";\tJw: " + jw +
                ";\r\nQ Value: " + qvalue + ";";
            // Each optional field is appended only when it is not an empty string. A null field is
            // not equal to "", so it is still appended as an empty value.
            if (description != "")
            {
                returnstring = returnstring + "\r\nDescription:" + description;
            }
            if (rockType != "")
            {
                returnstring = returnstring + "\r\nRock type: " + rockType;
            }
            if (rockStructure != "")
            {
                returnstring = returnstring + "\r\nRock structure: " + rockStructure;
            }
            if (notes != "")
            {
                returnstring = returnstring + "\r\nNotes: " + notes;
            }
            if (rockColor != "")
            {
                returnstring = returnstring + "\r\nRock color: " + rockColor;
            }
            if (grainSize != "")
            {
                returnstring = returnstring + "\r\nRock grain size: " + grainSize;
            }
            if (strength != "")
            {
                returnstring = returnstring + "\r\nRock strength:" + strength;
            }
            if (weatheringDegree != "")
            {
                returnstring = returnstring + "\r\nWeathering degree: " + weatheringDegree;
            }
            // The trailing blank line separates this entry from the next one when several entries
            // are concatenated into one GUI list.
            returnstring = returnstring + "\r\n\r\n";
            return returnstring;
        }

        /// <summary>
        /// SET and GET the drawing of this observation
        /// </summary>
        public Drawing Drawing
        {
            get { return drawing; }
            set { this.drawing = value; }
        }
    }
}
