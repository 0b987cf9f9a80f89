using System;
using System.Reflection;
using System.Windows.Forms;

namespace PictureAssembler
{
	public partial class AboutBox : Form
	{
		public AboutBox()
		{
			InitializeComponent();
			Assembly assembly = Assembly.GetExecutingAssembly();
			Text = string.Format("{0} のバージョン情報", Application.ProductName);
			labelProductName.Text = Application.ProductName;
			labelVersion.Text = string.Format("バージョン {0}", assembly.GetName().Version);
			labelCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
		}
	}
}
