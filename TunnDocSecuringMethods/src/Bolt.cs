using System;
using TunnDoc;



namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Class that stores the information for a bolt element.
    /// </summary>
    public class Bolt : SecuringEquipment
    {
        /// <summary>
        /// Instances link to one another through this field to form BoltList. Removing a bolt
        /// relinks its neighbours through SetNextBolt.
        /// </summary>
        private Bolt nextBolt;
        //							  (e)		 (p)		(i)		(s)
        private int noOfBoltTypes;
        /// <summary>
        /// These fields are the bolt's position along the tunnel and across it, plus its length.
        /// FindNearestBolt uses chainage and offset.
        /// </summary>
        private double chainage;
        private double widthPosition;
        private double length;
        /// <summary>
        /// Type code n indexes both tables: 0 is (e), 1 is (p), 2 is (i) and 3 is (s). The two
        /// arrays must stay the same length and in the same order.
        /// </summary>
        private string[] type = new string[]{"(e)","(p)","(i)","(s)"};
        private string[] typedescription = new string[]{"End anchored", "Pre stressed", "Grouted", "S"};

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The name or keyword used to identify the element.</param>
        /// <param name="description">The description or statement of the element.</param>
        /// <param name="bolttypecode">The bolt type code of the element</param>
        public Bolt(string name, string description, int bolttypecode) : base(name, description, bolttypecode)
        {
            this.nextBolt = null;
            noOfBoltTypes = type.GetLength(0);
        }

        /// <summary>
        /// Method to add a bolt to the end of the bolt list.
        /// </summary>
        /// <param name="bolt">Reference to the new bolt</param>
        public void AddBolt(Bolt bolt)
        {
            // This overwrites the link, so any bolts that followed are dropped unless the list
            // fixes the chain itself.
            nextBolt = bolt;
        }

        /// <summary>
        /// Allows you to get a reference to the next bolt object on the list.		
        /// </summary>
        public Bolt GetNextBolt
        {
            get { return nextBolt; }
        }

        /// <summary>
        /// Allows you to set the next bolt.
        /// </summary>
        public Bolt SetNextBolt
        {
            set { nextBolt = value; }
        }
        
        /// <summary>
        /// Allows you to get or set the chainage of the element.
        /// </summary>
        public double Chainage
        {
            get { return chainage; }
            set { chainage = value; }
        }

        /// <summary>
        /// Allows you to get or set the offset of the element.
        /// </summary>		
        public double Offset
        {
            get { return widthPosition; }
            set { widthPosition = value; }
        }
        
        /// <summary>
        /// Allows you to get or set the length of the element.
        /// </summary>
        public double Length
        {
            get { return length; }
            set { length = value; }
        }	

	
        /// <summary>
        /// Allows you to get the keyword of the element.
        /// </summary>
        public string Name
        {
            get { return base.Name; }
        }

        /// <summary>
        /// Allows you to get the description/statement of the element.
        /// </summary>
        public string Description
        {
            get { return base.Description; }
        }
        
        /// <summary>
        /// Allows you to get or set the bolt type code of the bolt.
        /// </summary>
        public int BoltTypeCode
        {
            get { return this.Type; }
            // A code of 4 or more is silently ignored. A negative value passes this check and is
            // stored.
            set{ if(value < noOfBoltTypes) 
                     this.Type = value;
                }
        }       

        /// <summary>
        /// Method to get the type of a bolt based on the bolt type code of the bolt.
        /// </summary>
        /// <param name="bolttypecode">bolt type code of the bolt</param>
        /// <returns>A string containing the result</returns>
        public string BoltType(int bolttypecode)
        {
            // A negative code passes this check and indexes out of range. A code of 4 or more
            // returns an empty string.
            if (bolttypecode < noOfBoltTypes)
                return type[bolttypecode];
            return "";
        }

        /// <summary>
        /// Method to get the description of a type of a bolt based on the type code of the bolt.
        /// </summary>
        /// <param name="bolttypecode">type code of the bolt</param>
        /// <returns>A string containing the result</returns>
        public string BoltTypeDescription(int bolttypecode)
        {
            if (bolttypecode < noOfBoltTypes)
                return typedescription[bolttypecode]; 
            return "";
        }

        /// <summary>
        /// Allows you to get the amount of bolt types that are available
        /// </summary>
        public int NoOfBoltTypesAvailable
        {
            get { return this.noOfBoltTypes; }
        }
    }
}
