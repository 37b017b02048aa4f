namespace TunnDocGeology
{
	/// <summary>
	/// The coordinates (surface mapping) window. Its button in CoordinateChainageMessage is hidden
	/// and disabled, so no job reaches it: only the constructor that button calls.
	/// </summary>
	public class CoordinatesForm : System.Windows.Forms.Form
	{
		public CoordinatesForm(ProjectForm projectForm)
		{
		}
	}
}
