using UPSClient_PCL.Models.TemplateOptions;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace Velvario.GlobalTemplate.Standard
{
    public static class Extensions
    {
        /// <summary>
        /// The schedule box's index for the options: 0 full time, 1 part time, 2 custom.
        /// </summary>
        public static int GetScheduleIndex(ResourceOptions options)
        {
            switch (options.ScheduleType)
            {
                case ScheduleTypes.PartTime:
                    return 1;
                case ScheduleTypes.Custom:
                    return 2;
                default:
                    return 0;
            }
        }
    }
}
