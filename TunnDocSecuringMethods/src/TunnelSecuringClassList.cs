namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Stores a tunnel securing class list
    /// </summary>
    public class TunnelSecuringClassList
    {
        /// <summary>
        /// The count is named ant and covers the elements linked from first to last.
        /// </summary>
        private TunnelSecuringClass first;
        private TunnelSecuringClass last;
        private int ant;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TunnelSecuringClassList()
        {
            first = null;
            last = null;
            ant = 0;
        }

        /// <summary>
        /// Method to make the list considered empty
        /// </summary>
        public void Clear()
        {
            // This only drops the references. The elements keep their links to one another and can
            // still be walked from outside.
            first = null;
            last = null;
            ant = 0;
        }

        /// <summary>
        /// Allows you to get a reference to the first element in the list.
        /// </summary>
        public TunnelSecuringClass First
        {
            get{return first;}
        }

        /// <summary>
        /// Allows you to get a reference to the last element in the list.
        /// </summary>
        public TunnelSecuringClass Last
        {
            get{return last;}
        }

        /// <summary>
        /// Adds a new object to the end of the list
        /// </summary>
        /// <param name="tunnelSecuringClass">>The tunnel securing class to add</param>
        /// <returns>True if the object was succcessfully added, false if an element with same chainages were found</returns>
        public bool AddTunnelSecuringClass(TunnelSecuringClass tunnelSecuringClass)
        {
            if (first == null)
            {
                first = tunnelSecuringClass;
                last = tunnelSecuringClass;
                ant++;
            }
            else
            {
                // Only an exact match on both chainages is rejected. Ranges that partly overlap
                // are still appended, and the list is not sorted.
                if (FindTunnelSecuringClass(tunnelSecuringClass.FromChainage, tunnelSecuringClass.ToChainage) != null)
                    return false;
                tunnelSecuringClass.Previous = last;
                last.Next = tunnelSecuringClass;
                last = last.Next;
                ant++;
            }
            return true;
        }

        /// <summary>
        /// Inserts an element on the locations specified in the element. Might overwrite/reduce object that are already in the list is the incomming element has lower Qmax value.
        /// </summary>
        /// <param name="tunnelSecuringClass">The element to insert</param>
        /// <returns>True is successfull, false on failure</returns>
        public bool InsertTunnelSecuringClass(TunnelSecuringClass tunnelSecuringClass)
        {            
            TunnelSecuringClass tempSecur = null;

            if (first == null)
            {
                first = tunnelSecuringClass;
                last = tunnelSecuringClass;
                ant++;
            }                
            else
            {
                //Check first if an element has the same span as tunnelSecuringClass
                tempSecur = FindTunnelSecuringClass(tunnelSecuringClass.FromChainage, tunnelSecuringClass.ToChainage);
                if (tempSecur != null)
                {
                    //If tunnelSecuringClass has lower Q then replace tempSecur with tunnelSecuringClass
                    if (tempSecur.Qmax > tunnelSecuringClass.Qmax)
                    {
                        tunnelSecuringClass.Previous = tempSecur.Previous;
                        tunnelSecuringClass.Next = tempSecur.Next;
                        if (tempSecur.Previous == null)
                            first = tunnelSecuringClass;
                        else
                            tempSecur.Previous.Next = tunnelSecuringClass;
                        if (tempSecur.Next == null)
                            last = tunnelSecuringClass;
                        else
                            tempSecur.Next.Previous = tunnelSecuringClass;
                        tempSecur = null;
                    }
                    //else do not do anything
                    return true;
                }
                //Check if an element has part of the same or in the interval of the general chainages specified in tunnelSecuringClass (geometric intersection)
                TunnelSecuringClassList geometricIntersection = FindIntersectingSecuringClass(tunnelSecuringClass.FromChainage, tunnelSecuringClass.ToChainage);
                // When the list is not empty but the new span touches no element, the new element
                // is not added and false is returned.
                if (geometricIntersection == null)
                    return false; //if no intersection was found this method failed to do anything anyways. Might as well abort the adding to the list
                //Pick the first of the intersecting elements to use for comparisons
                tempSecur = geometricIntersection.First;
                // Only a single intersecting element is resolved. When two or more are found,
                // nothing changes and the method still returns true.
                if (geometricIntersection.ant == 1)
                {
                    #region Only one element found                    
                    //if the Xfrom equals the found element's fromXChainage then they have the from chainage in common					
                    if (tempSecur.FromChainage == tunnelSecuringClass.FromChainage)
                    {
                        // When the spans share a start, the old element is shortened to begin
                        // where the new one ends. For old 0 to 50 and new 0 to 20, the old element
                        // becomes 20 to 50.
                        tempSecur.FromChainage = tunnelSecuringClass.ToChainage; //Change the old element's from chainage value
                        tunnelSecuringClass.Previous = tempSecur.Previous; //Change the new elements previous reference to the old elements previous
                        if (tunnelSecuringClass.Previous == null)
                            first = tunnelSecuringClass;
                        else
                            tunnelSecuringClass.Previous.Next = tunnelSecuringClass; //Change the new element becomes the previous Next reference
                        tempSecur.Previous = tunnelSecuringClass; //Change the old element's previous reference to the new element
                        tunnelSecuringClass.Next = tempSecur; //Change the new element point at the old element						
                        // The new element inherits the Q value of the element it cuts into.
                        tunnelSecuringClass.Q = tempSecur.Q;
                        ant++;
                    }
                    //Check if we only overlap at the end where we have a equal chainage
                    else if (tempSecur.ToChainage == tunnelSecuringClass.ToChainage)
                    {
                        // When the spans share an end, the old element is shortened to end where
                        // the new one starts. For old 0 to 50 and new 30 to 50, the old element
                        // becomes 0 to 30.
                        tempSecur.ToChainage = tunnelSecuringClass.FromChainage; //Change the old elements to chainage to our from chainage
                        tunnelSecuringClass.Next = tempSecur.Next;
                        if (tunnelSecuringClass.Next != null)
                            tunnelSecuringClass.Next.Previous = tunnelSecuringClass;
                        tunnelSecuringClass.Previous = tempSecur;
                        tempSecur.Next = tunnelSecuringClass;
                        tunnelSecuringClass.Q = tempSecur.Q;
                        ant++;
                    }
                    else if (tempSecur.FromChainage < tunnelSecuringClass.FromChainage && tunnelSecuringClass.ToChainage < tempSecur.ToChainage)
                    {
                        // When the new span lies inside an old one, the old element is split
                        // around it. Old 0 to 50 with new 20 to 30 gives 0 to 20, then the new 20
                        // to 30, then a copy for 30 to 50.
                        TunnelSecuringClass newElement = new TunnelSecuringClass();
                        newElement.Copy(tempSecur);
                        //We are in an element.
                        if (last.FromChainage == newElement.FromChainage && last.ToChainage == newElement.ToChainage)
                            last = newElement;
                        newElement.FromChainage = tunnelSecuringClass.ToChainage;
                        newElement.ToChainage = tempSecur.ToChainage;
                        newElement.Previous = tunnelSecuringClass;
                        // The copy took over Next from tempSecur, so the following element has to
                        // point back at the copy.
                        if (newElement.Next != null)
                            newElement.Next.Previous = newElement;
                        tunnelSecuringClass.Next = newElement;

                        tempSecur.ToChainage = tunnelSecuringClass.FromChainage;
                        tempSecur.Next = tunnelSecuringClass;
                        tunnelSecuringClass.Previous = tempSecur;
                        tunnelSecuringClass.Q = tempSecur.Q;
                        ant += 2;
                    }
                    #endregion
                }
            }                        
            return true;
        }               
        
        /// <summary>
        /// Finds securing classes that has intersecting chanages with the given search elements
        /// </summary>
        /// <param name="fromChainage">starting point of the search interval</param>
        /// <param name="toChainage">ending point of the search interval</param>
        /// <returns>A list of intersecting securing classes. Null if none was found.</returns>
        private TunnelSecuringClassList FindIntersectingSecuringClass(double fromChainage, double toChainage)
        {
            bool found = false;
            TunnelSecuringClassList intersectingList = new TunnelSecuringClassList();
            TunnelSecuringClass temp = First;
            while (temp != null)
            {
                // Only the first matching element is taken, because found blocks every later
                // match. The result therefore holds at most one element.
                if (toChainage > temp.FromChainage && toChainage <= temp.ToChainage && !found)
                {
                    // Inserting into a fresh list stores this same instance as its first element
                    // without relinking it, so temp keeps its place in this list.
                    intersectingList.InsertTunnelSecuringClass(temp);
                    found = true;
                }
                else if (fromChainage < temp.ToChainage && fromChainage >= temp.FromChainage && !found)
                {
                    intersectingList.InsertTunnelSecuringClass(temp);
                    found = true;
                }
                else if (temp.FromChainage >= fromChainage && temp.ToChainage <= toChainage && !found)
                {
                    intersectingList.InsertTunnelSecuringClass(temp);
                    found = true;
                }
                temp = temp.Next;
                // The walk stops early once an element starts past the end of the search, which
                // assumes the list is ordered by chainage.
                if (temp != null)
                    if (temp.FromChainage > toChainage)
                        temp = null;
            }
            if (found)
                return intersectingList;            
            return null;
        }

        /// <summary>
        /// Removes an object that is in the list.
        /// </summary>
        /// <param name="removeTunnelSecuringClass">The object to remove.</param>
        /// <returns>True if the object is removed, false if it fails</returns>
        public bool RemoveSecuringClass(TunnelSecuringClass removeTunnelSecuringClass)
        {            
            // The element is assumed to belong to this list. It is not checked, and ant is
            // decremented anyway.
            TunnelSecuringClass previous = removeTunnelSecuringClass.Previous;
            TunnelSecuringClass next = removeTunnelSecuringClass.Next;
            if (previous != null)
                previous.Next = next;
            else
                first = next;
            if (next != null)
            {
                next.Previous = previous;
                // The next element is stretched back to close the gap: to the end of the previous
                // element, or to the removed element's start when it was first.
                next.FromChainage = previous != null ? previous.ToChainage : removeTunnelSecuringClass.FromChainage;
            }
            else
                last = previous;
            ant--;
            return true;
        }

        /// <summary>
        /// Finds an object that is in the list
        /// </summary>
        /// <param name="fromChainage">The from chainage of the object to search for</param>
        /// <param name="toChainage">The to chainage of the object to search for</param>
        /// <returns>The reference of the element found, null if none were found</returns>
        public TunnelSecuringClass FindTunnelSecuringClass(double fromChainage, double toChainage)
        { 
            for (TunnelSecuringClass temp = first; temp != null; temp = temp.Next)
            {
                // This matches exact double equality, so the chainages must be stored bit for bit
                // equal to match.
                if (temp.FromChainage == fromChainage && temp.ToChainage == toChainage)
                    return temp;
            }
            return null;
        }

        /// <summary>
        /// Finds an object that encapcules, at least covers, the chainage of the object to search for
        /// </summary>
        /// <param name="fromChainage">The from chainage of the object to search for</param>
        /// <param name="toChainage">The to chainage of the object to search for</param>
        /// <returns>The reference of the element found, null if none were found</returns>
        public TunnelSecuringClass FindEnvelopingTunnelSecuringClass(double fromChainage, double toChainage)
        { 
            for (TunnelSecuringClass temp = first; temp != null; temp = temp.Next)
            {
                // The first element that encloses the span is returned, with both ends included.
                if (temp.FromChainage <= fromChainage && temp.ToChainage >= toChainage)
                    return temp;
            }
            return null;
        }

        /// <summary>
        /// Gets the number of securing classes on the list
        /// </summary>
        public int Amount
        {
            get { return this.ant; }
        }
    }
}
