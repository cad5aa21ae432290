/// <summary>
/// Numbers the columns of a bar-style grid from 1, in the order Name, Appearance, ShowForTasks,
/// Row, From and To.
/// </summary>
internal enum ColumnBarStyle
{
    Name = 1,
    Appearance = 2,
    ShowForTasks = 3,
    Row = 4,
    From = 5,
    To = 6,
}
