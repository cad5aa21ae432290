/*
 * Numbers from 0 the tabs of the assignment, resource and task info forms, so in each enum the
 * default value is General.
 */
namespace Velvario.GalraLix.Forms
{
    public enum AssignmentInfoEnum
    {
        General = 0,
        Tracking = 1,
        Notes = 2,
    }

    public enum ResourceInfoEnum
    {
        General = 0,
        Costs = 1,
        Notes = 2,
        CustomFields = 3,
        WorkSchedule = 4,
    }

    public enum TaskInfoEnum
    {
        General = 0,
        Predecessors = 1,
        Resources = 2,
        Advanced = 3,
        Notes = 4,
        CustomFields = 5,
        Notification = 6,
    }
}
