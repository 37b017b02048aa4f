using System;
using System.Collections;
using TunnDoc;

namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Class that stores all information concerning a securing method for a tunnel/excavation.
    /// </summary>
    public class SecuringMethod : Segment
    {
        private bool isEmpty;
        /// <summary>
        /// The list holds Bolt objects and is cast without a check in FindNearestBolt. Any other
        /// type there throws an InvalidCastException.
        /// </summary>
        private ArrayList bolt; //The list of bolt elements
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public SecuringMethod()
        {
            isEmpty = true;
            bolt = new ArrayList();           
        }

		/// <summary>
		///  Allows you to get or set the list of bolt elements, which is in fact an ArrayList.
		/// </summary>
        public ArrayList UsedBolt
		{
			get{return bolt;}
			
			set
			{
				bolt = value;
				// Setting the list marks the method as not empty, even when the list assigned is
				// empty.
				isEmpty = false;
			}
		}

		/// <summary>
		/// Allows you to get or set if the structure is empty or not.
		/// </summary>
		public bool IsEmpty
		{
			get{return isEmpty;}
			set{isEmpty = value;}
		}

		/// <summary>
		/// Method to return the nearest bolt to a specific location, among the bolts within 5.0 of the given chainage.
		/// </summary>
		/// <param name="chainage">The chainage of the search</param>
		/// <param name="offset">The offset of the search</param>
		/// <returns>A reference to the bolt. Null if none was found.</returns>
		public Bolt FindNearestBolt(double chainage, double offset)
		{
			Bolt tempBolt = null;
			Bolt nearestBolt = null;
			int counter=0;			
			double distance=0.0;	
			// This sentinel only has to exceed any real distance. It stays in place and the result
			// is null when no bolt lies in the window.
			double closeness=90000000;	//Just some really big number.
			double Xdist=0.0;
			double Ydist=0.0;			
				
			int noOfBolts = UsedBolt.Count;
			while(counter < noOfBolts)
			{
				tempBolt = (Bolt) UsedBolt[counter];
				// The window is open at both ends: a bolt exactly 5.0 away in chainage is skipped.
				// The offset does not filter anything and only counts in the distance.
				if(tempBolt.Chainage < (chainage + 5.0) && tempBolt.Chainage > (chainage - 5.0))
				{					
					Xdist = chainage-tempBolt.Chainage;
					Ydist = offset-tempBolt.Offset;
					// The distance is straight-line in the chainage and offset plane. For a
					// difference of 3 along and 4 across it is 5.
					distance = System.Math.Sqrt(Math.Pow(Xdist,2.0)+ Math.Pow(Ydist,2.0));
					// The strict comparison keeps the earlier bolt when two are equally close.
					if(distance < closeness)
					{
						closeness = distance;
						nearestBolt = tempBolt;
					}
				}
				counter++;
			}
			return nearestBolt;
		}
    }
}
