/*
 * Picks what an Excel export maps: tasks, resources or assignments, numbered from 0 so Tasks is
 * the default.
 */
namespace Velvario.GalraLix.src.Forms.ExportToExcelWizard
{
    public enum ExportToExcelMappingType
    {
        Tasks = 0,
        Resources = 1,
        Assignments = 2,
    }
}
