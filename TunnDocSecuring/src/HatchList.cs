/*
 * Holds a singly linked chain of seven Hatch objects created with IDs 7, 1, 2, 3, 4, 5, 6 in that
 * order. First is the head of the chain, and Find looks a hatch up by ID.
 */
namespace TunnDocSecuring
{
	public class HatchList
	{

		private Hatch first;
		private Hatch last;

		public HatchList()
		{
			Hatch h = new Hatch(7, 20, 20);
			first = h;
			last = h;
			h = new Hatch(1, 20, 20);
			last.Add(h);
			last = h;
			h = new Hatch(2, 20, 20);
			last.Add(h);
			last = h;
			h = new Hatch(3, 20, 20);
			last.Add(h);
			last = h;
			h = new Hatch(4, 20, 20);
			last.Add(h);
			last = h;
			h = new Hatch(5, 20, 20);
			last.Add(h);
			last = h;
			h = new Hatch(6, 20, 20);
			last.Add(h);
			last = h;
		}

		/// <summary>
		/// Hatches 4 to 6 get half the given spacing by integer division, so an xdist of 25 gives
		/// 12.
		/// </summary>
		public HatchList(int xdist, int ydist)
		{
			Hatch h = new Hatch(7, xdist, ydist);
			first = h;
			last = h;
			h = new Hatch(1, xdist,ydist);
			last.Add(h);
			last = h;
			h = new Hatch(2, xdist,ydist);
			last.Add(h);
			last = h;
			h = new Hatch(3, xdist,ydist);
			last.Add(h);
			last = h;
			h = new Hatch(4, xdist/2, ydist/2);
			last.Add(h);
			last = h;
			h = new Hatch(5, xdist/2, ydist/2);
			last.Add(h);
			last = h;
			h = new Hatch(6, xdist/2, ydist/2);
			last.Add(h);
			last = h;
		}

		public Hatch First
		{
			get { return first; }
			set { first = value; }
		}
		/// <summary>
		/// Linear search from First; returns null when no hatch has the ID.
		/// </summary>
		public Hatch Find(int ID)
		{
			for(Hatch h = first; h != null; h = h.Next)
				if(h.ID == ID)
					return h;
			return null;
		}
	}
}
