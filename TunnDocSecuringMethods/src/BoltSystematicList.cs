namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Stores a collection of systematic bolting elements
    /// </summary>
    public class BoltSystematicList
    {
        /// <summary>
        /// These fields are public, so outside code can change them without amount being kept in
        /// step.
        /// </summary>
        public BoltSystematic first;
        public BoltSystematic last;
        private int amount;

        /// <summary>
        /// Constructor, initializez the list
        /// </summary>
        public BoltSystematicList()
        {
            first = null;
            last = null;
            amount = 0;
        }

        /// <summary>
        /// Get the amount of systematic bolting elements on the list
        /// </summary>
        public int Amount
        {
            get { return amount; }
        }

        /// <summary>
        /// Add a new systematic bolting element to the list
        /// </summary>
        /// <param name="systematicBolting">The element to add</param>
        /// <returns>The element found to make an intersection. Returns null if no intersection were found.</returns>
        public BoltSystematic InsertSystematicBolting(BoltSystematic systematicBolting)
        {
            // When the element overlaps one already on the list it is not added, and the
            // overlapping element is returned so the caller can resolve the clash.
            BoltSystematic intersection = null;
            if (first == null)
            {
                first = systematicBolting;
                last = systematicBolting;
                amount++;
                return null;                                
            }
            // The first element is taken without any check; every later element is checked against
            // all elements already on the list.
            intersection = FindIntersectingSystematicBolting(systematicBolting.FromChainage, systematicBolting.ToChainage);
            if (intersection != null)
                return intersection;                
            last.Add(systematicBolting);
            last = systematicBolting;
            amount++;
            return null;
        }

        /// <summary>
        /// Finds a systematic bolting element at a specific chainge
        /// </summary>
        /// <param name="chainage">The chainage to search at</param>
        /// <returns>The reference to the object that has intersecting area. Returns null if none were found.</returns>
        public BoltSystematic FindIntersectingSystematicBolting(double chainage)
        {
            // With both ends equal, this matches an element whose range contains the chainage,
            // counting the start and leaving out the end.
            return FindIntersectingSystematicBolting(chainage, chainage);
        }        

        /// <summary>
        /// Finds a systematic bolting element between two chainages
        /// </summary>
        /// <param name="fromChainage">Starting location of the search</param>
        /// <param name="toChainage">Ending location of the search</param>
        /// <returns>The reference to the object that has intersecting area. Returns null if none were found.</returns>
        private BoltSystematic FindIntersectingSystematicBolting(double fromChainage, double toChainage)
        {
            // Once set, temp stays true, so the first element that matches is the one returned.
            bool temp = false;
            for (BoltSystematic b = first; b != null; b = b.Next)
            {
                // Ranges are treated as half-open, start included and end excluded. An element for
                // 10 to 20 therefore does not clash with a new one for 20 to 30.
                if (fromChainage >= b.FromChainage && fromChainage < b.ToChainage)
                    temp = true;
                // A search range that overlaps an element anywhere, including one that fully
                // encloses it, is caught by this test.
                if (toChainage > b.FromChainage && fromChainage < b.ToChainage)
                    temp = true;
                if (temp)
                    return b;
            }
            return null;
        }

        /// <summary>
        /// Finds a systematic bolting element between two chainages
        /// </summary>
        /// <param name="fromChainage">Starting location of the search</param>
        /// <param name="toChainage">Ending location of the search</param>
        /// <param name="bottomleft">y-value of the bottom left corner of the area that should be returned</param>
        /// <param name="topleft">y-value of the top left corner of the area that should be returned</param>
        /// <param name="bottomright">y-value of the bottom right corner of the area that should be returned</param>
        /// <param name="topright">y-value of the top right corner of the area that should be returned</param>
        /// <returns>2 dimensional vector containing corner points of any intersecting systematic bolting element with the given area.
        /// Dimensions are [4 points,2 coordinates], of which the resulting is the intersecting area that the given area does not have/cover</returns>
        public double[,] FindIntersectingSystematicBolting(double fromChainage, double toChainage, double bottomleft, double topleft, double bottomright, double topright)
        {
            // An unused row stays at -999 and serves as a sentinel. When no element matches, all
            // eight entries stay at 0.
            double[,] area = new double[4, 2];
            bool temp = false;
            BoltSystematic currentElement = first;
            while (currentElement != null)
            {
                // This is the case where the element's chainage span encloses the search span.
                // Corner 2 gives the element's end chainage and corner 3 gives its right offset.
                if (currentElement.BottomLeftCorner[0] <= fromChainage && currentElement.TopLeftCorner[0] >= toChainage)
                {
                    if (currentElement.TopLeftCorner[1] <= topleft && currentElement.TopRightCorner[1] >= topright)
                    {
                        //The systematic bolt element covers the entire area, returns an error.
                        temp = true;
                        // When the whole of the given area is already covered, every point is set
                        // to -999 and the search stops.
                        area[0, 0] = -999; area[0, 1] = -999;
                        area[1, 0] = -999; area[1, 1] = -999;
                        area[2, 0] = -999; area[2, 1] = -999;
                        area[3, 0] = -999; area[3, 1] = -999;
                    }
                }
                else if (currentElement.BottomLeftCorner[0] >= fromChainage && currentElement.TopLeftCorner[0] <= toChainage)
                {
                    if (currentElement.TopLeftCorner[1] >= topleft && currentElement.TopRightCorner[1] <= topright)
                    {                        
                        temp = true;
                        area[0, 0] = -999; area[0, 1] = -999;
                        area[1, 0] = -999; area[1, 1] = -999;
                        area[2, 0] = -999; area[2, 1] = -999;
                        area[3, 0] = -999; area[3, 1] = -999;
                    }
                }
                else if (currentElement.BottomLeftCorner[0] < fromChainage)
                {
                    // This is the case where the element starts before the search span and ends
                    // inside it. Only the first point is filled, at the element's end chainage,
                    // and the search goes on, so a later element of the same kind overwrites it.
                    if (currentElement.TopLeftCorner[0] < toChainage && currentElement.TopLeftCorner[0] > fromChainage)
                    {
                        area[0, 0] = currentElement.TopLeftCorner[0]; area[0, 1] = bottomleft;
                        area[1, 0] = -999; area[1, 1] = -999;
                        area[2, 0] = -999; area[2, 1] = -999;
                        area[3, 0] = -999; area[3, 1] = -999;
                    }
                }
                currentElement = currentElement.Next;

                // This stops the walk after a full cover has been found, so later elements cannot
                // overwrite the -999 result.
                if (temp == true)
                    currentElement = null;                
            }
            return area;
        }
    }
}
