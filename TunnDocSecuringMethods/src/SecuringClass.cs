using System;

namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Stores basic information about a securing class.
    /// </summary>
    public class SecuringClass
    {
        /// <summary>
        /// The class bounds run from minQ to maxQ on the Q scale, and hatchNo selects the hatch
        /// pattern drawn for the class.
        /// </summary>
        private string name;
        private int hatchNo;
        private double minQ;
        private double maxQ;
        private double averageBoltDistance;
        private double boltLength;
        private double averageShotcreteThickness;
        private string action;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SecuringClass()
        {
            // The empty constructor sets strings to "" and numbers to zero, so code that reads an
            // unfilled class never meets null text.
            name = "";
            hatchNo = 0;
            minQ = 0.0;
            maxQ = 0.0;
            action = "";
            averageBoltDistance = 0.0;
            boltLength = 0.0;
            averageShotcreteThickness = 0;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name/keyword that decribes the class</param>
        /// <param name="Qmin">The lower value of the class</param>
        /// <param name="Qmax">The upper value of the class</param>
        /// <param name="action">short description of the action</param>
        /// <param name="hatchNo">The hatch pattern code</param>
        public SecuringClass(string name, double Qmin, double Qmax, string action, int hatchNo)
        {
            this.name = name;
            this.hatchNo = hatchNo;
            this.minQ = Qmin;
            this.maxQ = Qmax;
            this.action = action;
            // The averages and bolt length are not constructor parameters. They stay at 0 until
            // set, so a class that was just built reports no bolting and no shotcrete.
            averageBoltDistance = 0.0;
            boltLength = 0.0;
            averageShotcreteThickness = 0;
        }

        /// <summary>
        /// Allows you to get or set the keyword of the class.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        
        /// <summary>
        /// Allows you to get or set the hatch number of then class.
        /// </summary>
        public int HatchNo
        {
            get { return hatchNo; }
            set { hatchNo = value; }
        }

        /// <summary>
        /// Allows you to get or set the Qmin value.
        /// </summary>
        public double Qmin
        {
            get { return minQ; }
            set { minQ = value; }
        }

        /// <summary>
        /// Allows you to get or set the Qmax value.
        /// </summary>
        public double Qmax
        {
            get { return maxQ; }
            set { maxQ = value; }
        }

        /// <summary>
        /// Allows you to get or set the action.
        /// </summary>
        public string Action
        {
            get { return action; }
            set { action = value; }
        }

        /// <summary>
        /// Allows you to get or set the average distance between nails in bolts used.
        /// </summary>
        public double AverageBoltDistance
        {
            get { return averageBoltDistance; }
            set { averageBoltDistance = value; }
        }

        /// <summary>
        /// Allows you to get or set the average length of bolts used.
        /// </summary>
        public double BoltLength
        {
            get { return boltLength; }
            set { boltLength = value; }
        }

        /// <summary>
        /// Allows you to get or set the average thickness of shotcrete used.
        /// </summary>
        public double AverageShotcreteThickness
        {
            get { return averageShotcreteThickness; }
            set { averageShotcreteThickness = value; }
        }
    }
}
