using System;
using System.Collections.Generic;
using System.Collections;

namespace TunnDoc
{
    /// <summary>
    /// Unit of the ChainageList that creates a linked list between all the chainages.
    /// </summary>
    public class Chainage: Position
    {
        private ArrayList strikes;
        private string comment;
        private int fromChainage;
        private int toChainage;
        public Chainage nextChainage;
        public Observation firstObservation;
        private int observationAmount;
        private bool descending;

        /// <summary>
        /// Constructor
        /// </summary>
        public Chainage(int rqd, double jn, double jr, double ja, double jw, double srf, string employee,
            int fromChainage, int toChainage, bool desc, 
        int rqdvalg, int jnvalg, int jrvalg, int javalg, int jwvalg, int srfvalg, int jachoicevalg, int jwchoicevalg, int srfchoicevalg)
            : base(rqd, jn, jr, ja, jw, srf, employee, rqdvalg, jnvalg,jrvalg, javalg, jwvalg, srfvalg, jachoicevalg, jwchoicevalg, srfchoicevalg)
        {
            this.fromChainage = fromChainage;
            this.toChainage = toChainage;
            nextChainage = null;
            observationAmount = 0;
            descending = desc;
            strikes = new ArrayList();
            comment = "";
        }

        /// <summary>
        /// Set and Get the "to" chainage of this chainage object.
        /// </summary>
        public int ToChainage
        {
            get { return toChainage; }
            set { toChainage = value; }
        }

        /// <summary>
        /// Set and Get the "from" chainage of this chainage object.
        /// </summary>
        public int FromChainage
        {
            get { return fromChainage; }
            set { fromChainage = value; }
        }

        /// <summary>
        /// Function to if the tunnel increases in a descending or ascending order.
        /// </summary>
        public bool isDescending
        {
            get { return descending; }
        }

        /// <summary>
        /// creates a string that contains the information from this chainage object with the following values: fromchainage, tochainage, employee, 
        /// Rqd, Jn, Jr, Ja, Jw, Srf, Q. Also gives optional values if present. 
        /// </summary>
        /// <returns>string for the GUI lists</returns>
        public string toString()
        {
            string qvalue = qValueDecimals(q);
            string returnstring = "Chainage:\r\n" + "From: " + fromChainage + "\tTo: " + toChainage + "\r\nEmployee: " + employee +
                ";\r\nRqd: " + rqd + ";\tJn: " + jn + ";\tJr: " + jr + ";\r\nJa: " + ja + ";\tSrf: " + srf +
                ";\tJw: " + jw + ";\r\nQ Value: " + qvalue + ";";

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
            returnstring = returnstring + "\r\n\r\n";
            return returnstring;
        }

        /// <summary>
        /// Command to insert a observation into itself.
        /// </summary>
        /// <param name="observation">Observation object to insert into itself</param>
        /// <returns>string with the end x coordinate of the overlapping observation if an observation already exist in the same
        /// rage as the parameter observation</returns>
        public string insertObservation(Observation observation)
        {
            if (firstObservation == null)
            {
                firstObservation = observation;
                observationAmount++;
                return "";
            }
            string ans = findObservation(observation);
            if (ans != "")
            {
                // A non-empty text means an overlap was found and the observation was not
                // inserted. An empty string means success.
                return ans;
            }
            // The list is kept sorted by ascending EndXCoordinate. A new observation with the same
            // end as an existing one goes after it.
            if (firstObservation.EndXCoordinate > observation.EndXCoordinate)
            {
                observation.nextObservation = firstObservation;
                firstObservation = observation;
            }
            else
            {
                Observation current = firstObservation;
                while (current.nextObservation != null && current.nextObservation.EndXCoordinate < observation.EndXCoordinate)
                {
                    current = current.nextObservation;
                }
                observation.nextObservation = current.nextObservation;
                current.nextObservation = observation;
            }
            observationAmount++;
            return "";
        }



        /// <summary>
        /// A copy of this chainage that links to no next chainage, so it can stand in another list.
        /// </summary>
        public Chainage UnlinkedCopy()
        {
            Chainage copy = (Chainage)MemberwiseClone();
            copy.nextChainage = null;
            return copy;
        }

