/*
 * Five custom cursors are loaded once into static fields by the static constructor. That
 * constructor runs before the first use of the class. Each cursor is read as a byte array from the
 * assembly's embedded resources and wrapped in a memory stream. The instance constructor only
 * creates an empty component container.
 */
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace Velvario.GalraLix.Screens.Common {
	public class CustomCursors {
		private System.ComponentModel.Container components = null;

		//Cursor references
		public static Cursor CursorDownArrow;
		public static Cursor CursorRightArrow;
		public static Cursor CursorCross;
		public static Cursor CursorVResize;
		public static Cursor CursorMove;

		public CustomCursors() {
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		static CustomCursors()
		{ 
			// The base name must match the embedded resource file's name for GetObject to find the
			// cursor entries.
			ResourceManager r = new ResourceManager("Velvario.GalraLix.Screens.Common.CustomCursors", typeof(CustomCursors).Module.Assembly);

			CursorCross       = new Cursor(new MemoryStream((byte[])r.GetObject("cursorCross")));
			CursorDownArrow   = new Cursor(new MemoryStream((byte[])r.GetObject("cursorDownArrow")));
			CursorRightArrow  = new Cursor(new MemoryStream((byte[])r.GetObject("cursorRightArrow")));
			CursorVResize     = new Cursor(new MemoryStream((byte[])r.GetObject("cursorVResize")));
			CursorMove        = new Cursor(new MemoryStream((byte[])r.GetObject("cursorMove")));
		}
	}
}
