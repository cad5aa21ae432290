// Stands in for the collaboration server's hub "mppHub": a project joined by its Drive365 id is
// read from the drive's folder and kept as a model; the edits the clients send are made on it
// and saved back to the file, and every client of the project is told to fetch it again. Users
// and the cells they have selected are kept per project. Only the hub methods the program calls
// to join, read and edit cells, add, delete and indent tasks are here.
using System;
using ValdeTra.Support.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using CollaborationService.Shared.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValdeTra.Mpp;
using JoinMppResult = Velvario.CollaborationService.Shared.Models.JoinMppResult;
using Task = ValdeTra.Mpp.Task;

namespace CollaborationHub
{
    public class MppHub
    {
        /// <summary>
        /// The date format of the task texts sent: date and time, as the model reads them back.
        /// </summary>
        private const int DateFormat = 0;

        private static readonly int[] Colors = { unchecked((int)0xFFE8711A), unchecked((int)0xFF2E9E47), unchecked((int)0xFF8E44AD), unchecked((int)0xFFC0392B) };

        private readonly string driveFolder;
        private readonly HubServer server;
        private readonly Dictionary<string, SharedProject> projects = new Dictionary<string, SharedProject>();
        private readonly Dictionary<string, Member> members = new Dictionary<string, Member>();
        private int lastUserId;

        private class SharedProject
        {
            public string Path;
            public MPPFile File;
            public DateTime TimeStamp = DateTime.UtcNow;
            public readonly Dictionary<int, FocusCellModel> FocusCells = new Dictionary<int, FocusCellModel>();
        }

        private class Member
        {
            public SharedProject Project;
            public UserModel User;
        }

        internal MppHub(string driveFolder, HubServer server)
        {
            this.driveFolder = driveFolder;
            this.server = server;
        }

        /// <summary>
        /// The connection of the call being run (set by the server, under its lock).
        /// </summary>
        internal string Caller { get; set; }

        private Member Me => members[Caller];

        private SharedProject Project => Me.Project;

        private IEnumerable<string> ConnectionsOf(SharedProject project) => members.Where(m => m.Value.Project == project).Select(m => m.Key).ToList();

        #region Session

        public JoinMppResult JoinMpp(string drive365FileId, string name, bool exclusive, string password)
        {
            if (!projects.TryGetValue(drive365FileId, out SharedProject project))
            {
                string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(driveFolder, drive365FileId.TrimStart('/')));
                if (!path.StartsWith(System.IO.Path.GetFullPath(driveFolder), StringComparison.Ordinal) || !System.IO.File.Exists(path))
                {
                    return new JoinMppResult { UserId = -1 };
                }
                using (var stream = System.IO.File.OpenRead(path))
                {
                    project = new SharedProject { Path = path, File = new MPPFile(stream, System.IO.Path.GetFileName(path), null, false, null) };
                }
                projects[drive365FileId] = project;
            }
            int id = ++lastUserId;
            members[Caller] = new Member { Project = project, User = new UserModel { Id = id, Name = name, Color = Colors[id % Colors.Length] } };
            Tell(project, "updateUsers");
            return new JoinMppResult { UserId = id };
        }

        /// <summary>
        /// A connection that ended leaves its project; the others are told.
        /// </summary>
        internal void Leave(string connectionId)
        {
            lock (this)
            {
                if (members.TryGetValue(connectionId, out Member member))
                {
                    members.Remove(connectionId);
                    member.Project.FocusCells.Remove(member.User.Id);
                    Tell(member.Project, "updateUsers");
                    Tell(member.Project, "updateFocusCells", member.Project.FocusCells.Values.ToList());
                }
            }
        }

        public IEnumerable<UserModel> GetUsers() => members.Values.Where(m => m.Project == Project).Select(m => m.User).ToList();

        public IEnumerable<FocusCellModel> GetFocusCells() => Project.FocusCells.Values.ToList();

        public void SelectFocusCell(int uniqueId, int fieldType, bool inEdit) => Focus(uniqueId, -1, fieldType, inEdit);

        public void SelectFocusCellEmptyTRow(int emptyRowIndex, int fieldType, bool inEdit) => Focus(-1, emptyRowIndex, fieldType, inEdit);

