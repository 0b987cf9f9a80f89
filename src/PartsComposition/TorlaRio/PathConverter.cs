using System;
using System.Drawing;
using System.IO;

namespace TorlaRio
{
	public static class PathConverter
	{
		/// <summary>
		/// The path of path relative to the folder basePath. Where their roots differ, path is returned as it is.
		/// </summary>
		public static string AbsolutePathToRelativePath(string path, string basePath)
		{
			string[] target = Path.GetFullPath(path).Split(Path.DirectorySeparatorChar);
			string[] from = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
			int common = 0;
			while (common < target.Length - 1 && common < from.Length && string.Equals(target[common], from[common], StringComparison.OrdinalIgnoreCase))
				common++;
			if (common == 0) return path;
			string[] parts = new string[from.Length - common + target.Length - common];
			for (int i = 0; i < from.Length - common; i++)
				parts[i] = "..";
			Array.Copy(target, common, parts, from.Length - common, target.Length - common);
			return string.Join(Path.DirectorySeparatorChar.ToString(), parts);
		}

		/// <summary>
		/// The distance between two points in pixels.
		/// </summary>
		public static double DistanceFrom(this Point p, Point other)
		{
			int dx = p.X - other.X;
			int dy = p.Y - other.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}
	}
}
