/*
 * Static helpers that show errors, exceptions, plain messages and trace steps in a modal box
 * through HMessageBox. Each method picks the box's owner in the same order: the control the caller
 * passed, else the first form in Application.OpenForms, else none. The caption comes from the
 * shared static product field, with version added only by ShowError. These fields start empty, so
 * the host should set them before any message appears.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.src.support.Exceptions;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.IO.Compression;
using TalvaDor;

namespace EltaVo
{
    public class ErrorHandler
    {
        /// <summary>
        /// The private constructor stops instances from being created; every member is used through
        /// the class.
        /// </summary>
        private ErrorHandler()
        {
        }

        /// <summary>
        /// Public mutable settings shared by every caller. Product is the caption for all boxes.
        /// </summary>
        public static bool HPPMode = false;
        public static string appPath = "";
        public static string version = "";
        public static string product = "";
        /// <summary>
        /// Read once, when the class is first touched, and not refreshed afterwards.
        /// </summary>
        internal static string OSversion = System.Environment.OSVersion.ToString();
        internal static string NETversion = System.Environment.Version.ToString();
        //Austria language (with 24 hour time format) would be a starter for a global date time format
        internal static System.Globalization.DateTimeFormatInfo dtfi = new System.Globalization.CultureInfo("en-us").DateTimeFormat;

        /// <summary>
        /// Shows a message asking the user to contact support, with the error details.
        /// </summary>
        public static void ShowError(string mClass, string mMethod, Exception e, Control owner = null)
        {
            // Produces the header line, then "Class: X Method: Y", then the exception message, and
            // then the stack trace after a blank line.
            String Message = "Contact Velvario support with the below error details" + "\n\n";
            Message = Message + "Class: " + mClass + " Method: " + mMethod + "" + "\n";
            Message += e.Message;
            Message += "\n\nStack trace:\n";
            Message += e.StackTrace;
            // With no open forms, and no owner passed, the box is shown with a null owner.
            Control c = Application.OpenForms != null && Application.OpenForms.Count > 0 ? (Control)Application.OpenForms[0] : null;
            HMessageBox.Show(Message, product + " [" + version + "]", MessageBoxButtons.OK, MessageBoxIcon.Error, owner ?? c);
        }

        public static DialogResult ShowMessage(string message, System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK, Control owner = null)
        {
            Control c = Application.OpenForms != null && Application.OpenForms.Count > 0 ? (Control)Application.OpenForms[0] : null;
            return HMessageBox.Show(message, product, buttons, icon, owner ?? c);
        }

        public static DialogResult ShowException(Exception ex, System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK, Control owner = null)
        {
            Control c = Application.OpenForms != null && Application.OpenForms.Count > 0 ? (Control)Application.OpenForms[0] : null;
            return HMessageBox.Show(ex.Message, product, buttons, icon, owner ?? c);
        }

        public static DialogResult ShowException(LocalizedException ex, Lang lang = null, Control owner = null)
        {
            Control c = Application.OpenForms != null && Application.OpenForms.Count > 0 ? (Control)Application.OpenForms[0] : null;
            // The exception's MessageType is cast straight to MessageBoxIcon, so its numeric
            // values must match that enum's values.
            return HMessageBox.Show(ex.GetMessage(lang, true), product, MessageBoxButtons.OK, (MessageBoxIcon)ex.MessageType, owner ?? c);
        }

        /// <summary>
        /// There is no owner parameter, and the icon is fixed to Warning. The text is whatever
        /// GetPredecessorExceptionMessage builds for the given Lang.
        /// </summary>
        public static DialogResult ShowException(Lang lang, MPPPredecessorsException ex)
        {
            var errorGrid = ex.GetPredecessorExceptionMessage(lang);
            Control c = Application.OpenForms != null && Application.OpenForms.Count > 0 ? (Control)Application.OpenForms[0] : null;
            return HMessageBox.Show(errorGrid, product, MessageBoxButtons.OK, MessageBoxIcon.Warning, c);
        }

        public static void TraceStep(string mClass, string mMethod, string mStep, Control owner = null)
        {
            Control c = Application.OpenForms != null && Application.OpenForms.Count > 0 ? (Control)Application.OpenForms[0] : null;
            // This overload passes only text, caption and owner, so the buttons and icon are
            // whatever HMessageBox uses by default.
            HMessageBox.Show("Class: " + mClass + "\n Method: " + mMethod + "\n Step: " + mStep + "\n", product, owner ?? c);
        }

        internal static void LogSOAP(string mText)
        {
        }
    }
}
