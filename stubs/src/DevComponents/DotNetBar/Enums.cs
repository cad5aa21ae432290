// Stands in for the enumerations of DevComponents DotNetBar that the program names.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType
    {
        Inherit,
        Square,
        Rounded,
        Rectangular
    }

    public enum eDotNetBarStyle
    {
        OfficeXP,
        Office2003,
        VS2005,
        Office2007,
        Windows7,
        Metro,
        OfficeMobile2014,
        StyleManagerControlled
    }

    public enum eButtonColor
    {
        Flat,
        BlueWithBackground,
        MagentaWithBackground,
        OrangeWithBackground
    }

    public enum eButtonTextAlignment
    {
        Center,
        Left,
        Right
    }

    public enum eImagePosition
    {
        Left,
        Top,
        Right,
        Bottom
    }

    public enum eItemAlignment
    {
        Near,
        Center,
        Far
    }

    public enum eHotTrackingStyle
    {
        Default,
        None,
        Image
    }

    public enum eSelectionMode
    {
        None,
        One,
        MultiSimple,
        MultiExtended
    }

    public enum eOrientation
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// A shortcut's value is the key combination that raises it.
    /// </summary>
    public enum eShortcut
    {
        None = 0,
        ShiftF2 = Keys.Shift | Keys.F2,
        AltF11 = Keys.Alt | Keys.F11
    }

    public enum eMouseState
    {
        None,
        MouseOver,
        Down
    }
}
