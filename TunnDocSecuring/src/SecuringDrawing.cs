/*
 * Lets a securing drawing take over a geology drawing's segments and comment through Import.
 */
using TunnDoc;
using TunnDocGeology;

namespace TunnDocSecuring
{
	public class SecuringDrawing : TunnDoc.Drawing
	{
		public SecuringDrawing()
		{
		}

		public void Import(TunnDoc.Drawing geologyDrawing)
		{
			base.Segments = geologyDrawing.Segments;
			base.Comment = geologyDrawing.Comment;
		}
	}
}
