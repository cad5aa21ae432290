using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// Native touches on the task trees of the pickers, which WinForms does not offer. Where the
    /// native tree control is missing the calls do nothing.
    /// </summary>
    public static class TreeViewExtensions
    {
        private const int TV_FIRST = 0x1100;
        private const int TVM_SETITEM = TV_FIRST + 63;
        private const int TVIF_HANDLE = 0x0010;
        private const int TVIF_STATE = 0x0008;
        private const int TVIS_STATEIMAGEMASK = 0xF000;
        private const int WM_HSCROLL = 0x0114;
        private const int SB_LEFT = 6;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct TVITEM
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref TVITEM lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Removes the check box of one node of a tree with check boxes: its state image becomes
        /// none.
        /// </summary>
        public static void HideCheckBox(this TreeNode node)
        {
            if (node.TreeView == null || !node.TreeView.IsHandleCreated)
            {
                return;
            }

            TVITEM item = new TVITEM
            {
                mask = TVIF_HANDLE | TVIF_STATE,
                hItem = node.Handle,
                stateMask = TVIS_STATEIMAGEMASK,
                state = 0
            };
            try
            {
                SendMessage(node.TreeView.Handle, TVM_SETITEM, IntPtr.Zero, ref item);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        /// <summary>
        /// Scrolls the tree back to its left edge, which EnsureVisible may have scrolled away from.
        /// </summary>
        public static void ScrollTest(this TreeView treeView)
        {
            if (!treeView.IsHandleCreated)
            {
                return;
            }

            try
            {
                SendMessage(treeView.Handle, WM_HSCROLL, (IntPtr)SB_LEFT, IntPtr.Zero);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
