/*
 * Holds the settings that one export run reads: layer names, which optional texts to export, the
 * chainage window, the scale, and text heights and offsets. The constructor fills in defaults and
 * keeps separate factory copies, which the FactorySettings properties return so a caller can reset
 * edited values. PDFExport writes Scale, FromChainage, ToChainage and MaxPileOnPage while it
 * splits the window into pages, so the same object changes during an export.
 */
namespace TunnDocExport
{
    public class DXFGeology
    {
        #region fields

        private int scale; //1(1:1), 100(1:100), 200(1:200), 500(1:500), 1000(1:1000)
        private long fromChainage;
        private long toChainage;

        /// <summary>
        /// PDFExport sets this to the chainage where the current page ends.
        /// </summary>
        private double maxpileonpage;

        private string jointLayer;
        private string zoneLayer;
        private string strikeDipLayer;
        private string qLayer;
        /// <summary>
        /// The constructor does not set this or commentsLayer, so both stay null until assigned.
        /// </summary>
        private string rockDescriptionLayer;
        private string commentsLayer;

        private bool singleLayer;

        private bool exportQ;
        /// <summary>
        /// These default to false, like exportQ, so the optional texts stay off until enabled.
        /// </summary>
        private bool exportRockDescription;
        private bool exportComments;
        
        /// <summary>
        /// Factory values, read only to seed the editable fields and through the FactorySettings
        /// properties.
        /// </summary>
        private double hcommDefault;
        private double hqDefault;
        private double hrockDefault;
        private double dyDefault;
        private double dy; //distance above drawing
        private double dx; //horizontal distance to drawing
        private double hcomm; //height of comments text
        private double hq; //height of Q-text
        private double hrock;//height of rock description

        #endregion

        #region constructors

        public DXFGeology()
        {
            jointLayer = "JOINT";
            zoneLayer = "ZONE";
            strikeDipLayer = "STRIKE/DIP";
            qLayer = "Q";
            scale = 1;
            fromChainage = 0;
            toChainage = 0;
            maxpileonpage = 0;
            singleLayer = false;
            exportQ = false;
            hcommDefault = 8;
            hqDefault = 2;
            hrockDefault = 4;
            dyDefault = 5;
            // dx has no factory copy and no setter, so it stays 7.
            dx = 7;
            hcomm = hcommDefault;
            hq = hqDefault;
            hrock = hrockDefault;
            dy = dyDefault;

        }
        #endregion

        #region properties

        public string JointLayer
        {
            get { return jointLayer; }
            set { jointLayer = value; }
        }

        public string ZoneLayer
        {
            get { return zoneLayer; }
            set { zoneLayer = value; }
        }

        public string StrikeDipLayer
        {
            get { return strikeDipLayer; }
            set { strikeDipLayer = value; }
        }

        public string QLayer
        {
            get { return qLayer; }
            set { qLayer = value; }
        }
        public string RockDescriptionLayer
        {
            get { return rockDescriptionLayer; }
            set { rockDescriptionLayer = value; }
        }

        public string CommentsLayer
        {
            get { return commentsLayer; }
            set { commentsLayer = value; }
        }

        public bool SingleLayer
        {
            get { return singleLayer; }
            set { singleLayer = value; }
        }

        public bool ExportQ
        {
            get { return exportQ; }
            set { exportQ = value; }
        }

        public bool ExportRockDescription
        {
            get { return exportRockDescription; }
            set { exportRockDescription = value; }
        }

        public bool ExportComments
        {
            get { return exportComments; }
            set { exportComments = value; }
        }

        public long FromChainage
        {
            get { return fromChainage; }
            set { fromChainage = value; }
        }

        public long ToChainage
        {
            get { return toChainage; }
            set { toChainage = value; }
        }

        public double MaxPileOnPage
        {
            get { return maxpileonpage; }
            set { maxpileonpage = value; }
        }

        public double HeightComment
        {
            get { return hcomm; }
            set { hcomm = value; }
        }

        public double HeightQ
        {
            get { return hq; }
            set { hq = value; }
        }

        public double HeightRockDescription
        {
            get { return hrock; }
            set { hrock = value; }
        }

        public double VerticalDistanceToDrawing
        {
            get
            {   
                return dy;
            }
            set
            {
                dy = value;
            }
        }

        /// <summary>
        /// Read-only; there is no setter, unlike the vertical distance.
        /// </summary>
        public double HorizontalDistanceToDrawing
        {
            get 
            {
                return dx;
            }
        }


        public double FactorySettingsVerticalDistanceToDrawing
        {
            get
            {
                return dyDefault;
            }
        }

        public double FactorySettingsHeightComments
        {
            get
            {
                return hcommDefault;
            }
        }

        public double FactorySettingsHeightsQ
        {
            get
            {
                return hqDefault;
            }
        }

        public double FactorySettingsHeightRockDescription
        {
            get
            {
                return hrockDefault;
            }
        }


        /// <summary>
        /// Accepts any int without checking. PDFExport overwrites it with 500.
        /// </summary>
        public int Scale
        {
            get { return scale; }
            set 
            { 
                scale = value; 
            }
        }

        #endregion

    }
}
