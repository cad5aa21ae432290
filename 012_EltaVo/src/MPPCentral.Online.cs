/*
 * Builds Project entries from three kinds of server data (an XML status node, a status data-set
 * row, or a client-object-model published project) and loads one published project into an
 * MPPFile. ProcessOnline finds the project by the UID stored on its Project entry and fetches its
 * tasks, resources and assignments. It then creates resources first, then tasks, and finally links
 * each assignment through GUID-keyed lookup tables. Load progress is raised at 1, 20, 30, 55 and
 * 75 along the way.
 */
using System;
using System.Data;
using System.Xml;
using Microsoft.ProjectServer.Client;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Task = ValdeTra.Mpp.Task;

namespace EltaVo
{
    public partial class MPPCentral
    {
        public partial class Project
        {
            /// <summary>
            /// Set by every constructor and empty whenever the project is not checked out or no
            /// user is given.
            /// </summary>
            public string CheckedoutUser;

            /// <summary>
            /// A project of a Project Server 2003 ProjectsStatus reply. Its name is "prefix.version"
            /// (for example "Plan.Published"), split into Prefix and Version.
            /// </summary>
            internal Project(XmlNode node)
            {
                ID = Convert.ToInt32(node.SelectSingleNode("ProjectID").InnerText);
                Name = node.SelectSingleNode("ProjectName").InnerText;
                // A missing ProjectType node falls back to "0", so Type becomes 0.
                Type = Convert.ToInt32(node.SelectSingleNode("ProjectType")?.InnerText ?? "0");
                // The split is at the last dot, so "A.B.C" gives Prefix "A.B" and Version "C", and
                // a name without a dot gives the whole name as Prefix and an empty Version.
                int dot = Name.LastIndexOf('.');
                Prefix = dot < 0 ? Name : Name.Substring(0, dot);
                Version = dot < 0 ? "" : Name.Substring(dot + 1);
                CheckedoutUser = node.SelectSingleNode("ProjectCheckedoutUser")?.InnerText ?? "";
                // Only the exact text "1" counts as checked out, and a missing node gives false.
                Checkedout = node.SelectSingleNode("ProjectCheckedout")?.InnerText == "1";
                XmlNode saved = node.SelectSingleNode("ProjectLastSaved");
                // A missing save time becomes DateTime.MinValue, and Unspecified applies no
                // time-zone conversion to the parsed value.
                LastModified = saved == null ? DateTime.MinValue : XmlConvert.ToDateTime(saved.InnerText, XmlDateTimeSerializationMode.Unspecified);
            }

            /// <summary>
            /// A project row of a Project Server 2007 ReadProjectStatus data set, numbered by its
            /// position in the list. A project checked out holds the session that has it.
            /// </summary>
            internal Project(DataRowView row, int position)
            {
                // ID is the list position, not a server number, and ProcessOnline finds the
                // project on the server by UID.
                ID = position;
                UID = GetGuid(row.Row, "PROJ_UID");
                Name = GetText(row.Row, "PROJ_NAME");
                Prefix = Name;
                Type = GetInt32(row.Row, "PROJ_TYPE");
                Version = "";
                SessionDescr = GetText(row.Row, "PROJ_SESSION_DESCRIPTION");
                // Checked out means the checkout GUID is not empty, and only then does the session
                // description serve as the user.
                Checkedout = GetGuid(row.Row, "PROJ_CHECKOUTBY") != Guid.Empty;
                CheckedoutUser = Checkedout ? SessionDescr : "";
                LastModified = GetDateTime(row.Row, "PROJ_LAST_SAVED");
            }

            /// <summary>
            /// Builds an entry from a client-object-model published project, numbered by position.
            /// Type is not set, and the checkout user stays empty because only a flag is read.
            /// </summary>
            internal Project(PublishedProject project, int position)
            {
                ID = position;
                UID = project.Id;
                Name = project.Name;
                Prefix = Name;
                Version = "";
                Checkedout = project.IsCheckedOut;
                CheckedoutUser = "";
                LastModified = project.LastSavedDate;
            }
        }

