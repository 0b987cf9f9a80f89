using System;
using System.Collections.Generic;
using System.Text;

namespace PartsComposition
{
	/// <summary>
	/// 入れ子になった Lua のテーブルを組み立てるスクリプトを書く。
	/// </summary>
	public class LuaExporter
	{
		StringBuilder _script = new StringBuilder();
		/// <summary>
		/// 開いているテーブルのパス。一番上が現在のテーブル。
		/// </summary>
		Stack<string> _tables = new Stack<string>();

		string Current
		{
			get { return _tables.Count == 0 ? "" : _tables.Peek(); }
		}

		/// <summary>
		/// 現在のテーブルの下に、まだなければテーブルを作り、現在のテーブルにする。最初の呼び出しはグローバルのルート。
		/// </summary>
		public void NewTableIfBlank(string name)
		{
			string path = KeyPath(Current, name);
			AddStatement(path + " = " + path + " or {}");
			_tables.Push(path);
		}

		/// <summary>
		/// 現在のテーブルにエントリを書き、そのパスを返す。isLocal が true なら local 変数にして名前を返す。
		/// </summary>
		public string NewTableEntry(string name, string value, bool isLocal = false)
		{
			string path = isLocal ? name : KeyPath(Current, name);
			AddStatement((isLocal ? "local " : "") + path + " = " + value);
			return path;
		}

		public void AddStatement(string statement)
		{
			_script.AppendLine(statement);
		}

		public void CloseTable()
		{
			_tables.Pop();
		}

		public override string ToString()
		{
			return _script.ToString();
		}

		/// <summary>
		/// parent に name のキーをつないだ Lua のパス。数は [n]、ドットを含む名前は ["x"]、true と false は [true] と [false]、
		/// ほかはドットの後に続ける（parent が空ならそのまま）。
		/// </summary>
		internal static string KeyPath(string parent, string name)
		{
			int i;
			if (int.TryParse(name, out i)) return parent + string.Format("[{0}]", i);
			if (name.Contains(".")) return parent + string.Format("[\"{0}\"]", name);
			if (name == "true" || name == "false") return parent + string.Format("[{0}]", name);
			return parent + (parent == "" ? "" : ".") + name;
		}
	}
}
