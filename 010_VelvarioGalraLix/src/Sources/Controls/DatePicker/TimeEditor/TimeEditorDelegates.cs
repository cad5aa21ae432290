/*
 * Declares the time editor's change callback, which takes the sender, and a key-down callback that
 * takes no arguments.
 */
namespace Velvario.GalraLix.Sources.Controls.DatePicker.TimeEditor
{
    public delegate void ChangeEventHandler(object sender);

    public delegate void KeyDownHandler();
}
