using System;

namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Stores a collection of bolting elements
    /// </summary>
    public class BoltList
    {
        /// <summary>
        /// Reference to the first element on the list
        /// </summary>
        public Bolt firstBolt;

        /// <summary>
        /// Reference to the last element on the list
        /// </summary>
        private Bolt lastBolt;

        /// <summary>
        /// Number of elements on the list
        /// </summary>
        private int amount;

        /// <summary>
        /// Constructor, initializez the lists
        /// </summary>
        public BoltList()
        {
            firstBolt = null;
            lastBolt = null;
            amount = 0;
        }

        /// <summary>
        /// Get the amount of bolting elements on the list
        /// </summary>
        public int Amount
        {
            get { return amount; }
        }

        /// <summary>
        /// Add a new bolting element to the list
        /// </summary>
        /// <param name="bolt">The element to add</param>
        /// <returns>The element found with a same key name, or the added element if no element with the same name were found.</returns>
        public Bolt InsertBolt(Bolt bolt)
        {            
            // A bolt with a duplicate name is not added. The caller gets back the existing
            // instance, so comparing the result with the argument tells whether the bolt was
            // inserted.
            Bolt found = null;       
            if (firstBolt == null)
            {
                firstBolt = bolt;
                lastBolt = bolt;
                amount++;
                return bolt;                
            }
            found = this.FindBolt(bolt);
            if (found != null)
                return found;
            lastBolt.AddBolt(bolt);
            lastBolt = bolt;
            amount++;
            return bolt;
        }

        /// <summary>
        /// Remove a bolting element from the list
        /// </summary>
        /// <param name="name">The name of the element to remove</param>
        /// <returns>True if the element was removed and false if no element with the given name were found</returns>
        public bool RemoveBolt(string name)
        {
            Bolt bolt = firstBolt;
            Bolt previousBolt = firstBolt;
            if (bolt == null)
                return false;
            // When the head is removed, first moves to the second element and lastBolt is cleared
            // only when the list held one element.
            if (bolt.Name.ToLower().Equals(name.ToLower()))
            {
                if (amount == 1)
                {
                    firstBolt = null;
                    lastBolt = null;
                }
                else                
                    firstBolt = bolt.GetNextBolt;
                bolt.SetNextBolt = null;
                amount--;
                return true;
            }
            // The first pass looks at the head again. It cannot match there, because a head match
            // has already returned.
            do
            {
                if (bolt.Name.ToLower().Equals(name.ToLower()))
                {
                    // When the removed bolt is the tail, lastBolt moves back so that later inserts
                    // attach to a bolt that is still on the list.
                    previousBolt.SetNextBolt = bolt.GetNextBolt;
                    if (bolt == lastBolt)
                        lastBolt = previousBolt;
                    amount--;
                    bolt.SetNextBolt = null;
                    bolt = null;
                    return true;
                }
                previousBolt = bolt;
                bolt = bolt.GetNextBolt;          
            }
            while (bolt != null);
            return false;
        }

        /// <summary>
        /// Finds a bolting element based on a given reference.
        /// </summary>
        /// <param name="bolt">The reference to the bolting element to check for</param>
        /// <returns>The reference to the object with same name as the incomming object. Returns null if none were found.</returns>
        private Bolt FindBolt(Bolt bolt)
        {
            for (Bolt tempbolt = firstBolt; tempbolt != null; tempbolt = tempbolt.GetNextBolt)
            {                
                if (tempbolt.Name.ToLower().Equals(bolt.Name.ToLower()))
                    return tempbolt;
            }
            return null;
        }

        public Bolt FindBolt(string name)
        {
            for (Bolt tempbolt = firstBolt; tempbolt != null; tempbolt = tempbolt.GetNextBolt)
            {
                // A null name throws on ToLower. Names are assumed to be non-null for every bolt
                // on the list.
                if (tempbolt.Name.ToLower().Equals(name.ToLower()))
                    return tempbolt;
            }
            return null;
        }
    }
}