        /// <summary>
        /// Checks if the chainages overlap eachother.
        /// </summary>
        /// <param name="chainage">chainage object to check.</param>
        /// <returns>true if the chainages does overlap, false if not</returns>
        public bool equalsTo(Chainage chainage)
        {
            // The same overlap rule as in Observation: containment is inclusive, and ranges that
            // only touch at an end, such as 0..10 and 10..20, do not overlap.
            if (fromChainage <= chainage.FromChainage && toChainage >= chainage.ToChainage) return true;
            if (chainage.FromChainage < fromChainage && chainage.ToChainage > fromChainage) return true;
            if (chainage.FromChainage < toChainage && chainage.ToChainage > toChainage) return true;
            return false;
        }

        /// <summary>
        /// Command to find an observation in this chainage, on the same position, whose range overlaps the given observation
        /// </summary>
        /// <param name="observation">observation object to compare to</param>
        /// <returns>string with the end x coordinate of an overlap if any was found</returns>
        public string findObservation(Observation observation)
        {
            Observation current = firstObservation;
            while (current != null)
            {
                // An observation is rejected only when it overlaps on X and Y and also has the same
                // Position (side). Overlaps on the other side are allowed.
                if (current.equalsTo(observation))
                {
                    if (current.Position.Equals(observation.Position))
                    {
                        return "Some observation limits er registered in Observation" + current.EndXCoordinate;
                    }
                }
                current = current.nextObservation;
            }
            return "";
        }

        /// <summary>
        /// Command to delete a observation in the observation list in this chainage.
        /// </summary>
        /// <param name="observation">Observation to delete</param>
        public void deleteObservation(Observation observation)
        {
            // The observation must be in this list. Otherwise the loop below dereferences null
            // once it reaches the end.
            if (firstObservation == observation)
            {
                firstObservation = firstObservation.nextObservation;
            }
            else
            {
                Observation current = firstObservation;
                while (current.nextObservation != observation)
                {
                    current = current.nextObservation;
                }
                current.nextObservation = observation.nextObservation;
            }
            observationAmount -= 1;
        }

        /// <summary>
        /// Command to find a observation in the observation lsit that matches the three parameters
        /// </summary>
        /// <param name="endXCoordinate">end x coordinate of the observation</param>
        /// <param name="endYCoordinate">end y coordinate of the observation</param>
        /// <param name="position">position of the observation</param>
        /// <returns>the observation object that was found null if not</returns>
        public Observation findObservation(double endXCoordinate, double endYCoordinate, string position)
        {
            Observation current = firstObservation;
            while (current != null)
            {
                // The match uses exact double equality, so the coordinates must be the same values
                // that were stored, not recomputed ones.
                if (current.EndXCoordinate == endXCoordinate && current.Position.Equals(position) && current.EndYCoordinate == endYCoordinate)
                {
                    return current;
                }
                current = current.nextObservation;
            }
            return null;
        }

        /// <summary>
        /// SET and GET a comment to the chainage
        /// </summary>
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// Function that GET all the Strikes 
        /// </summary>
        public ArrayList Strikes
        {
            get
            {
                return strikes;
            }
        }

        /// <summary>
        /// Function that calculates which strike is nearest to point
        /// </summary>
        public StrikeDip FindNearestStrike(double X, double Y)
        {
            StrikeDip tmpStrike;
            double xDiff, yDiff;
            double ch, wp;
            // 999999 works as the initial minimum, so a strike farther away than this from the
            // point is never chosen.
            double minDiff = 999999;
            double tmpDist;
            // theOne is a 1-based position, so 0 means no strike was found and the method returns
            // null.
            long theOne = 0, tmp = 0;

            IEnumerator enu = Strikes.GetEnumerator();
            enu.Reset();
            while (enu.MoveNext())
            {
                tmpStrike = ((StrikeDip)enu.Current);
                tmp++;
                wp = tmpStrike.WidthPosition;
                ch = tmpStrike.Chainage;
                xDiff = X - wp;
                yDiff = Y - ch;
                tmpDist = Math.Sqrt(Math.Pow(xDiff, 2) + Math.Pow(yDiff, 2));
                // With a strict less-than, the first of several equally near strikes wins.
                if (tmpDist < minDiff)
                {
                    minDiff = tmpDist;
                    theOne = tmp;
                }
            }
            if (theOne > 0)
            {
                // The enumerator is reset and advanced theOne times, which leaves Current on the
                // chosen strike.
                enu.Reset();
                for (int i = 0; i < theOne; i++)
                {
                    enu.MoveNext();
                }
                return (StrikeDip)enu.Current;
            }
            return null;
        }
    }
}
