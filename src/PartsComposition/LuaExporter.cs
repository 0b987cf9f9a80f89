using System;
using System.Collections.Generic;
using System.Text;

namespace PartsComposition
{
	/// <summary>
	/// Writes a Lua script that builds nested tables.
	/// </summary>
	public class LuaExporter
	{
		StringBuilder _script = new StringBuilder();
		/// <summary>
		/// Paths of the open tables; the top one is the current table.
		/// </summary>
		Stack<string> _tables = new Stack<string>();

		string Current
		{
			get { return _tables.Count == 0 ? "" : _tables.Peek(); }
		}

		/// <summary>
		/// Opens a table under the current one, made only where it is not there yet, and makes it current. The first call opens the root, a global.
		/// </summary>
		public void NewTableIfBlank(string name)
		{
			string path = KeyPath(Current, name);
			AddStatement(path + " = " + path + " or {}");
			_tables.Push(path);
		}

		/// <summary>
		/// Writes an entry into the current table and returns its path. With isLocal true it writes a local variable and returns its name.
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
		/// The Lua path of parent with the key name added: a number as [n], a name with a dot as ["x"], true and false as
		/// [true] and [false], any other name after a dot (alone when parent is empty).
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
