namespace TunnDoc
{
	/// <summary>
	/// A mutable pair of integer coordinates, both set by the constructor.
	/// </summary>
	public class IntegerPoint{
		private int x;
		private int y;
		public IntegerPoint(int x,int y){
			this.x=x;
			this.y=y;
		}
		public int X {
			get { return x;}
			set{x=value;}
		}
		
		public int Y{
			get{return y;}
			set{y=value;}
		}	
	} // End class IntegerPoint
} // End namespace TunnDoc
