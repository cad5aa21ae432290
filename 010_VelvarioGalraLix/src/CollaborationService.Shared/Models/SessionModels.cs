using System.Collections.Generic;
using ValdeTra.support.Fill;

namespace CollaborationService.Shared.Models
{
    /// <summary>
    /// A user in a shared session; Color is ARGB.
    /// </summary>
    public class UserModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int Color { get; set; }
    }

    /// <summary>
    /// The cell a user has selected: a task's field, or (TaskUniqueId -1) a field of an empty row.
    /// </summary>
    public class FocusCellModel
    {
        public int UserId { get; set; }

        public int TaskUniqueId { get; set; }

        public int EmptyRowIndex { get; set; }

        public int FieldType { get; set; }

        public bool InEdit { get; set; }

        public int Color { get; set; }
    }

    /// <summary>
    /// What the user sees when an edit is sent: the selected cells, the tasks in view order, the
    /// collapsed ones and the columns' field types.
    /// </summary>
    public class CollaborationViewModel
    {
        public object Selection { get; set; }

        public List<int> TaskUniqueIdList { get; set; }

        public HashSet<int> CollapsedTasksUniqueIds { get; set; }

        public int[] ColumnsFieldType { get; set; }
    }

    public class FillViewModel
    {
        public List<int> FillFromUniqueIds { get; set; }

        public List<int> FillToItemsRowIndex { get; set; }

        public List<int> SelectedFieldType { get; set; }

        public FillType Type { get; set; }
    }

    public class UniqueIdAndFieldType
    {
        public int UniqueId { get; set; }

        public int FieldType { get; set; }
    }
}
