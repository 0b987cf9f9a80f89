using System;
using System.Windows.Forms;

namespace PictureAssembler
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイント。引数に .apc ファイルが渡されればそれを開く。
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
