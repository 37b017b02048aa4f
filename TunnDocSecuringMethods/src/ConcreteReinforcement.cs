/*
 * Records one shotcrete application: the Concrete element used, its thickness, and the area it
 * covers between two chainages with left and right extensions, plus a link to a following record
 * that is read through Next.
 */
namespace TunnDocSecuringMethods
{
    internal class ConcreteReinforcement
    {
        private ConcreteReinforcement next;
        private double thickness;
        private double fromChainage;
        private double toChainage;
        private double extensionLeft;
        private double extensionRight;
        private Concrete concrete;
       
        /// <summary>
        /// Stores the values as given without checking them, so nothing here requires fromChainage
        /// to be below toChainage, and the link to a following record starts as null.
        /// </summary>
        public ConcreteReinforcement(Concrete concrete, double thickness, double fromChainage, double toChainage, double extensionLeft, double extensionRight)
        {
            this.concrete = concrete;
            this.thickness = thickness;
            this.fromChainage = fromChainage;
            this.toChainage = toChainage;
            this.extensionLeft = extensionLeft;
            this.extensionRight = extensionRight;
            this.next = null;
        }

        public double Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

        public double FromChainage
        {
            get { return fromChainage; }
            set { fromChainage = value; }
        }

        public double ToChainage
        {
            get { return toChainage; }
            set { toChainage = value; }
        }

        public double ExtensionLeft
        {
            get { return extensionLeft; }
            set { extensionLeft = value; }
        }

        public double ExtensionRight
        {
            get { return extensionRight; }
            set { extensionRight = value; }
        }     

        public ConcreteReinforcement Next
        {
            get { return this.next; }
        }
        /// <summary>
        /// Holds a reference to the Concrete object itself, so later changes to that element's
        /// description or type code show through here.
        /// </summary>
        public Concrete ConcreteUsed
        {
            get { return concrete; }
            set { concrete = value; }
        }    
    }
}
