using System;
using System.Windows.Forms;

namespace FritzToShrew
{
	/// <summary>
	/// Class with program entry point.
	/// </summary>
	internal sealed class Program
	{
		/// <summary>
		/// Program entry point.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			// Run blocks until the main form closes, ending the program.
			Application.Run(new MainForm());
		}
	}
}
