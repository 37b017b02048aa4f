using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace TunnDoc
{
    public class ChainageList
    {

        public Chainage firstChainage;
        private int chainageAmount;                //Number of chains involved in ChainageList.

        public ChainageList()
        {
            firstChainage = null;
            chainageAmount = 0;
        }

        public int ChainageAmount
        {
            get { return this.chainageAmount; }
            set { chainageAmount = value; }
        }

        /// <summary>
        /// Inserts a chainage in the chainageList and 
        /// thereby takes care of sorting the elements of 
        /// the chainageList so that the chainageList is
        /// sorted in rising order of to-chainage.
        /// </summary>
        /// <returns>Returns an empty string if the insertion was made</returns>
        /// <remarks>Returns a message naming the chainage it
        /// overlaps if the chainage is already in the
        /// chainagelist </remarks>
        public string InsertChainage(Chainage chainage)
        {
            string chainageObstructs;

            // The first chainage starts the list.
            if (this.firstChainage == null)
            {
                this.firstChainage = chainage;
            }

                // If we DO have a Chainage, we need to ensure the new one does not overlap.
            else
            {
                chainageObstructs = this.findChainage(chainage);
                
                if (chainageObstructs != "")
                {
                    return chainageObstructs;
                }
                if (firstChainage.ToChainage > chainage.ToChainage)
                {
                    chainage.nextChainage = firstChainage;
                    firstChainage = chainage;
                }
                else
                {
                    Chainage tempChainage = firstChainage;
                    // Find the chainage after which the new one is to be placed.
                    while (tempChainage.nextChainage != null && 
                            tempChainage.nextChainage.ToChainage < chainage.ToChainage)
                    {
                        tempChainage = tempChainage.nextChainage;
                    }
                    // Link the new Chainage in after tempChainage.
                    chainage.nextChainage = tempChainage.nextChainage;
                    tempChainage.nextChainage = chainage;
                }

            }
            // In both cases, we have added a single Chainage, so we can increment the amount of chainages.
            chainageAmount++;
            return "";
        }

        /// <summary>Checks if the chainage overlaps another chainage in the list</summary>
        /// <returns>
        /// Returns the chainage it
        /// overlaps in a string, returns an empty string
        /// if the chainage is ok.
        /// </returns>
        public string findChainage(Chainage chainage)
        {
            for (Chainage tempChainage = this.firstChainage; tempChainage != null; tempChainage = tempChainage.nextChainage)
            {
                if (tempChainage.equalsTo(chainage))
                {
                    return "Some chainage limits are registered in Chainage " +
                                tempChainage.ToChainage;
                }
            }
            // The chainage is good if no other chainage matched.
            return "";
        }

        /// <summary>
        /// Find the chainage whose to-chainage is toChainage
        /// </summary>
        /// <param name="toChainage">The to-chainage</param>
        /// <returns></returns>
        public Chainage findChainage(int toChainage)
        {
            for (Chainage tempChainage = this.firstChainage; tempChainage != null; tempChainage = tempChainage.nextChainage)
            {
                if (tempChainage.ToChainage == toChainage)
                {
                    return tempChainage;
                }
            }
            return null;
        }

        /// <summary>Find the chainage in the chainage list
        /// whose toChainage and fromChainage fits within given fromChainage and toChainage.
        /// </summary>
        /// <param name="fromChainage">The from-chainage</param>
        /// <param name="toChainage">The to-chainage</param>
        /// <returns></returns>
        public Chainage findChainage(int fromChainage, int toChainage)
        {
            for (Chainage tempChainage = this.firstChainage; tempChainage != null; tempChainage = tempChainage.nextChainage)
            {
                if (toChainage > tempChainage.FromChainage &&
                    toChainage <= tempChainage.ToChainage)
                {
                    return tempChainage;
                }

                if (fromChainage < tempChainage.ToChainage &&
                    fromChainage >= tempChainage.FromChainage)
                {
                    return tempChainage;
                }

                if (tempChainage.FromChainage >= fromChainage &&
                        tempChainage.ToChainage <= toChainage)
                {
                    return tempChainage;
                }
            }
            return null;
        }

        /// <summary>
        /// Same function as above but for double variables instead of ints
        /// </summary>
        public Chainage findChainage(double fromChainage, double toChainage)
        {
            for (Chainage tempChainage = this.firstChainage; tempChainage != null; tempChainage = tempChainage.nextChainage)
            {
                if (toChainage > tempChainage.FromChainage &&
                    toChainage <= tempChainage.ToChainage)
                {
                    return tempChainage;
                }

                if (fromChainage < tempChainage.ToChainage &&
                    fromChainage >= tempChainage.FromChainage)
                {
                    return tempChainage;
                }

                if (tempChainage.FromChainage >= fromChainage &&
                        tempChainage.ToChainage <= toChainage)
                {
                    return tempChainage;
                }
            }
            return null;
        }

        /// <summary>
        /// Find the chainage between given fromChainage and toChainage, but not equal
        /// to the given chainage.
        /// </summary>
        /// <param name="current">Chainage not to be tested</param>
        /// <param name="fromChainage">The from-chainage</param>
        /// <param name="toChainage">The to-chainage</param>
        /// <returns></returns>
        public Chainage findChainage(Chainage current, int fromChainage, int toChainage)
        {
            for (Chainage tempChainage = this.firstChainage; tempChainage != null; tempChainage = tempChainage.nextChainage)
            {
                // If there's a chain, other than the very one we're testing...
                if (tempChainage != current)
                {
                    // ...and it contains the to-chainage we're testing for...
                    if (toChainage > tempChainage.FromChainage &&
                        toChainage <= tempChainage.ToChainage)
                    {
                        // ...we return it; it overlaps the interval we're testing!
                        return tempChainage;
                    }

                    if (fromChainage < tempChainage.ToChainage &&
                        fromChainage >= tempChainage.FromChainage)
                    {
                        return tempChainage;
                    }

                    if (tempChainage.FromChainage >= fromChainage &&
                            tempChainage.ToChainage <= toChainage)
                    {
                        return tempChainage;
                    }
                }
            }
            return null;
        }

        /// <summary>Finds the chainages in the given chainage interval </summary>
        public ChainageList FindChainages(double fromChainage, double toChainage)
        {
            bool found = false;
            ChainageList chainageList = new ChainageList();
            Chainage tempChainage = firstChainage;
            while (tempChainage != null)
            {
                found = false;
                if (toChainage > tempChainage.FromChainage &&
                    toChainage <= tempChainage.ToChainage && !found)
                {
                    chainageList.InsertChainage(tempChainage.UnlinkedCopy());
                    found = true;
                }

                if (fromChainage < tempChainage.ToChainage &&
                    fromChainage >= tempChainage.FromChainage && !found)
                {
                    chainageList.InsertChainage(tempChainage.UnlinkedCopy());
                    found = true;
                }

                if (tempChainage.FromChainage >= fromChainage &&
                        tempChainage.ToChainage <= toChainage && !found)
                {
                    chainageList.InsertChainage(tempChainage.UnlinkedCopy());
                    found = true;
                }
                tempChainage = tempChainage.nextChainage;
                if (tempChainage != null && tempChainage.FromChainage > toChainage)
                {
                    tempChainage = null;
                }
            }
            return chainageList;
        }

        /// <summary>
        /// Find the two nearest chainages corresponding to given chainage
        /// and return these along with position of given chainage relative to
        /// the nearest chainages.
        /// </summary>
        /// <param name="chainage">The chainage to compare with</param>
        /// <returns>Chainages and position relative to chainage</returns>
        public int[] findNearestChainage(double chainage)
        {
            int[] nearest = new int[2];
            double testChainage1ToChainage, testChainage1FromChainage;
            double difference = 999999999999.0;
            int compareFromToChainage = 0, chainagePosition = 0;

            for (Chainage tempChainage = this.firstChainage; tempChainage != null; tempChainage = tempChainage.nextChainage)
            {
                testChainage1ToChainage = chainage - tempChainage.ToChainage;
                testChainage1FromChainage = chainage - tempChainage.FromChainage;

                if (Math.Abs(testChainage1ToChainage) < difference)
                {
                    difference = Math.Abs(testChainage1ToChainage);
                    compareFromToChainage = tempChainage.ToChainage;
                    chainagePosition = Math.Sign(testChainage1ToChainage);
                }

                if (Math.Abs(testChainage1FromChainage) < difference)
                {
                    difference = Math.Abs(testChainage1FromChainage);
                    compareFromToChainage = tempChainage.FromChainage;
                    chainagePosition = Math.Sign(testChainage1FromChainage);
                }
            }
            if (chainagePosition != 0)
            {
                nearest[0] = compareFromToChainage;
                nearest[1] = chainagePosition;
            }
            return nearest;
        }


        /// <summary>Finds the index of the chain and the chain itself for a given Chainage.
        /// 
        /// The purpose is to find the index of the the chain.
        /// The index of the chain is either appended to the chains on its right or left.
        /// In order to be able to update the labels with either the yScale on the left or right we need
        /// to be able to find the index of the chainage.
        /// The chainage index is relative to the list of chainages for the given tunnel and not to the list of all
        /// chainages. </summary>
        /// <param name="toChainage">
        /// The chainage compared with the from-chainage of each chain.
        /// </param>
        /// <returns>
        /// the index for the chain.
        /// </returns>
        public int findChainageIndex(int toChainage)
        {
            Chainage tempChainage = firstChainage;
            int i = 0;
            while (tempChainage != null)
            {
                if (toChainage == tempChainage.FromChainage)
                {
                    return i;
                }
                tempChainage = tempChainage.nextChainage;
                i++;
            }
            return i;

        }

        /// <summary>
        /// Deletes a specified chainage from the associated chainageList.
        /// </summary>
        /// <param name="chainage">
        /// specifies the chainage to be deleted 
        /// </param>
        /// <returns>void</returns>
        public void deleteChainage(Chainage chainage)
        {
            if (this.firstChainage == chainage)
            {
                this.firstChainage = this.firstChainage.nextChainage;
            }
            else
            {
                Chainage tempChainage = this.firstChainage;
                while (tempChainage.nextChainage != chainage)
                {
                    tempChainage = tempChainage.nextChainage;
                }
                tempChainage.nextChainage = chainage.nextChainage;
            }
            this.chainageAmount--;
        }


        public string[,] showChainages()
        {
            string[,] chainageStringList;
            chainageStringList = new string[chainageAmount, 14];
            Chainage tempChainage = firstChainage;
            int j = 0;
            while (tempChainage != null)
            {
                int i = 0;
                chainageStringList[j, i++] = tempChainage.FromChainage.ToString();
                chainageStringList[j, i++] = tempChainage.ToChainage.ToString();
                chainageStringList[j, i++] = tempChainage.Rqd.ToString();
                chainageStringList[j, i++] = tempChainage.Jn.ToString();
                chainageStringList[j, i++] = tempChainage.Jr.ToString();
                chainageStringList[j, i++] = tempChainage.Ja.ToString();
                chainageStringList[j, i++] = tempChainage.Jw.ToString();
                chainageStringList[j, i++] = tempChainage.Srf.ToString();
                chainageStringList[j, i++] = tempChainage.Q.ToString();
                chainageStringList[j, i++] = tempChainage.Employee;
                chainageStringList[j, i++] = tempChainage.RockType;
                chainageStringList[j, i++] = tempChainage.RockStructure;
                chainageStringList[j, i++] = tempChainage.Notes;
                chainageStringList[j, i++] = tempChainage.Date;

                tempChainage = tempChainage.nextChainage;
                j++;
            }
            return chainageStringList;
        }
    }

}
