/*
 * Holds the rock-mass classification data shared by mapped points and segments: the Rqd, Jn, Jr,
 * Ja, Jw and Srf inputs, the derived Q value, free-text rock descriptions, a date string and a
 * singly linked list of photos. Q is computed as Rqd·Jr·Jw/(Jn·Ja·Srf) by the full constructor and
 * by RecalculateQ, but the input setters do not update it. Photos are appended at the tail through
 * lastPhoto, looked up by exact name and unlinked by reference. qValueDecimals is a static helper
 * that trims Q for display.
 */
using System;

namespace TunnDoc
 {
    public abstract class Position
     {
		protected int rqd;
		protected double jn;
		protected double jr;
		protected double ja;
		protected double jw;
		protected double srf;
		protected double q;
        public Photo firstPhoto;
		/// <summary>
		/// Tail of the photo list, kept so InsertPhoto can append without walking the list; it is
		/// null until the first insert.
		/// </summary>
		protected Photo lastPhoto;
		protected string employee;
		protected string description;
		protected string rockType;
		protected string rockStructure;
		protected string rockColor;
		protected string notes;
		protected string grainSize;
		protected string strength;
		protected string weatheringDegree;
		private string date;
		protected int photoAmount;
        protected int rqdvalg;  
		protected int jnvalg;
		protected int jrvalg;
		protected int javalg;
		protected int jwvalg;
		protected int srfvalg;
		protected int jachoicevalg;
		protected int jwchoicevalg;
		protected int srfchoicevalg;
		
        public Position (int rqd, double jn, double jr, double ja, double jw, double srf, string employee,
                         int rqdvalg, int jnvalg, int jrvalg, int javalg, int jwvalg, int srfvalg, int jachoicevalg, int jwchoicevalg, int srfchoicevalg)
         {
             this.rqd = rqd;
             this.jn = jn;
             this.jr = jr;
             this.ja = ja;
             this.jw = jw;
             this.srf = srf;
             this.employee = employee;
             this.rqdvalg = rqdvalg;
             this.jnvalg = jnvalg;
             this.jrvalg = jrvalg;
             this.javalg = javalg;
             this.jwvalg = jwvalg;
             this.srfvalg = srfvalg;
             this.jachoicevalg = jachoicevalg;
             this.jwchoicevalg = jwchoicevalg;
             this.srfchoicevalg = srfchoicevalg;             
             string month;
             // The month is zero-padded to two digits (3 becomes 03) but the day is not. This
             // constructor separates the parts with '-', while the parameterless one uses '/'.
             month = DateTime.Now.Month.ToString();           
             if(month.Length==1){
                 month="0"+month;
             }
             this.date = DateTime.Now.Year + "-" + month + "-" + DateTime.Now.Day;
             firstPhoto=null;             
			 lastPhoto=null; 			
			 // Worked example: Rqd 80, Jr 1.5, Jw 1, Jn 9, Ja 1 and Srf 1 give 120/9 = 13.33. The
			 // division is done in double, so a zero divisor gives infinity or NaN rather than an
			 // exception.
			 q = rqd*jr*jw/(jn*ja*srf);
			photoAmount=0;   
			// Text fields start as empty strings rather than null, which the non-empty checks in
			// Coordinates.toString use to skip them.
			strength="";
			rockColor="";
			rockStructure="";
			rockType="";
			weatheringDegree="";
			notes="";
			grainSize="";
			description="";
         } // End constructor Position
        
		/// <summary>
		/// Leaves Jn, Jr, Ja, Jw, Srf and Q at zero and does not compute Q. Rqd starts at 1 and
		/// every valg field starts at -1.
		/// </summary>
		public Position ()
         {
			 string month;
             month = DateTime.Now.Month.ToString();           
             if(month.Length==1){
                 month="0"+month;
             }
             this.date = DateTime.Now.Year + "/" + month + "/" + DateTime.Now.Day;                 
             firstPhoto=null; 
			lastPhoto=null;
			rqd = 1;
			rqdvalg=-1;
			jnvalg=-1;
			jrvalg=-1;
			javalg=-1;
			jwvalg=-1;
			srfvalg=-1;
			jachoicevalg=-1;
			jwchoicevalg=-1;
			srfchoicevalg=-1;
			photoAmount=0;	
			strength="";
			rockColor="";
			rockStructure="";
			rockType="";
			weatheringDegree="";
			notes="";
			grainSize="";
			description="";
			employee="";
         } // End constructor Position
		
		// [BEGIN] Properties
        public int Rqd {
            get { return rqd; }
            set { rqd=value;}
        }
        public int Rqdvalg {
            get { return rqdvalg; }
            set { rqdvalg=value;}
        }       
        public double Jn {
            get { return jn; }
            set { jn=value; }
        }
		
		public int Jnvalg {
            get { return jnvalg; }
            set { jnvalg=value;}
        }
		public double Jr {
            get { return jr; }
            set {jr=value;}
        }
		public int Jrvalg {
            get { return jrvalg; }
            set { jrvalg=value;}
        }
		public double Ja {
            get { return ja; }
            set { ja=value; }
        }
		public int Javalg {
            get { return javalg; }
            set { javalg=value;}
        }
		public int Jachoicevalg {
            get { return jachoicevalg; }
            set { jachoicevalg=value;}
        }
        public double Jw {
            get { return jw; }
            set { jw=value; }
        }
		public int Jwvalg {
            get { return jwvalg; }
            set {jwvalg=value;}
        }
		public int Jwchoicevalg {
            get { return jwchoicevalg; }
            set {jwchoicevalg=value;}
        }
        public double Srf {
            get { return srf; }
            set { srf=value; }
        }
		public int Srfvalg {
            get { return srfvalg; }
            set { srfvalg=value;}
        }
		public int Srfchoicevalg {
            get { return srfchoicevalg; }
            set { srfchoicevalg=value;}
        }
        public double Q {
            get { return q; }
            set { q=value; }
        }
		public void RecalculateQ(){
			 q=rqd*jr*jw/(jn*ja*srf);}   
	 
		
		public string Description  {
            get { return description; }
            set { 	description=value;	}
        }
		public string RockType {
            get { return rockType; }
            set { rockType=value;}
        }
		public string RockStructure {
            get { return rockStructure; }
	         set { rockStructure=value;}
        }    		    
		public string Notes{
            get { return notes; }
            set { notes =value;}
        }
		public string RockColor{
            get { return rockColor; }
            set { rockColor=value;}
        }
		public string GrainSize{
            get { return grainSize; }
            set { grainSize=value;}
        }
		public string Strength {
            get { return strength; }
            set { strength=value;}
        }
		public string WeatheringDegree  {
            get { return weatheringDegree; }
            set { weatheringDegree=value; }
        }		
		public string Employee {
            get { return employee; }
            set { employee = value; }
        }
		public string Date {
            get { return date; }
            set { date = value; }
        }		
		 
		/// <summary>
		/// Rejects a photo whose name is already in the list and returns false. Otherwise it
		/// appends the photo at the tail, linking it from lastPhoto, and returns true.
		/// </summary>
		public bool InsertPhoto(Photo photo){
		if(findPhoto(photo.Name)!=null){
			return false;
			}
			else{				
				if(firstPhoto==null){
					this.firstPhoto=photo;
				}
				else{
					lastPhoto.nextPhoto=photo;
				} // End else 
				lastPhoto=photo;
			}// End else
			return true;
		}
		
		
		/// <summary>
		/// Does a linear search, comparing names with CompareTo for an exact match. The loop stops
		/// at the last node, which is then checked after the loop. Returns null for an empty list
		/// or when nothing matches.
		/// </summary>
		public Photo findPhoto(string name){
			Photo tempPhoto= this.firstPhoto;
			if(firstPhoto == null){
				return null;
			} // End if
			while(tempPhoto.nextPhoto != null){
				if(tempPhoto.Name.CompareTo(name)==0){
					return tempPhoto;
				}
				else{
					tempPhoto=tempPhoto.nextPhoto;	
				}
			}
		if (tempPhoto.Name.CompareTo(name) == 0)
         {			
			return tempPhoto;
		} // End if		
		return null;
		} // End method findPhoto
		
     /// <summary>
     /// This methods removes the selected photo from list.
     /// </summary>
     /// <param name="photo">Photo to be deleted</param>
		public void deletePhoto(Photo photo){
			
			// The photo is matched by reference and must be in the list. Removing the head just
			// advances firstPhoto. Otherwise the loop finds the predecessor and links past the
			// photo, moving lastPhoto back when the tail is removed.
			if(firstPhoto==photo){
					firstPhoto= firstPhoto.nextPhoto;
					}
				else {
					Photo temp;
					temp=firstPhoto;
					while(temp.nextPhoto != photo){
						temp=temp.nextPhoto;
					}
					temp.nextPhoto = photo.nextPhoto;
					if(lastPhoto==photo){
						lastPhoto=temp;
					}
				}
			this.photoAmount=photoAmount-1;
		}
    
        public string showPhotos(){
			Photo tempPhoto= this.firstPhoto;
			// Each name is followed by CRLF, so an empty list yields only the header line.
			string returnstring ="Registered photos are:\r\n ";
			while(tempPhoto!=null){
				returnstring=returnstring+tempPhoto.Name+"\r\n";
				tempPhoto=tempPhoto.nextPhoto;
			}
			return returnstring;
			
		}
		
		
		public static string qValueDecimals(double qValue)
        {
            // ToString uses the current culture, so the decimal mark can be a point or a comma;
            // both are searched for.
            string q = qValue.ToString();

            //If there's nothing to be done.
            if (q.Length == 0) return "";

            //Find decimal mark
            int comma = q.IndexOf(".", 0, q.Length);
            if (comma == -1)
                comma = q.IndexOf(",", 0, q.Length);

            // Whole numbers such as 12 have no decimal mark and are returned as they are.
            if (comma == -1 && q.Length>0) return q;

            // Digits after the mark are cut, not rounded. Below 0.01 four are kept, below 0.1
            // three, below 1 two, below 10 one, and from 10 up none, so 0.04567 gives 0.045 and
            // 13.33 gives 13.
            if (qValue < 0.01)
            {
                if (q.Substring(comma + 1).Length >= 4) return q.Substring(0, comma + 5);
                else return q;
            }
            else if (qValue < 0.1)
            {
                if (q.Substring(comma + 1).Length >= 3) return q.Substring(0, comma + 4);
                else return q;
            }
            else if (qValue < 1)
            {
                if (q.Substring(comma + 1).Length >= 2) return q.Substring(0, comma + 3);
                else return q;
            }
            else if (qValue < 10)
            {
                if (q.Substring(comma + 1).Length >= 1) return q.Substring(0, comma + 2);
                else return q;
            }
            else
                return q.Substring(0, comma);
        }
	} // End class position
 } // End namespace TunnDoc
