/*
 * Holds a change callback and the column enums for grid panels. The column-set enums count from 1,
 * while ColumnControlType counts from 0 and names the kind of control a column uses.
 */
namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>
    /// It takes only the sender, with no event arguments. Screens.Common declares a delegate with
    /// the same name and signature in another namespace, so files that import both namespaces need
    /// a qualified name.
    /// </summary>
    public delegate void ChangedEventHandler(object sender);

    internal enum ColumnAssignResource
    {
        Name = 1,
        Units = 2,
        Cost = 3,
    }

    internal enum ColumnChangeWorkingTime
    {
        Name = 1,
        StartDate = 2,
        FinishDate = 3,
    }

    /// <summary>
    /// This is the only enum here that starts at 0, so default(ColumnControlType) is TextBox.
    /// </summary>
    public enum ColumnControlType
    {
        TextBox = 0,
        ComboBoxWithText = 1,
        ComboBoxTouch = 2,
        DateTimePicker = 3,
        UnitsUpAndDown = 4,
        LagUpAndDown = 5,
        Image = 6,
        DurationUpAndDown = 7,
        CheckBox = 8,
        TextBoxWithTaskList = 9,
        ResourcesList = 10,
    }

    internal enum ColumnHoliday
    {
        Name = 1,
        StartDate = 2,
        FinishDate = 3,
        Yearly = 4,
    }

    internal enum ColumnPredecessors
    {
        Id = 1,
        Name = 2,
        Type = 3,
        Lag = 4,
    }

    internal enum ColumnResource
    {
        Name = 1,
        AssignmentOwner = 2,
        Units = 3,
        Cost = 4,
    }

    internal enum ColumnWorkWeeks
    {
        Name = 1,
        StartDate = 2,
        FinishDate = 3,
    }
}
