namespace TunnDoc
{
	/// <summary>
	/// A Position with no coordinates. The full constructor passes "" as the employee, and the
	/// empty constructor uses the Position defaults.
	/// </summary>
	public class SegmentInfo : Position
     {
        public SegmentInfo()
             :
            base()
        {
        } // End constructor SegmentInfo	

        public SegmentInfo(int rqd, double jn, double jr, double ja, double jw, double srf
                         , int rqdvalg, int jnvalg, int jrvalg, int javalg, int jwvalg, int srfvalg, int jachoicevalg, int jwchoicevalg, int srfchoicevalg)
             :
            base(rqd, jn, jr, ja, jw, srf, "",
                 rqdvalg, jnvalg, jrvalg, javalg, jwvalg, srfvalg, jachoicevalg, jwchoicevalg, srfchoicevalg)
        {// Calling the constructor on the super class
        } // End constructor SegmentInfo
        
        /// <summary>
        /// Hides Position.Q with a read-only property. Through a SegmentInfo reference Q cannot be
        /// set, but through a Position reference the base setter still works.
        /// </summary>
        public double Q
        {
            get { return q; }
        }

	} // End class SegmentInfo
}// End namespace TunnDoc
