using System;

namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Stores basic and tunnel specific information about a securing class.
    /// </summary>
    public class TunnelSecuringClass : SecuringClass
    {
        /// <summary>
        /// Instances form a doubly linked list ordered by chainage. Both Next and Previous must be
        /// kept in step when the list changes.
        /// </summary>
        private double fromChainage;
        private double toChainage;
        private TunnelSecuringClass next;
        private TunnelSecuringClass previous;
        /// <summary>
        /// A locked class has a fixed size. An unlocked class may be resized by the classes around
        /// it.
        /// </summary>
        private bool locked;

        private double qValue;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TunnelSecuringClass()
        {
            fromChainage = 0.0;
            toChainage = 0.0;
            next = null;
            previous = null;
            locked = false;
            qValue = 0.0;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name/keyword that decribes the class</param>
        /// <param name="Qmin">The lower value of the class</param>
        /// <param name="Qmax">The upper value of the class</param>
        /// <param name="fromChainage">The starting location of the class</param>
        /// <param name="toChainage">The end location of the class</param>
        /// <param name="action">short description of the action</param>
        /// <param name="hatchNo">The hatch pattern code</param>
        /// <param name="locked">Whether or not the size of the object is locked or not</param>
        /// <param name="Q">The Q-value of the class</param>
        public TunnelSecuringClass(string name, double Qmin, double Qmax, double fromChainage, double toChainage, string action, int hatchNo, bool locked, double Q)
            : base(name, Qmin, Qmax, action, hatchNo)
        {
            this.fromChainage = fromChainage;
            this.toChainage = toChainage;
            this.locked = locked;
            this.qValue = Q;
            next = null;
            previous = null;
        }

        /// <summary>
        /// Allows you to get or set the starting chainage of the class.
        /// </summary>
        public double FromChainage
        {
            get { return fromChainage; }
            set { fromChainage = value; }
        }
        
        /// <summary>
        /// Allows you to get or set the end chainage of the class.
        /// </summary>
        public double ToChainage
        {
            get { return toChainage; }
            set { toChainage = value; }
        }

        /// <summary>
        /// Allows you to get or set a reference to the next object in the list
        /// </summary>
        public TunnelSecuringClass Next
        {
            get{return next;}
            set{next = value;}
        }
        
        /// <summary>
        /// Allows you to get or set a reference to the previous object in the list
        /// </summary>
        public TunnelSecuringClass Previous
        {
            get { return previous; }
            set { previous = value; }
        }

        /// <summary>
        /// Method to copy the values of another class.
        /// </summary>
        /// <param name="sc">The class to copy</param>
        public void Copy(SecuringClass sc)
        {
            this.Name = sc.Name;
            this.Action = sc.Action;
            this.AverageBoltDistance = sc.AverageBoltDistance;
            this.AverageShotcreteThickness = sc.AverageShotcreteThickness;
            this.HatchNo = sc.HatchNo;
            this.Qmax = sc.Qmax;
            this.Qmin = sc.Qmin;
        }

        /// <summary>
        /// Method to copy the values of another class.
        /// </summary>
        /// <param name="sc">The class to copy</param>
        public void Copy(TunnelSecuringClass sc)
        {            
            // This copies the links as well, so the copy points at the neighbours of sc while
            // those neighbours still point at sc. The caller has to relink them.
            this.Name = sc.Name;
            this.Action = sc.Action;
            this.AverageBoltDistance = sc.AverageBoltDistance;
            this.AverageShotcreteThickness = sc.AverageShotcreteThickness;
            this.HatchNo = sc.HatchNo;
            this.Qmax = sc.Qmax;
            this.Qmin = sc.Qmin;
            this.Q = sc.Q;
            this.fromChainage = sc.FromChainage;
            this.toChainage = sc.ToChainage;
            this.previous = sc.Previous;
            this.next = sc.Next;            
        }

        /// <summary>
        /// Allows you to get or set whether or not the object is locked, ie. wether or not the size is fixed or depends on the other elements locked or freezed
        /// </summary>
        public bool Locked
        {
            get{return this.locked;}
            set{locked = value;}
        }

        public double Q
        {
            get { return qValue; }
            set { qValue = value; }
        }

        /// <summary>
        /// These use new, so they hide the base members. A TunnelSecuringClass referenced through a
        /// SecuringClass variable still reaches the same stored values.
        /// </summary>
        public new string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        public new int HatchNo
        {
            get { return base.HatchNo; }
            set { base.HatchNo = value; }
        }

        public new double Qmin
        {
            get { return base.Qmin; }
            set { base.Qmin = value; }
        }

        public new double Qmax
        {
            get { return base.Qmax; }
            set { base.Qmax = value; }
        }

        public new string Action
        {
            get { return base.Action; }
            set { base.Action = value; }
        }

        public new double AverageBoltDistance
        {
            get { return base.AverageBoltDistance; }
            set { base.AverageBoltDistance = value; }
        }

        public new double BoltLength
        {
            get { return base.BoltLength; }
            set { base.BoltLength = value; }
        }

        public new double AverageShotcreteThickness
        {
            get { return base.AverageShotcreteThickness; }
            set { base.AverageShotcreteThickness = value; }
        }
    }
}
