using System;
using TunnDoc;

namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Class that stores the information for a shotcrete element.
    /// </summary>
    public class Concrete:SecuringEquipment
    {
        /// <summary>
        /// Instances link to one another through this field to form a list of concretes that names
        /// are looked up in.
        /// </summary>
        private Concrete nextConcrete;
        //							 (u)		 (r)		(fr)
        private int noOfConcreteTypes;
        /// <summary>
        /// Type code n indexes both of these tables: 0 is (u), 1 is (r) and 2 is (fr). The two
        /// arrays must keep the same length and order.
        /// </summary>
        private string[] type = new string[]{"(u)","(r)","(fr)"};
        private string[] typedescription = new string[]{"Not reinforced", "Reinforced", "Fiber reinforced"};

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The name or keyword used to identify the element.</param>
        /// <param name="description">The description or statement of the element.</param>
        /// <param name="typecode">The type code of the element</param>
        public Concrete(string name, string description, int typecode):base(name, description, typecode)
        {
            nextConcrete = null;
            noOfConcreteTypes = type.GetLength(0);
        }	

		/// <summary>
		/// Method to add a concrete to the end of the concrete list.
		/// </summary>
		/// <param name="concrete">Reference to the new concrete</param>
		public void AddConcrete(Concrete concrete)
		{
			// Walk to the last concrete in the list and link the new one there.
			Concrete last = this;
			while (last.nextConcrete != null)
				last = last.nextConcrete;
			last.nextConcrete = concrete;
		}

        /// <summary>
        /// Allows you to get a reference to the next concrete object on the list.		
        /// </summary>
        public Concrete GetNextConcrete
		{
			get{return nextConcrete;}
		}  

		/// <summary>
		/// Allows you to set the next concrete.
		/// </summary>
		public Concrete SetNextConcrete
		{
			set{nextConcrete = value;}
		}   

        /// <summary>
        /// Allows you to get the keyword of the element.
        /// </summary>
        public string Name
        {
            get { return base.Name; }
        }

        /// <summary>
        /// Allows you to get or set the description/statement of the element.
        /// </summary>
        public string Description
        {
            get { return base.Description; }
            set { base.Description = value; }
        }
        
        /// <summary>
        /// Allows you to get or set the type code of the concrete.
        /// </summary>
        public int ConcreteTypeCode
        {
            get { return this.Type; }
            // A code of 3 or more is silently ignored. A negative value passes this check and is
            // stored.
            set{ if(value < noOfConcreteTypes) 
                     this.Type = value;
                }
        }       

        /// <summary>
        /// Method to get the type of a concrete based on the type code of the concrete.
        /// </summary>
        /// <param name="concretetypecode">type code of the concrete</param>
        /// <returns>A string containing the result</returns>
        public string ConcreteType(int concretetypecode)
        {
            // A negative code passes this check and indexes the array out of range. A code of 3 or
            // more returns an empty string.
            if (concretetypecode < noOfConcreteTypes)
                return type[concretetypecode];
            return "";
        }

        /// <summary>
        /// Method to get the description of a type of a concrete based on the type code of the concrete.
        /// </summary>
        /// <param name="concretetypecode">type code of the concrete</param>
        /// <returns>A string containing the result</returns>
        public string ConcreteTypeDescription(int concretetypecode)
        {
            if (concretetypecode < noOfConcreteTypes)
                return typedescription[concretetypecode]; 
            return "";
        }

        /// <summary>
        /// Allows you to get the amount of concrete types that are available
        /// </summary>
        public int NoOfConcreteTypesAvailable
        {
            get { return this.noOfConcreteTypes; }
        }
    }
}
