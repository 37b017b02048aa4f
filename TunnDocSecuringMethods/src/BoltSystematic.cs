using System;

namespace TunnDocSecuringMethods
{
    /// <summary>
    /// Contains the information necessary for adding a systematic bolt element to the geometry.
    /// </summary>
    public class BoltSystematic
    {
        /// <summary>
        /// Each element links to the next one by this field, so the element itself serves as a node
        /// of BoltSystematicList.
        /// </summary>
        private BoltSystematic next;
        private double cc;
        private double fromChainage;
        private double toChainage;
        private double extensionLeft;
        private double extensionRight;
        private Bolt bolt;
        /// <summary>
        /// The four corners are [chainage, offset] pairs. The four-argument constructor sets only
        /// their chainages and leaves the offsets at 0.
        /// </summary>
        double[] pkt1 = new double[2];
        double[] pkt2 = new double[2];
        double[] pkt3 = new double[2];
        double[] pkt4 = new double[2];

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bolt">The reference to the bolt being used. It shoud be a reference to an object that exist in the UsedBolt.</param>
        /// <param name="cc">The distance along the bolt between nails.</param>
        /// <param name="fromChainage">The chainage where the bolt should start at.</param>
        /// <param name="toChainage">The chainage where the bolt should stop.</param>
        public BoltSystematic(Bolt bolt, double cc, double fromChainage, double toChainage)
        {
            // This constructor leaves the extensions and the corner offsets at zero, so the area
            // checks in BoltSystematicList see a shape with no width from fromChainage to toChainage.
            this.cc = cc;		
            this.fromChainage = fromChainage;	
            this.toChainage = toChainage;
            pkt1[0] = fromChainage;
            pkt2[0] = toChainage;
            pkt3[0] = toChainage;
            pkt4[0] = fromChainage;
            this.bolt = bolt;
            this.next = null;
        }

        public BoltSystematic(Bolt bolt, double cc, double fromChainage, double toChainage, double extensionLeft, double extensionRight)
        {
            this.cc = cc;
            this.fromChainage = fromChainage;
            this.toChainage = toChainage;
            this.extensionLeft = extensionLeft;
            this.extensionRight = extensionRight;
            //Corners of the outline of the systematic bolt element
            pkt1[0] = fromChainage;
            // The left corners share extensionLeft and the right corners share extensionRight. For
            // example, from 100 to 120 with extensions 2 and 5 gives (100,2), (120,2), (120,5),
            // (100,5).
            pkt1[1] = extensionLeft;
            pkt2[0] = toChainage;
            pkt2[1] = extensionLeft;
            pkt3[0] = toChainage;
            pkt3[1] = extensionRight;
            pkt4[0] = fromChainage;
            pkt4[1] = extensionRight;
            this.bolt = bolt;
            this.next = null;
        }
        public BoltSystematic(Bolt bolt, double cc, double fromChainage, double toChainage, double extensionLeftStart, double extensionRightStart, double extensionLeftEnd, double extensionRightEnd)
        {
            this.cc = cc;
            this.fromChainage = fromChainage;
            this.toChainage = toChainage;
            // These two lines assign each field to itself, so ExtensionLeft and ExtensionRight
            // keep whatever value they held before; only the corner arrays receive the start and
            // end extensions.
            this.extensionLeft = extensionLeft;
            this.extensionRight = extensionRight;
            //Corners of the outline of the systematic bolt element
            pkt1[0] = fromChainage;
            // Corner 2 takes the left end value, corner 3 the right end value and corner 4 the
            // right start value, matching the chainage of each corner.
            pkt1[1] = extensionLeftStart;
            pkt2[0] = toChainage;
            pkt2[1] = extensionLeftEnd;
            pkt3[0] = toChainage;
            pkt3[1] = extensionRightEnd;
            pkt4[0] = fromChainage;
            pkt4[1] = extensionRightStart;
            this.bolt = bolt;
            this.next = null;
        }

        /// <summary>
        /// Allows you to get or set the cc-value.
        /// </summary>		
        public double CC
        {
            get { return cc; }
            set { cc = value; }
        }

        /// <summary>
        /// Allows you to get the start chainage or set it to a new given value.
        /// </summary>
        public double FromChainage
        {
            get { return fromChainage; }
            set { fromChainage = value; }
        }

        /// <summary>
        /// Allows you to get the end chainage or set it to a new given value.
        /// </summary>
        public double ToChainage
        {
            get { return toChainage; }
            set { toChainage = value; }
        }

        /// <summary>
        /// Allows you to get or set the left extension value
        /// </summary>
        public double ExtensionLeft
        {
            get { return extensionLeft; }
            set { extensionLeft = value; }
        }

        /// <summary>
        ///  Allows you to get or set the right extension value
        /// </summary>
        public double ExtensionRight
        {
            get { return extensionRight; }
            set { extensionRight = value; }
        }

        /// <summary>
        /// Allows you to get or set the bolt
        /// </summary>
        public Bolt UsedBolt
        {
            get { return bolt; }
            set { bolt = value; }
        }

        /// <summary>
        /// Allows you to get the next systematic bolting element
        /// </summary>
        public BoltSystematic Next
        {
            get { return this.next; }
        }

        /// <summary>
        /// Adds a systematic bolting element as the next element on the list
        /// </summary>
        /// <param name="systematicBolting">The systematic bolting to add.</param>
        public void Add(BoltSystematic systematicBolting)
        {
            // This overwrites any existing link, so calling it on an element in the middle of a
            // list cuts off every element that followed it.
            this.next = systematicBolting;
        }

        /// <summary>
        /// Array to hold the point 1 [Xchainage, Yoffset] of the systematic bolt area
        /// </summary>
        public double[] BottomLeftCorner
        {
            // The getter hands out the live array, so a caller who writes into it changes the
            // corner stored in this element.
            get { return pkt1; }
            // The setter copies the first two values into the existing array, so the value passed
            // in must hold at least two entries.
            set { pkt1[0] = value[0]; pkt1[1] = value[1]; }
        }

        /// <summary>
        /// Array to hold the point 2 [Xchainage, Yoffset] of the systematic bolt area
        /// </summary>
        public double[] TopLeftCorner
        {
            get { return pkt2; }
            set { pkt2[0] = value[0]; pkt2[1] = value[1]; }
        }

        /// <summary>
        /// Array to hold the point 3 [Xchainage, Yoffset] of the systematic bolt area
        /// </summary>
        public double[] TopRightCorner
        {
            get { return pkt3; }
            set { pkt3[0] = value[0]; pkt3[1] = value[1]; }
        }

        /// <summary>
        /// Array to hold the point 4 [Xchainage, Yoffset] of the systematic bolt area
        /// </summary>
        public double[] BottomRightCorner
        {
            get { return pkt4; }
            set { pkt4[0] = value[0]; pkt4[1] = value[1]; }
        }
    }
}
