using System;
using System.Windows.Forms;

namespace SyraVik
{
	static class Program
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[MTAThread]
		static void Main(string[] args)
		{
			// Saved before the form is built, as its constructor reads the arguments.
			Form1.CommandLine = args;
			Application.Run(new Form1());
		}
	}
}