        private void Focus(int uniqueId, int emptyRowIndex, int fieldType, bool inEdit)
        {
            Project.FocusCells[Me.User.Id] = new FocusCellModel { UserId = Me.User.Id, TaskUniqueId = uniqueId, EmptyRowIndex = emptyRowIndex, FieldType = fieldType, InEdit = inEdit, Color = Me.User.Color };
            foreach (string connection in ConnectionsOf(Project).Where(c => c != Caller))
            {
                server.CallClient(connection, "updateFocusCells", Project.FocusCells.Values.ToList());
            }
        }

        public bool IsProjectSaving() => false;

        #endregion

        #region Project

        public DateTime GetProjectModelTimeStamp() => Project.TimeStamp;

        public string GetProjectModelCompressed()
        {
            var model = new ProjectModel();
            foreach (Task task in Project.File.AllTasks.Cast<Task>().Skip(1))
            {
                var taskModel = new TaskModel { UniqueId = task.UniqueID };
                foreach (int fieldType in TaskModel.FieldTypes)
                {
                    string text = task.GetTaskFieldText(fieldType, DateFormat, null);
                    if (text != null)
                    {
                        taskModel.Fields[fieldType] = text;
                    }
                }
                model.Tasks.Add(taskModel);
            }
            return Compress(JsonConvert.SerializeObject(model));
        }

        public string GetOtherTaskFieldsCompressed(IEnumerable<int> fieldTypes)
        {
            var all = Project.File.AllTasks.Cast<Task>().Skip(1).Select(task => new TaskOtherFields
            {
                TaskUniqueId = task.UniqueID,
                Fields = fieldTypes.Select(f => new { f, text = task.GetTaskFieldText(f, DateFormat, null) }).Where(f => f.text != null).ToDictionary(f => f.f, f => f.text)
            });
            return Compress(JsonConvert.SerializeObject(all.ToList()));
        }

        private static string Compress(string text)
        {
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    gzip.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        #endregion

        #region Edits

        /// <summary>
        /// The field's text as typed; the shared value and team members sent along are not needed
        /// to set it.
        /// </summary>
        public void SetField(int uniqueId, int fieldType, string text, JToken fieldObject, JToken teamMembers)
        {
            Task task = Project.File.getTaskByUniqueID(uniqueId) ?? throw new ArgumentException("No task " + uniqueId + ".");
            task.SetField(fieldType, text);
            Changed();
        }

        public void AddTaskAbove(int uniqueId, int count, bool blank)
        {
            ViewData rows = Rows();
            int row = rows.AllTasks.IndexOf(Project.File.getTaskByUniqueID(uniqueId));
            rows.InsertTasks(row < 0 ? rows.AllTasks.Count : row, count, blank);
            Changed();
        }

        public void DeleteTasks(List<int> uniqueTasksId)
        {
            Rows().DeleteTasks(new ArrayList(uniqueTasksId.Select(Project.File.getTaskByUniqueID).Where(t => t != null).ToList()));
            Changed();
        }

        public void Indent(List<int> uniqueTasksId)
        {
            Rows().IndentTasks(uniqueTasksId.Select(Project.File.getTaskByUniqueID).Where(t => t != null).ToList(), 1);
            Changed();
        }

        /// <summary>
        /// All tasks but the project's summary, in file order, as rows to edit.
        /// </summary>
        private ViewData Rows()
        {
            MPPFile file = Project.File;
            ViewData view = file.Views[file.DefaultViewName];
            view.Fill(file, view.Name);
            view.AllTasks = new ArrayList(file.AllTasks.Cast<Task>().Skip(1).ToList());
            return view;
        }

        /// <summary>
        /// The project is saved to its file and every client of it is told to fetch it again.
        /// </summary>
        private void Changed()
        {
            SharedProject project = Project;
            DateTime now = DateTime.UtcNow;
            project.TimeStamp = now > project.TimeStamp ? now : project.TimeStamp.AddTicks(1);
            Tell(project, "projectSaveStatus", true);
            project.File.Save(project.Path);
            Tell(project, "projectSaveStatus", false);
            Tell(project, "updateProject");
        }

        private void Tell(SharedProject project, string method, params object[] args)
        {
            foreach (string connection in ConnectionsOf(project))
            {
                server.CallClient(connection, method, args);
            }
        }

        #endregion
    }
}
