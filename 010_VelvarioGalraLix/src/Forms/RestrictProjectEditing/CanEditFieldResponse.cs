/*
 * Holds two flags: whether editing is allowed, and whether the unlock dialog appeared.
 */
namespace Velvario.GalraLix.src.Forms.RestrictProjectEditing
{
	public class CanEditFieldResponse
	{
		public bool CanEdit { get; set; }
		public bool UnlockedDialogPresented { get; set; }
	}
}
