using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.src.Controls;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.Tests
{
    /// <summary>
    /// What the job tests do in the main window: press a ribbon button, find a task or a grid
    /// cell and focus it.
    /// </summary>
    internal static class MainWindowSteps
    {
        public static IEnumerable<BaseItem> AllItems(SubItemsCollection items) =>
            items.Cast<BaseItem>().SelectMany(item => new[] { item }.Concat(AllItems(item.SubItems)));

        /// <summary>
        /// Clicks the ribbon button of the type: a half-size button, else a large one or an entry
        /// of a drop-down.
        /// </summary>
        public static void Press(MainSolo main, RibbonButtonItemType type)
        {
            List<Control> controls = Ui.All(main).ToList();
            LeftImageLockableButtonItem small = controls.OfType<LeftImageLockableButtonItem>().FirstOrDefault(b => b.ButtonTypeProperty == type);
            if (small != null)
            {
                Ui.Click(small);
                return;
            }
            controls.OfType<RibbonBar>().SelectMany(bar => AllItems(bar.Items))
                .Concat(controls.OfType<CustomDropdownButtonUserControl>().SelectMany(dropdown => AllItems(dropdown.PopoverButton.SubItems)))
                .OfType<LockableButtonItem>().First(b => b.ButtonTypeProperty == type).RaiseClick();
            Application.DoEvents();
        }

        private static IEnumerable<BaseItem> Items(BaseItem item) =>
            new[] { item }.Concat(item.SubItems.Cast<BaseItem>().SelectMany(Items));

        /// <summary>
        /// A ribbon item by name, in any bar of the window (also in galleries and popovers).
        /// </summary>
        public static BaseItem Item(MainSolo main, string name) =>
            Ui.All(main).SelectMany(c => c is RibbonBar bar ? bar.Items.Cast<BaseItem>() : c is RibbonControl ribbon ? ribbon.Items.Cast<BaseItem>()
                    : c is CustomDropdownButtonUserControl popover && popover.PopoverButton != null ? new BaseItem[] { popover.PopoverButton } : new BaseItem[0])
                .SelectMany(Items).First(item => item.Name == name);

        /// <summary>
        /// Selects the ribbon tab, as a click on it does, then clicks its button of the type (or
        /// of the name).
        /// </summary>
        public static void Press(MainSolo main, string tab, RibbonButtonItemType type, string name = null)
        {
            ((ButtonItem)Item(main, tab)).Checked = true;
            Ui.Find<LeftImageLockableButtonItem>(main, button => name == null ? button.ButtonTypeProperty == type : button.Name == name).PerformClick();
            Application.DoEvents();
        }

        public static void PressNamed(MainSolo main, string name)
        {
            Ui.All(main).OfType<RibbonBar>().SelectMany(bar => AllItems(bar.Items)).Single(item => item.Name == name).RaiseClick();
            Application.DoEvents();
        }

        public static GridControl Grid(MainSolo main) => ((GridScreen)main.activeView).gridControl;

        /// <summary>
        /// The grid's rows: task and resource names, an assignment as "task>resource" in a task
        /// view and "resource>task" in a resource view.
        /// </summary>
        public static string[] Rows(MainSolo main) =>
            Grid(main).TRows.Select(row => row.Tag is Task task ? task.Name
                : row.Tag is Resource resource ? resource.Name : row.Tag is ResourceAssignment assignment
                ? (main.activeView.View.ItemsType == ClassType.Task ? assignment.Task.Name + ">" + assignment.Resource.Name : assignment.Resource.Name + ">" + assignment.Task.Name)
                : row.Tag.GetType().Name).ToArray();

        public static string[] Columns(MainSolo main) => Grid(main).TColumns.Cast<TColumn>().Skip(1).Select(column => column.Title).ToArray();

        public static Task TaskNamed(MainSolo main, string name) =>
            main.mFile.AllTasks.Cast<Task>().Single(task => task.Name == name);

        public static TCell Cell(GridControl grid, string taskName, int field) =>
            grid.TRows.Single(row => (row.Tag as Task)?.Name == taskName).Cells.First(cell => cell.FieldType == field);

        /// <summary>
        /// Focuses and selects the cell alone, as a click on it does.
        /// </summary>
        public static void Focus(GridControl grid, TCell cell)
        {
            grid.SelectAll(false);
            grid.FocusedCell = cell;
            grid.SelectCell(cell, true);
        }
    }
}
