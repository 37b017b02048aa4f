/*
 * Represents a mapped point in a tunnel. It is a Position subclass that adds integer northing,
 * easting and elevation, and it can be chained to another instance through nextCoordinates, which
 * the constructor leaves null. The rock-quality inputs, their valg values and the employee go
 * straight to the Position constructor. That constructor also computes Q and stamps the date, so Q
 * is ready before toString formats it.
 */
namespace TunnDoc{
	public class Coordinates : Position
	 {	
		private	int northing;
		private int easting;
		private int elevation;
		public Coordinates nextCoordinates;
		
        public Coordinates(int rqd, double jn, double jr, double ja, double jw, double srf, string employee,
                           int northing, int easting, int elevation, 
                           int rqdvalg, int jnvalg, int jrvalg, int javalg, int jwvalg, int srfvalg,
                           int jachoicevalg, int jwchoicevalg, int srfchoicevalg)
             :
            base(rqd, jn, jr, ja, jw, srf, employee, rqdvalg, jnvalg, jrvalg, javalg, jwvalg, srfvalg, jachoicevalg, jwchoicevalg, srfchoicevalg)
        { // Calling the constructor on the super class
			this.northing = northing;
			this.easting = easting;
			this.elevation = elevation;
			this.nextCoordinates=null;
        } // End constructor	

		
		public int Northing{
		get{return northing;}
		set{northing=value;}	
		}
		public int Easting{
		get{return easting;}
		set{easting=value;}	
		}
		public int Elevation{
		get{return elevation;}
		set{elevation=value;}	
		}

		
		/// <summary>
		/// This method makes a string containing northing, easting, elevation, and all the other values.
		/// </summary>		
		public string toString(){
			// Q is shown truncated by qValueDecimals, not rounded: Q 13.333 prints as 13 and
			// 0.04567 prints as 0.045.
			string qValue = qValueDecimals(this.q);
			
			string retString="Northing: "+this.northing+"\r\nEasting: "+this.easting+"\r\nElevation: "+this.elevation+"\r\nMapped by: "+this.employee+
				"\r\nRqd: "+this.rqd+ "\r\nJn: "+this.jn+ "\r\nJr: "+this.jr+"\r\nJa: "+this.ja+ "\r\nJw: "+this.jw+
				"\r\nSrf: "+this.srf+"\r\nQ value:"+qValue;

			// Each optional text field is appended only when it is non-empty. Position's
			// constructors set all of them to an empty string, so unset fields are left out of the
			// text.
			if (this.description != "") retString = retString + "\r\nDescription:" + this.description;
            if (this.rockType != "")    retString = retString + "\r\nRock type: " + this.rockType;
            if (this.rockStructure != "") retString = retString + "\r\nRock structure: " + this.rockStructure;
            if (this.notes != "")         retString = retString + "\r\nNotes: " + this.notes;
            if (this.rockColor != "")     retString = retString + "\r\nRock color: " + this.rockColor;
            if (this.grainSize != "")     retString = retString + "\r\nRock grain size: " + this.grainSize;
            if (this.strength != "")      retString = retString + "\r\nRock strength:" + this.strength;
            if (this.weatheringDegree != "") retString = retString + "\r\nWeathering degree: " + this.weatheringDegree;
				
		// The trailing blank line separates records when several of these strings are
		// concatenated.
		retString=retString+ "\r\n\r\n";
		return retString;
		} // End method		

	} // End class Coordinates
} // End namespace TunnDoc
