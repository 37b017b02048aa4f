namespace TunnDoc
{
	/// <summary>
	/// A photo name, stored as one node of the singly linked photo list in Position.
	/// </summary>
	public class Photo{
		private string name;
		public Photo nextPhoto;
		public Photo(string name){
			this.name=name;
			nextPhoto=null;
		} // End constructor Photo
		
		public string Name{
			get{return name;}
			set{name=value;}
		} // End property Name
	} // End class Photo
} // End namespace TunnDoc
