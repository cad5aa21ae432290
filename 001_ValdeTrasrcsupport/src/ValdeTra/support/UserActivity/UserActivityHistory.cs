/*
 * Records user actions as entries in call order, each stamped with a time and a user name and held
 * in memory. The Add…Activity helpers turn a fixed text key into the file's translated action
 * label and store the given name as the description. GetViewModel hands out a copy of the list for
 * display, and DeleteAllActivities empties it.
 */
using System;
using System.Collections.Generic;
using ValdeTra.Mpp;

namespace ValdeTra.support.UserActivity
{
    /// <summary>
    /// The project's history of notable edits: when, by which user, what and on what.
    /// </summary>
    public class UserActivityHistory
    {
        /// <summary>
        /// Used only for its Lang, which Text reads on every call, so a language set later is
        /// picked up.
        /// </summary>
        private readonly MPPFile file;

        private readonly List<UserActivityViewModel> activities = new List<UserActivityViewModel>();

        public UserActivityHistory(MPPFile file)
        {
            this.file = file;
        }

        public void AddActivity(string action, string description)
        {
            // Date is local DateTime.Now, not UTC, and User is the operating-system account
            // running the process.
            activities.Add(new UserActivityViewModel
            {
                Date = DateTime.Now,
                User = Environment.UserName,
                Action = action,
                Description = description
            });
        }

        public void AddApplyTableActivity(string tableName)
        {
            AddActivity(Text("kUserActivity_ApplyTable"), tableName);
        }

        public void AddSwitchViewActivity(string viewName)
        {
            AddActivity(Text("kUserActivity_SwitchView"), viewName);
        }

        public void AddFilterByActivity(string filterName, bool highlight)
        {
            AddActivity(Text(highlight ? "kUserActivity_HighlightFilter" : "kUserActivity_FilterBy"), filterName);
        }

        public void AddGroupByActivity(string groupName)
        {
            AddActivity(Text("kUserActivity_GroupBy"), groupName);
        }

        public UserActivityHistoryViewModel GetViewModel()
        {
            // The returned list is a new List, so later additions or DeleteAllActivities don't
            // change it. The entries themselves are shared.
            return new UserActivityHistoryViewModel { UserActivities = new List<UserActivityViewModel>(activities) };
        }

        public void DeleteAllActivities()
        {
            activities.Clear();
        }

        private string Text(string key)
        {
            // Falls back to the key itself when there is no Lang or the lookup returns null.
            return file.Lang?.ValueForKey(key) ?? key;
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
