/*
 * Turns a key press into a ribbon command. It builds a shortcut description from the key data,
 * compares it with the shortcut attached to each known ribbon button, and triggers the first
 * match. The buttons are collected once, from the instance lists of four button types, into a
 * static cache of RibbonButtonModel wrappers that record whether each button is a DotNetBar item
 * or a plain control. Triggering calls RaiseClick on DotNetBar items and MouseDownRaise on the
 * three custom control types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Velvario.GalraLix.src.Controls;
using ValdeTra.src.support.Tracking;
using ValdeTra.src.util;

namespace Velvario.GalraLix.src.Utils
{
    public static class ShortcutsHelper
    {
        /// <summary>
        /// Filled by GetAllButtons on first use and never rebuilt, so buttons created after that
        /// call are never matched.
        /// </summary>
        private static List<RibbonButtonModel> _ribbonButtons;

        /// <summary>
        /// Returns true only when a button with an equal shortcut was found and its action raised,
        /// and false otherwise.
        /// </summary>
        public static bool ExecuteButtonAction(Keys keyData)
        {
            RibbonButtonItemsManager.Shortcut shortcut = CreateShortcutObject(keyData);
            // A key pressed with none of Ctrl, Alt or Shift is never matched, so a bare F5 or
            // Delete returns false here before the button list is built.
            if (shortcut != null && !shortcut.Control && !shortcut.Alt && !shortcut.Shift)
            {
                return false;
            }

            List<RibbonButtonModel> ribbonButtons = GetAllButtons();

            foreach (RibbonButtonModel buttonModel in ribbonButtons)
            {
                // An exception from one button is tracked and the loop moves on to the next
                // button.
                try
                {
                    // Buttons with no properties or no shortcut cannot match and are skipped.
                    if (buttonModel.ButtonProperties == null)
                    {
                        continue;
                    }

                    if (buttonModel.ButtonProperties.Shortcut == null)
                    {
                        continue;
                    }

                    // The first equal shortcut wins. The list order is left-image buttons, then
                    // DotNetBar items, then checkbox buttons, then font buttons, as added in
                    // GetAllButtons.
                    if (buttonModel.ButtonProperties.Shortcut.Equals(shortcut))
                    {
                        RaiseeButtonActionClickEvent(buttonModel);

                        return true;
                    }
                }
                catch (Exception e)
                {
                    Tracking.TrackError(e);
                }
            }

            return false;
        }

        /// <summary>
        /// DotNetBar items get RaiseClick. Custom controls get MouseDownRaise, tried as a
        /// left-image button, then a checkbox button, then a font button. A control of any other
        /// type, a null control or an empty cache does nothing.
        /// </summary>
        private static void RaiseeButtonActionClickEvent(RibbonButtonModel model)
        {
            if(_ribbonButtons == null || _ribbonButtons.Count == 0)
            {
                return;
            }

            if (model.IsDotNetBarControl)
            {
                RibbonButtonItem item = (RibbonButtonItem)model.DotNetBarButton;
                item?.RaiseClick();

            }
            else
            {
                if(model.Button == null)
                {
                    return;
                }

                LeftImageLockableButtonItem itemLeft = model.Button as LeftImageLockableButtonItem;
                if(itemLeft != null)
                {
                    itemLeft.MouseDownRaise();
                    return;
                }

                RibbonCheckboxButton itemCheckbox = model.Button as RibbonCheckboxButton;

                if (itemCheckbox != null)
                {
                    itemCheckbox.MouseDownRaise();
                    return;
                }

                FontControllerButton itemFont = model.Button as FontControllerButton;

                if(itemFont != null)
                {
                    itemFont.MouseDownRaise();
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the cache once by wrapping every instance of the four button types that exists at
        /// that moment; later calls return the same list.
        /// </summary>
        private static List<RibbonButtonModel> GetAllButtons()
        {
            if (_ribbonButtons == null)
            {
                _ribbonButtons = new List<RibbonButtonModel>();

                _ribbonButtons.AddRange(GetLeftImageCustomButtonsToModelsList(LeftImageLockableButtonItem.GetAllInstances()));
                _ribbonButtons.AddRange(GetFullSizeCustomButtonsToModelsList(RibbonButtonItem.GetAllInstances()));
                _ribbonButtons.AddRange(GetRibbonCheckboxButtonsToModelsList(RibbonCheckboxButton.GetAllInstances()));
                _ribbonButtons.AddRange(GetFontControllerButtonsToModelsList(FontControllerButton.GetAllInstances()));
            }

            return _ribbonButtons;
        }

        /// <summary>
        /// Splits key data into the key code and the modifier flags. Example: Ctrl+Shift+F5 gives
        /// Key "F5", Control and Shift true, Alt false, Functional F5 and NeedsFunctionalPress
        /// true.
        /// </summary>
        public static RibbonButtonItemsManager.Shortcut CreateShortcutObject(Keys keyData)
        {
            // Keys.KeyCode masks off the modifier bits, so the stored key name carries no
            // modifiers.
            Keys key = keyData & Keys.KeyCode;

            bool isCtrlPressed = (keyData & Keys.Control) == Keys.Control;
            bool isAltPressed = (keyData & Keys.Alt) == Keys.Alt;
            bool isShiftPressed = (keyData & Keys.Shift) == Keys.Shift;

            RibbonButtonItemsManager.FunctionalKeys functional = MapToFunctionalKeys(key);
            // True when the mapped value lies between F1 and F12 in the FunctionalKeys ordering.
            bool needsFunctionalPress = functional >= RibbonButtonItemsManager.FunctionalKeys.F1 && functional <= RibbonButtonItemsManager.FunctionalKeys.F12;

            return new RibbonButtonItemsManager.Shortcut()
            {
                Key = key.ToString(),
                Control = isCtrlPressed,
                Alt = isAltPressed,
                Shift = isShiftPressed,
                NeedsFunctionalPress = needsFunctionalPress,
                Functional = functional
            };
        }

        /// <summary>
        /// Maps function, arrow, page, Home, End, Escape and Delete keys to their FunctionalKeys
        /// value; letters, digits and every other key give None.
        /// </summary>
        private static RibbonButtonItemsManager.FunctionalKeys MapToFunctionalKeys(Keys key)
        {
            switch (key)
            {
                case Keys.F1:
                    return RibbonButtonItemsManager.FunctionalKeys.F1;
                case Keys.F2:
                    return RibbonButtonItemsManager.FunctionalKeys.F2;
                case Keys.F3:
                    return RibbonButtonItemsManager.FunctionalKeys.F3;
                case Keys.F4:
                    return RibbonButtonItemsManager.FunctionalKeys.F4;
                case Keys.F5:
                    return RibbonButtonItemsManager.FunctionalKeys.F5;
                case Keys.F6:
                    return RibbonButtonItemsManager.FunctionalKeys.F6;
                case Keys.F7:
                    return RibbonButtonItemsManager.FunctionalKeys.F7;
                case Keys.F8:
                    return RibbonButtonItemsManager.FunctionalKeys.F8;
                case Keys.F9:
                    return RibbonButtonItemsManager.FunctionalKeys.F9;
                case Keys.F10:
                    return RibbonButtonItemsManager.FunctionalKeys.F10;
                case Keys.F11:
                    return RibbonButtonItemsManager.FunctionalKeys.F11;
                case Keys.F12:
                    return RibbonButtonItemsManager.FunctionalKeys.F12;
                case Keys.Left:
                    return RibbonButtonItemsManager.FunctionalKeys.LeftArrow;
                case Keys.Right:
                    return RibbonButtonItemsManager.FunctionalKeys.RightArrow;
                case Keys.Up:
                    return RibbonButtonItemsManager.FunctionalKeys.UpArrow;
                case Keys.Down:
                    return RibbonButtonItemsManager.FunctionalKeys.DownArrow;
                case Keys.Prior:
                    return RibbonButtonItemsManager.FunctionalKeys.PageUp;
                case Keys.Next:
                    return RibbonButtonItemsManager.FunctionalKeys.PageDown;
                case Keys.Home:
                    return RibbonButtonItemsManager.FunctionalKeys.Home;
                case Keys.End:
                    return RibbonButtonItemsManager.FunctionalKeys.End;
                case Keys.Escape:
                    return RibbonButtonItemsManager.FunctionalKeys.Esc;
                case Keys.Delete:
                    return RibbonButtonItemsManager.FunctionalKeys.Delete;
                default:
                    return RibbonButtonItemsManager.FunctionalKeys.None;
            }
        }

        /// <summary>
        /// The custom control types are wrapped with the control in Button and IsDotNetBarControl
        /// false. ButtonProperties comes from the button and is what shortcut matching reads.
        /// </summary>
        private static List<RibbonButtonModel> GetLeftImageCustomButtonsToModelsList(IEnumerable<LeftImageLockableButtonItem> buttons)
        {
            return buttons
                .Select(button => new RibbonButtonModel()
                {
                    Button = button,
                    IsDotNetBarControl = false,
                    ButtonProperties = button.ButtonProperties
                })
                .ToList();
        }

        /// <summary>
        /// DotNetBar items are the only ones stored in DotNetBarButton with IsDotNetBarControl
        /// true, which sends them down the RaiseClick path.
        /// </summary>
        private static List<RibbonButtonModel> GetFullSizeCustomButtonsToModelsList(IEnumerable<RibbonButtonItem> buttons)
        {
            return buttons
                .Select(button => new RibbonButtonModel()
                {
                    DotNetBarButton = button,
                    IsDotNetBarControl = true,
                    ButtonProperties = button.ButtonProperties
                })
                .ToList();
        }

        /// <summary>
        /// Checkbox buttons use the same plain-control wrapping as left-image buttons.
        /// </summary>
        private static List<RibbonButtonModel> GetRibbonCheckboxButtonsToModelsList(IEnumerable<RibbonCheckboxButton> buttons)
        {
            return buttons
                .Select(button => new RibbonButtonModel()
                {
                    Button = button,
                    IsDotNetBarControl = false,
                    ButtonProperties = button.ButtonProperties
                })
                .ToList();
        }
        /// <summary>
        /// Font controller buttons also use the plain-control wrapping, so they are triggered
        /// through MouseDownRaise.
        /// </summary>
        private static List<RibbonButtonModel> GetFontControllerButtonsToModelsList(IEnumerable<FontControllerButton> buttons)
        {
            return buttons
                .Select(button => new RibbonButtonModel()
                {
                    Button = button,
                    IsDotNetBarControl = false,
                    ButtonProperties = button.ButtonProperties
                })
                .ToList();
        }
    }


    /// <summary>
    /// Common wrapper over the four button types. IsDotNetBarControl tells which of Button or
    /// DotNetBarButton the factories above filled.
    /// </summary>
    public class RibbonButtonModel
    {
        public bool IsDotNetBarControl { get; set; }
        public Control Button { get; set; }
        public RibbonButtonItem DotNetBarButton { get; set; }
        public RibbonButtonItemsManager.RibbonButtonItem ButtonProperties { get; set; }
    }
}
