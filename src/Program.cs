using System;
using System.Windows.Forms;

namespace PictureAssembler
{
	static class Program
	{
		/// <summary>
		/// The main entry point. A .apc file given as argument is opened.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(args.Length > 0 ? new FormMain(args[0]) : new FormMain());
		}
	}
}