        /// <summary>
        /// Loads the published project with index _ProjectID from Project Online through the client
        /// object model: its tasks, then its resources, then the assignments that join them, each
        /// looked up by GUID as Process2007 does with the server's data set.
        /// </summary>
        private void ProcessOnline(MPPFile file, int _ProjectID)
        {
            file.RaiseLoadProgressChanged(1);
            Project proj = (Project)Projects[_ProjectID];
            // Every published project is fetched in one query and matched by Id against the stored
            // UID.
            CSOMProject.Load(CSOMProject.Projects);
            CSOMProject.ExecuteQuery();
            PublishedProject published = null;
            foreach (PublishedProject p in CSOMProject.Projects)
                if (p.Id == proj.UID) published = p;
            if (published == null)
                throw new ArgumentException("Project " + proj.Name + " not found");
            // All three collections are queued and fetched in one round trip, which must happen
            // before they are enumerated below.
            CSOMProject.Load(published.Tasks);
            CSOMProject.Load(published.ProjectResources);
            CSOMProject.Load(published.Assignments);
            CSOMProject.ExecuteQuery();
            file.RaiseLoadProgressChanged(20);

            // These lists map each server GUID to the local object created for it, and Add throws
            // on a duplicate GUID.
            SortedList taskList = new SortedList();
            SortedList resourceList = new SortedList();
            int id = 1;
            foreach (PublishedProjectResource r in published.ProjectResources)
            {
                Resource resource = file.addResource();
                resourceList.Add(r.Id, resource);
                // Local IDs are renumbered from 1 in enumeration order and are unrelated to server
                // IDs.
                resource.UniqueID = resource.ID = id++;
                resource.IsNull = false;
                resource.Name = r.Name;
            }
            file.RaiseLoadProgressChanged(30);
            file.AllTasks.Clear();
            id = 1;
            foreach (PublishedTask t in published.Tasks)
            {
                Task task = file.addTask();
                taskList.Add(t.Id, task);
                task.UniqueID = task.ID = id++;
                task.VisibleID = task.ID;
                task.Name = t.Name;
                task.OutlineLevel = t.OutlineLevel;
                task.Start = new MPPDate(file, t.Start);
                task.Finish = new MPPDate(file, t.Finish);
                task.Milestone = new MPPBool(file, t.IsMilestone);
                task.Summary = new MPPBool(file, t.IsSummary);
                task.PercentComplete = new MPPPercent(file, (decimal)t.PercentComplete);
                // One MPPDuration instance is shared by all three slack fields.
                task.FreeSlack = task.StartSlack = task.FinishSlack = new MPPDuration(file, 0.0, -1);
                // A header start year below 1980 counts as unset, so the first task's start
                // replaces it; after that only earlier starts do.
                if (file.ProjectHeader.StartDate.Year < 1980 || t.Start < file.ProjectHeader.StartDate)
                    file.ProjectHeader.StartDate = t.Start;
                // The header finish only moves later, so it ends at the latest task finish.
                if (t.Finish > file.ProjectHeader.FinishDate)
                    file.ProjectHeader.FinishDate = t.Finish;
            }
            file.RaiseLoadProgressChanged(55);
            foreach (PublishedAssignment a in published.Assignments)
            {
                // An assignment whose task was not loaded is skipped, while a missing resource
                // still yields an assignment without a resource.
                Task task = taskList.Contains(a.TaskId) ? (Task)taskList[a.TaskId] : null;
                Resource resource = resourceList.Contains(a.ResourceId) ? (Resource)resourceList[a.ResourceId] : null;
                if (task == null)
                    continue;
                ResourceAssignment assignment = resource != null ? task.addResourceAssignment(resource) : task.addResourceAssignment();
                // The link is stored on both sides, the task and the resource.
                if (resource != null)
                    resource.addResourceAssignment(assignment);
                assignment.Start = new MPPDate(file, a.Start);
                assignment.Finish = new MPPDate(file, a.Finish);
            }
            // Runs only after every task and assignment has been created.
            reprocessTaskData(file);
            file.RaiseLoadProgressChanged(75);
        }
    }
}
