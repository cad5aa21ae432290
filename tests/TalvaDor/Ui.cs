using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace TalvaDorTests
{
	/// <summary>
	/// Runs WinForms test code on its own STA thread and plays mouse clicks and typing into
	/// controls the way the window system delivers them (through the controls' On* handlers).
	/// </summary>
	internal static class Ui
	{
		[ThreadStatic] private static Exception s_callbackError;

		public static void Run(Action body)
		{
			Exception error = null;
			var thread = new Thread(() =>
			{
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				try { body(); }
				catch (Exception e) { error = e; }
				finally
				{
					error = s_callbackError ?? error;
					foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
					// libgdiplus is not safe across threads: the test's leftover fonts and images are
					// finalized here, before the next test draws, not on the finalizer thread meanwhile.
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null) throw new Exception(error.Message, error);
		}

		public static Form Show(params Control[] controls)
		{
			var form = new Form { Width = 500, Height = 400 };
			form.Controls.AddRange(controls);
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static void Leave(Control c)
		{
			Raise(c, "OnLeave", EventArgs.Empty);
			Application.DoEvents();
		}

		private static void Raise(Control c, string name, EventArgs e) =>
			c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { e.GetType() }, null)
				.Invoke(c, new object[] { e });

		public static void Click(Control c, MouseButtons button = MouseButtons.Left)
		{
			var e = new MouseEventArgs(button, 1, c.Width / 2, c.Height / 2, 0);
			Raise(c, "OnMouseDown", e);
			Raise(c, "OnClick", e);
			Raise(c, "OnMouseClick", e);
			Raise(c, "OnMouseUp", e);
			Application.DoEvents();
		}

		public static void Key(Control c, Keys key)
		{
			Raise(c, "OnKeyDown", new KeyEventArgs(key));
			Application.DoEvents();
		}

		/// <summary>
		/// Types text into a text box and leaves it, as a user tabbing away would.
		/// </summary>
		public static void Type(TextBox box, string text)
		{
			box.Focus();
			box.Text = text;
			Leave(box);
		}

		public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control =>
			All(parent).OfType<T>().First(c => match == null || match(c));

		public static System.Collections.Generic.IEnumerable<Control> All(Control parent) =>
			parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

		/// <summary>
		/// Runs body and tells whether a form of type T was open (loaded) meanwhile, even one that
		/// closed itself before a WhenShown timer could see it, or before it was drawn (every
		/// message the loop takes is checked).
		/// </summary>
		public static bool Shows<T>(Action body) where T : Form
		{
			var filter = new ShownFilter<T>();
			Application.AddMessageFilter(filter);
			try { body(); }
			finally { Application.RemoveMessageFilter(filter); }
			return filter.Seen;
		}

		private sealed class ShownFilter<T> : IMessageFilter where T : Form
		{
			public bool Seen;

			public bool PreFilterMessage(ref Message m)
			{
				Seen = Seen || Application.OpenForms.OfType<T>().Any();
				return false;
			}
		}

		/// <summary>
		/// Once a visible form of type T is open (e.g. inside a modal Show), runs act on it once.
		/// </summary>
		public static void WhenShown<T>(Action<T> act) where T : Form
		{
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
				if (form == null) return;
				timer.Dispose();
				try { act(form); }
				catch (Exception ex)
				{
					s_callbackError = s_callbackError ?? ex;
					foreach (var open in Application.OpenForms.Cast<Form>().Reverse().ToList()) open.Close();
				}
			};
			timer.Start();
		}
	}
}
