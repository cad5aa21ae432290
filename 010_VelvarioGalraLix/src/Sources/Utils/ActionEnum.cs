/*
 * Lists editing actions from 0. Values 0 to 5 are task actions, and 6 to 9 are the resource
 * counterparts of the first four, with no link or unlink for resources.
 */
namespace Velvario.GalraLix.Sources.Utils
{
    public enum ActionEnum
    {
        NEW_TASK = 0,
        DELETE_TASK = 1,
        PASTE_TASK = 2,
        MODIFY_TASK_PROPERTY = 3,
        LINK_TASK = 4,
        UNLINK_TASK = 5,
        NEW_RESOURCE = 6,
        DELETE_RESOURCE = 7,
        PASTE_RESOURCE = 8,
        MODIFY_RESOURCE_PROPERTY = 9,
    }
}
