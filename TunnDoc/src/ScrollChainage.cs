namespace TunnDoc
{
	/// <summary>
	/// Holds a chainage range and a direction flag. It starts with both ends at 0 and isDescending
	/// false.
	/// </summary>
	public class ScrollChainage{
		private double fromChainage;
		private double toChainage;
	    private bool desc;
		public ScrollChainage(){
			fromChainage=0;
			toChainage=0;
	        desc = false;
	    } // End constructor ScrollChainage
		
		
		public double ToChainage{
			get{return toChainage;}
			set{toChainage=value;}	
		} // End property ToChainage
		
		public double FromChainage {
			get{return fromChainage;}
			set{fromChainage=value;}	
		} // End property FromChainage

        public bool isDescending
        {
            get { return desc; }
            set { desc = value; }
        } // End property desc

	} // End class ScrollChainage
}// End namespace TunnDoc
