using System;
using System.Collections;
using TunnDoc;

namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Class that stores the basic information for a securing equipment / securing element.
    /// </summary>
    public class SecuringEquipment
    {
        private string name;
        private string description;
        private int type;
        /// <summary>
        /// The segments list is created once in the constructor and exposed only as a getter.
        /// Callers change its contents in place.
        /// </summary>
        private ArrayList segments;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The name or keyword used to identify the element.</param>
        /// <param name="description">The description or statement of the element.</param>
        /// <param name="type">The type code of the element</param>
        public SecuringEquipment(string name, string description, int type)
        {
            segments = new ArrayList();
            this.name = name;
            this.description = description;
            this.type = type;
        }

        /// <summary>
        /// Allows you to get the keyword of the element.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Allows you to get or set the description/statement of the element.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Allows you to get the array list of segments that are relevant to this securing element.
        /// </summary>
        public ArrayList Segments
        {
            get { return segments; }
        }

        /// <summary>
        /// Allows you to get or set the type code of the securing element
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        } 
    }
}
