using System;
using System.Collections.Generic;

namespace ValdeTra.support.UserActivity
{
    /// <summary>
    /// What the user did to the project's views, newest first, with who and when.
    /// </summary>
    public class UserActivityHistory
    {
        private readonly List<UserActivityViewModel> activities = new List<UserActivityViewModel>();

        public void AddSwitchViewActivity(string viewName)
        {
            Add("Switch view", viewName);
        }

        public void AddApplyTableActivity(string tableName)
        {
            Add("Apply table", tableName);
        }

        public void AddFilterByActivity(string filterName, bool highlight)
        {
            Add(highlight ? "Highlight" : "Filter", filterName);
        }

        public void AddGroupByActivity(string groupName)
        {
            Add("Group by", groupName);
        }

        public void DeleteAllActivities()
        {
            activities.Clear();
        }

        public UserActivityHistoryViewModel GetViewModel()
        {
            return new UserActivityHistoryViewModel { UserActivities = new List<UserActivityViewModel>(activities) };
        }

        private void Add(string action, string description)
        {
            activities.Insert(0, new UserActivityViewModel { Date = DateTime.Now, User = Environment.UserName, Action = action, Description = description });
        }
    }

    public class UserActivityHistoryViewModel
    {
        public List<UserActivityViewModel> UserActivities { get; set; }
    }

    public class UserActivityViewModel
    {
        public DateTime Date { get; set; }

        public string User { get; set; }

        public string Action { get; set; }

        public string Description { get; set; }
    }
}
