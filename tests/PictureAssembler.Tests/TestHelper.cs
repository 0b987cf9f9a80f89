using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using NUnit.Framework;

namespace PictureAssembler.Tests
{
	/// <summary>
	/// A temporary folder made the current directory for each test, with small pictures written into it.
	/// </summary>
	public abstract class TempFolderTest
	{
		protected string Dir;
		string _oldDir;

		[SetUp]
		public virtual void SetUp()
		{
			_oldDir = Environment.CurrentDirectory;
			Dir = Path.Combine(Path.GetTempPath(), "pa-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
			Environment.CurrentDirectory = Dir;
		}

		[TearDown]
		public virtual void TearDown()
		{
			Environment.CurrentDirectory = _oldDir;
			Directory.Delete(Dir, true);
		}

		/// <summary>
		/// Writes a PNG of one colour and returns its full path.
		/// </summary>
		protected string Picture(string name, int width, int height, Color color, string folder = null)
		{
			string path = Path.Combine(folder ?? Dir, name + ".png");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (Bitmap bmp = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bmp))
					g.Clear(color);
				bmp.Save(path);
			}
			return path;
		}

		protected static Bitmap Render(PartsComposition.Composition c, bool editor)
		{
			Bitmap bmp = new Bitmap(c.Size.Width, c.Size.Height);
			using (Graphics g = Graphics.FromImage(bmp))
				c.DrawTo(g, editor);
			return bmp;
		}

		protected static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control ch in All(c))
					yield return ch;
			}
		}

		/// <summary>
		/// Answers the next modal windows in turn, from a timer that runs inside their message loops. Each step
		/// may fill the window in and gives the answer: in the program's own dialogs the button with that
		/// DialogResult is clicked, in a file dialog Save or Open, else the window's DialogResult is set. A window
		/// still open at the next tick (a file dialog not yet filled in) is answered again. Disposing the timer
		/// returned drops the steps left.
		/// </summary>
		protected static System.Windows.Forms.Timer Answer(params Func<Form, DialogResult>[] steps)
		{
			Queue<Func<Form, DialogResult>> queue = new Queue<Func<Form, DialogResult>>(steps);
			Form current = null;
			DialogResult result = DialogResult.None;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				if (current == null || !current.Visible)
				{
					current = queue.Count == 0 ? null : Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x != current);
					if (current == null)
					{
						if (queue.Count == 0) timer.Dispose();
						return;
					}
					result = queue.Dequeue()(current);
				}
				bool file = current.GetType().Name == "DialogForm" && result == DialogResult.OK;
				bool ours = !current.GetType().FullName.StartsWith("System.");
				Button b = All(current).OfType<Button>().FirstOrDefault(x => file ? x.Text == "Save" || x.Text == "Open" : ours && x.DialogResult == result);
				object thumbnails = file ? ThumbnailLock(current) : null;
				if (thumbnails != null && !Monitor.TryEnter(thumbnails)) return;
				try
				{
					if (b != null) b.PerformClick();
					else current.DialogResult = result;
				}
				finally
				{
					if (thumbnails != null) Monitor.Exit(thumbnails);
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// The lock of the thread that makes a Mono file dialog's thumbnails. That thread waits for the dialog
		/// while it holds the lock, and closing the dialog waits for the lock, so a file dialog is answered
		/// only while the lock is free, and holding it.
		/// </summary>
		static object ThumbnailLock(Form dialog)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			Control view = All(dialog).First(c => c.GetType().Name == "MWFFileView");
			object creator = view.GetType().GetField("thumbCreator", flags).GetValue(view);
			return creator == null ? null : creator.GetType().GetField("lockobject", flags).GetValue(creator);
		}

		protected static Func<Form, DialogResult> Reply(DialogResult r)
		{
			return f => r;
		}

		protected static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		protected static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}

		protected static T Get<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		protected static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
		}

		static IntPtr display;

		[DllImport("libX11.so.6")]
		static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport("libX11.so.6")]
		static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
		[DllImport("libX11.so.6")]
		static extern int XSync(IntPtr display, bool discard);
		[DllImport("libXtst.so.6")]
		static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool isPress, IntPtr delay);
		[DllImport("libXtst.so.6")]
		static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, IntPtr delay);

		/// <summary>
		/// Presses or releases the left Shift key in the X server, as a person would.
		/// </summary>
		protected static void Shift(bool down)
		{
			if (display == IntPtr.Zero) display = XOpenDisplay(IntPtr.Zero);
			XTestFakeKeyEvent(display, XKeysymToKeycode(display, (IntPtr)0xffe1), down, IntPtr.Zero);
			XSync(display, false);
		}

		/// <summary>
		/// Moves the mouse pointer to a point on the screen in the X server, as a person would.
		/// </summary>
		protected static void PointerTo(Point screen)
		{
			if (display == IntPtr.Zero) display = XOpenDisplay(IntPtr.Zero);
			XTestFakeMotionEvent(display, -1, screen.X, screen.Y, IntPtr.Zero);
			XSync(display, false);
		}
	}
}
