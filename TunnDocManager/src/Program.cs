/*
 * Starts the manager by running the Main form's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace TunnDoc_Manager
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Main());
		}
	}
}
