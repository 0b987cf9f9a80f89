using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("PictureAssembler")]
[assembly: AssemblyDescription("画像と切り出し矩形を1枚のシートに並べ、PNG と Lua のインポートスクリプトに書き出す。")]
[assembly: AssemblyProduct("PictureAssembler")]
[assembly: AssemblyCopyright("Copyright © PictureAssembler developers")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
