/*
 * A singleton client keeps a local MPP project in step with a shared copy held on a SignalR hub,
 * for the collaborative Gantt chart. Init must run before Start. Start hooks task field edits into
 * SetField and starts a background connect. Connect builds the hub connection, joins the file,
 * then pulls the save status, the project model, the users and the focus cells. Hub pushes trigger
 * further pulls, which decompress JSON models and apply them under MppLocker, gated by project
 * timestamps. Edit commands go out as hub invocations under a wait cursor, and an inactivity timer
 * offers to close the session.
 */
using CollaborationService.Shared.Convertors;
using CollaborationService.Shared.Models;
using CollaborationService.Shared.Utils;
using TalvaDor;
using Velvario.Graph.Mpp;
using Velvario.GalraLix.Controls.Collaborative;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.src.Forms.Password;
using Velvario.GalraLix.src.Screens.Collaborative_Gantt_Chart;
using ValdeTra.Mpp;
using static ValdeTra.Mpp.Filter;
using ValdeTra.support.CopyPasteCutDelete;
using ValdeTra.support.SharedMPPFieldTypes;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Hubs;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;

namespace Velvario.GalraLix.Screens.Collaborative_Gantt_Chart
{
    /// <summary>
    /// Owns the hub connection, the timers and the dialog references as instance fields of the
    /// single shared Instance, so the collaboration state lives in this one object.
    /// </summary>
    internal class CollaborationManager
    {
        /// <summary>
        /// Seconds the inactivity dialog stays open before the session closes as if the user
        /// answered No; 180 gives a countdown timer of 180000 ms.
        /// </summary>
        public const int SecondsForAutoCloseDialog = 180;
        /// <summary>
        /// Default hub address; the constructor may swap it for the beta endpoint, and Connect
        /// prefers the CollaborationServerUrl app setting over either.
        /// </summary>
        private string ServerUrl = @"https://collab.example/collaborationservice";
        private HubConnection _hubConnection;
        private IHubProxy _hubProxy;
        private MppConvertor _convertor;
        private CollaborativeGanttChart _collaborativeGanttChart;
        /// <summary>
        /// Set once the hub connection starts, and cleared by Disconnect and HubConnectionOnClosed;
        /// together with WasDisconnected it decides CanSendRequest.
        /// </summary>
        public bool Connected { get; set; }
        private string _name;
        private string _drive365FileId;
        /// <summary>
        /// Inactivity interval in seconds for the auto-close check; Start overwrites the default of
        /// 300 with the caller's timeout.
        /// </summary>
        public int SecondsForInactivity = 300;
        /// <summary>
        /// Server-assigned id of this client, -1 until JoinMpp returns a non-negative id;
        /// UpdateUsers uses it to keep the local user out of the remote name list.
        /// </summary>
        public int UserId = -1;
        /// <summary>
        /// Timestamp of the last project model asked for; it is reset to MinValue before each
        /// connect, so the first UpdateProject downloads the model.
        /// </summary>
        private DateTime _latestProjectModelTimeStamp = DateTime.MinValue;
        private MPPFile _file;
        private ICollaborationInfo _collaborationInfo;
        private ICollaborationInfoDialog _collaborationDialog;
        /// <summary>
        /// Guards this class's writes into the MPP model from hub data, in UpdateMpp and
        /// UpdateTaskOtherFields.
        /// </summary>
        public static readonly object MppLocker = new object();
        private object usersUpdateLocker = new object();
        /// <summary>
        /// Users keyed by server user id, rebuilt on each UpdateUsers call; it holds every user the
        /// hub returns, including the one whose id equals UserId.
        /// </summary>
        public ConcurrentDictionary<int, UserModel> OnlineUsers = new ConcurrentDictionary<int, UserModel>();
        /// <summary>
        /// Time of the last user edit request; the inactivity timer measures from it.
        /// </summary>
        private DateTime _timeStampLastRequest;
        private ITaskUpdateAutoCloseSessionDialog _autoCloseDialog;
        /// <summary>
        /// Inactivity timer, created anew on each successful connect and stopped by Disconnect.
        /// </summary>
        private System.Timers.Timer _timerCheckTimeStamp;

        #region Singleton

        /// <summary>
        /// Private so that instances come only through Instance; the flag selects the beta
        /// endpoint.
        /// </summary>
        private CollaborationManager(bool useBetaService = false)
        {
            if (useBetaService)
            {
                ServerUrl = @"https://collab.example/collaborationbeta";
            }
        }

        /// <summary>
        /// volatile so that the unlocked read in Instance sees a fully constructed object published
        /// by another thread.
        /// </summary>
        private static volatile CollaborationManager _instance;
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Created on first access with double-checked locking; the beta choice is read from
        /// Global.UPSEngine once, at creation.
        /// </summary>
        public static CollaborationManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new CollaborationManager(Global.UPSEngine.UseUpsBetaVersion);
                        }
                    }
                }
                return _instance;
            }
        }

        #endregion

        /// <summary>
        /// Stores the chart and the three dialog abstractions; it must run before Start, which uses
        /// all of them.
        /// </summary>
        public void Init(CollaborativeGanttChart collaborativeGanttChart, ICollaborationInfo collaborationInfo,
            ICollaborationInfoDialog collaborationDialog, ITaskUpdateAutoCloseSessionDialog autoCloseSessionDialog)
        {
            _collaborativeGanttChart = collaborativeGanttChart;
            _collaborationInfo = collaborationInfo;
            _collaborationDialog = collaborationDialog;
            _autoCloseDialog = autoCloseSessionDialog;
        }

        /// <summary>
        /// Marks the app, view and grid as collaborative, routes local field edits to the hub and
        /// starts connecting on a background task; it returns before the connection exists.
        /// </summary>
        public void Start(MPPFile file, string name, string drive365FileId, int rTcTimeout)
        {
            Global.app.InCollaboration = true;
            _collaborativeGanttChart.View.InCollaboration = true;
            _collaborativeGanttChart.gridControl.IsCollaborative = true;
            _file = file;
            _name = name;
            _drive365FileId = drive365FileId;
            _convertor = new MppConvertor(file);
            SecondsForInactivity = rTcTimeout;

            // Task field edits made through the MPP model are passed to SetField, so they reach
            // the hub keyed by task UniqueID; DisconnectAndExitFromTaskUpdate removes this hook.
            _file.TaskSetFieldAction = (task, fieldType, value) =>
            {
                SetField(task.UniqueID, fieldType, value);
            };

            _collaborationDialog.CloseDialog();
            // Cancel on the connection dialog ends collaboration. Connect closes the dialog, drops
            // the old hub and starts a fresh connect with the stored name and file id.
            _collaborationDialog.SetActionOnCancel(() =>
            {
                DisconnectAndExitFromTaskUpdate();
            });
            _collaborationDialog.SetActionOnConnect(() =>
             {
                 _collaborationDialog.CloseDialog();
                 Disconnect();
                 ConnectInBackground(_name, _drive365FileId);
             });
            ConnectInBackground(name, drive365FileId);
        }

        /// <summary>
        /// Leaves collaboration: closes the dialog, drops the hub, clears the collaborative flags
        /// and the field hook. By default it then opens a new Scrum file in HPP mode, or closes the
        /// file otherwise.
        /// </summary>
        public void DisconnectAndExitFromTaskUpdate(bool openNewFile = true)
        {
            _collaborationDialog.CloseDialog();
            Instance.Disconnect();
            Global.app.RefreshTaskUpdateUI(false);
            Global.app.InCollaboration = false;
            _collaborativeGanttChart.gridControl.IsCollaborative = false;
            _collaborativeGanttChart.View.InCollaboration = false;
            _file.TaskSetFieldAction = null;
            if (openNewFile)
            {
                if (Global.HPPMode)
                {
                    Global.app.FileNew(MPPFile.AgileMethodologies.Scrum);
                }
                else
                    Global.app.menuFileClose_Click(null, null);
            }

        }

        /// <summary>
        /// Runs the connect sequence on a thread-pool task and maps each ConnectResult to UI.
        /// Success installs the hub handlers and the inactivity timer. Failures disconnect and show
        /// a message, and a password error asks for a password and retries.
        /// </summary>
        private void ConnectInBackground(string name, string drive365FileId, bool reconect = false, string mppPassword = null)
        {
            Task.Run(async () =>
            {
                // The dialog text depends on whether this is a reconnect after a Reconnecting
                // event or a first load.
                _collaborationDialog.SetMainText(reconect
                    ? _file.Lang.ValueForKey("kCollaborate_Reconnecting...")
                    : _file.Lang.ValueForKey("kCollaborate_Loading..."));
                _collaborationDialog.ConnectIsShown = false;
                _collaborationDialog.ShowDialogNonBlocking();
                // Captures the old connection before Connect replaces _hubConnection, so it can be
                // disposed if a Disconnect ran in between.
                var hub = _hubConnection;
                MakeSurePerviousHubIsClosed(hub);
                // Makes the UpdateProject inside Connect fetch the model even when the server
                // timestamp matches the one from before.
                _latestProjectModelTimeStamp = DateTime.MinValue;
                var connectResult = await Connect(name, drive365FileId, mppPassword).ConfigureAwait(false);
                if (connectResult.Item1 == ConnectResult.Success)
                {
                    // updateProject and updateUsers pushes carry no data and make the handlers
                    // pull fresh state; focus cells and save status arrive as the push payload.
                    _hubProxy.On("updateProject", async () =>
                    {
                        await UpdateProject();
                    });
                    _hubProxy.On<IEnumerable<FocusCellModel>>("updateFocusCells", (focusedCells) =>
                    {
                        _collaborativeGanttChart.UpdateFocusCells(focusedCells, true);
                    });
                    _hubProxy.On("updateUsers", async () =>
                    {
                        await UpdateUsers();
                    });
                    _hubProxy.On<bool>("projectSaveStatus", (saving) =>
                    {
                        SetUIForSaving(saving);
                    });

                    // The inactivity timer starts only after a successful join.
                    SetTimerForAutoCloseSession();

                    // A Disconnect may have run while Connect was awaiting, for example through
                    // Cancel in the dialog; the new connection is then dropped instead of kept.
                    if (!CanSendRequest)
                    {
                        Disconnect();
                        return;
                    }
                    _collaborationDialog.CloseDialog();
                }
                else if (connectResult.Item1 == ConnectResult.MaxUsersExceeded)
                {
                    Disconnect();
                    HubConnectionOnClosed(_file.Lang.ValueForKey("kCollaborate_ReachMaximumUsers"), false);
                }
                else if (connectResult.Item1 == ConnectResult.FileOpenError)
                {
                    
                    Disconnect();
                    // For a password-protected file the dialog closes without a message. With no
                    // password yet the user is asked for one; otherwise the password tried was
                    // rejected and the session ends on the UI thread.
                    if (connectResult.Item2.ErrorCode == CollaborationService.Shared.Models.JoinMppResult.ErrorCodes.PasswordIsRequired)
                    {
                        HubConnectionOnClosed(false);
                        if (string.IsNullOrEmpty(mppPassword))
                        {
                            ConnectWithPassword(name, drive365FileId, reconect);
                        }
                        else
                        {
                            Global.app.Invoke(new Action(() =>
                            {
                                HMessageBox.Show(Global.app, Global.lang.ValueForKeyNewLine("kException_IncorectPass"), "",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                DisconnectAndExitFromTaskUpdate();
                            }));
                        }
                    }
                    else
                    {
                        // Other open errors show a generic message, or the name of the user
                        // holding the file exclusively when the server returns one.
                        HubConnectionOnClosed(connectResult.Item2.UserNameForExclusive == null
                            ? _file.Lang.ValueForKey("kCollaborate_CantOpenFile")
                            : string.Format(_file.Lang.ValueForKey("kCollaborate_ProjectIsOpenExclusiveBy"), connectResult.Item2.UserNameForExclusive), false);
                    }
                }
                else if(connectResult.Item1 == ConnectResult.NetworkError)
                {
                    // Network and unknown errors keep the Connect button visible, through the
                    // default connectIsShown, so the user can retry.
                    Disconnect();
                    HubConnectionOnClosed(_file.Lang.ValueForKey("kCollaborate_CantConnectToServerCheckInternet"));
                }
                else if (connectResult.Item1==ConnectResult.UnknownError)
                {
                    Disconnect();
                    HubConnectionOnClosed(_file.Lang.ValueForKey("kCollaborate_CantConnectToServerUnknownError"));
                }
            });
        }

        /// <summary>
        /// Shows the modal password form on the UI thread; OK restarts the connect with the entered
        /// password, and any other result leaves collaboration.
        /// </summary>
        private void ConnectWithPassword(string name, string drive365FileId, bool reconect)
        {
            Global.app.Invoke((Action) (() =>
            {
                using (RequestPassword requestPassword = new RequestPassword())
                {
                    requestPassword.ShowDialog(Global.app);
                    if (requestPassword.DialogResult == DialogResult.OK)
                    {
                        ConnectInBackground(name, drive365FileId, reconect,requestPassword.Password);
                    }
                    else
                    {
                        DisconnectAndExitFromTaskUpdate();
                    }
                }
            }));
            
        }

        /// <summary>
        /// Status text driven by the projectSaveStatus push and by the IsProjectSaving query during
        /// connect.
        /// </summary>
        private void SetUIForSaving(bool saving)
        {
            _collaborationInfo.SetRightText(saving
                ? _file.Lang.ValueForKey("kCollaborate_Saving...")
                : _file.Lang.ValueForKey("kCollaborate_AllChangesSaved"));
        }

        /// <summary>
        /// Disposes the previous connection only when Disconnect ran since the last connect.
        /// Handlers are detached first so its closing raises nothing here, and disposal runs on a
        /// background task with any exception ignored. The flag is then cleared so the new
        /// connection may send requests.
        /// </summary>
        private void MakeSurePerviousHubIsClosed(HubConnection hub)
        {
            if (WasDisconnected)
            {
                hub.Closed -= OnHubConnectionOnClosed;
                hub.Reconnected -= OnHubConnectionOnReconnected;
                hub.Reconnecting -= OnHubConnectionOnReconnecting;
                Task.Run(() =>
                {
                    try
                    {
                        hub.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                });
            }
            WasDisconnected = false;
        }

        /// <summary>
        /// Builds a new timer on each successful connect that ticks every SecondsForInactivity
        /// seconds. The timestamp is reset so a fresh session counts as active. With 300 the
        /// interval is 300000 ms.
        /// </summary>
        private void SetTimerForAutoCloseSession()
        {
            _timeStampLastRequest = DateTime.Now;
            _timerCheckTimeStamp = new System.Timers.Timer();
            _timerCheckTimeStamp.Elapsed += (sender, args) =>
            {
                // Only the last 10 seconds before a tick count. A request made 290 s into a 300 s
                // interval is 10 s old at the tick and opens the dialog; one made at 295 s is 5 s
                // old and skips this tick.
                if ((DateTime.Now - _timeStampLastRequest).TotalSeconds < 10)
                {
                    return;
                }
                _timerCheckTimeStamp.Stop();
                ShowDialogForAutoCloseSession();
            };
            _timerCheckTimeStamp.Interval = SecondsForInactivity * 1000;
            _timerCheckTimeStamp.Start();
        }

        /// <summary>
        /// Yes stops the countdown and restarts the inactivity timer. No, or the
        /// SecondsForAutoCloseDialog countdown running out, disconnects and leaves collaboration.
        /// Timer events run on thread-pool threads, so every UI call is marshalled to the app
        /// through Invoke.
        /// </summary>
        private void ShowDialogForAutoCloseSession()
        {
            var timerForDialog = new System.Timers.Timer(SecondsForAutoCloseDialog * 1000);
            _autoCloseDialog.SetActionOnYes(() =>
            {
                timerForDialog.Stop();
                _autoCloseDialog.CloseDialog();
                _timerCheckTimeStamp.Start();
            });
            Action closeSessionAction = new Action(() =>
            {
                timerForDialog.Stop();
                // Closing the dialog and leaving collaboration are each posted through their own
                // task, so this action can run from the timer thread or from the No button.
                Task.Run(() => Global.app.Invoke(new Action(() => _autoCloseDialog.CloseDialog())));
                Disconnect();
                Task.Run(() => Global.app.Invoke(new Action(() => DisconnectAndExitFromTaskUpdate())));
            });
            _autoCloseDialog.SetActionOnNo(closeSessionAction);

            timerForDialog.Elapsed += (o, eventArgs) =>
            {
                closeSessionAction();
            };
            timerForDialog.Start();

            Task.Run(() => Global.app.Invoke(new Action(() =>
            {
                _autoCloseDialog.Initalize(SecondsForAutoCloseDialog);
                _autoCloseDialog.ShowDialog();
            })));
        }

        /// <summary>
        /// Sets WasDisconnected first so CanSendRequest turns false at once, stops the inactivity
        /// timer and detaches the handlers. The hub is disposed in the background only while
        /// Connected is true, so a second call does not dispose it again.
        /// </summary>
        public void Disconnect()
        {
            WasDisconnected = true;
            _timerCheckTimeStamp?.Stop();
            var hub = _hubConnection;
            if (hub == null)
            {
                return;
            }

            // Removing the handlers before disposal keeps the close of this connection from
            // raising OnHubConnectionOnClosed and showing the disconnect dialog.
            hub.Closed -= OnHubConnectionOnClosed;
            hub.Reconnected -= OnHubConnectionOnReconnected;
            hub.Reconnecting -= OnHubConnectionOnReconnecting;
            if (Connected)
            {
                Task.Run(() =>
                {
                    hub.Dispose();
                });
                Connected = false;
            }
        }

        /// <summary>
        /// Gathers every task field id the current view uses: grid columns, view table columns,
        /// filter rows, set sort and alternate criteria, and the text positions of per-task and
        /// view-level bar styles. UInt16.MaxValue marks an unused criterion or bar slot and is
        /// skipped, and the set drops duplicates. Callers subtract TaskModel.FieldTypes to find the
        /// fields to fetch separately.
        /// </summary>
        private HashSet<int> GetOtherFieldsWeNeed()
        {
            HashSet<int> fieldsHash = new HashSet<int>();

            foreach (var column in _collaborativeGanttChart.gridControl.TColumns)
            {
                fieldsHash.Add(column.FieldType);
            }


            foreach (Column column in _file.ActiveViewData.Table.Columns)
            {
                fieldsHash.Add(column.FieldType);
            }

            foreach (Row item in _collaborativeGanttChart.View.Filter.Rows)
            {
                fieldsHash.Add(item.Field);
            }

            if (_collaborativeGanttChart.View.Sort_Criteria_1 != UInt16.MaxValue)
            {
                fieldsHash.Add(_collaborativeGanttChart.View.Sort_Criteria_1);
            }
            if (_collaborativeGanttChart.View.Sort_Criteria_2 != UInt16.MaxValue)
            {
                fieldsHash.Add(_collaborativeGanttChart.View.Sort_Criteria_2);
            }
            if (_collaborativeGanttChart.View.Sort_Criteria_3 != UInt16.MaxValue)
            {
                fieldsHash.Add(_collaborativeGanttChart.View.Sort_Criteria_3);
            }
            if (_collaborativeGanttChart.View.Alternate_Criteria != UInt16.MaxValue)
            {
                fieldsHash.Add(_collaborativeGanttChart.View.Alternate_Criteria);
            }

            foreach (ValdeTra.Mpp.Task task in _file.ActiveViewData.AllTasks)
            {
                // Tasks with no style entry under the active view's name have no per-task bars to
                // inspect.
                Format style = task.Styles.Contains(_file.ActiveViewData.Name) ? (Format)task.Styles[_file.ActiveViewData.Name] : null;
                if (style == null)
                {
                    continue;
                }
                foreach (BarStyleGanttChartEx bar in style.BarStyles)
                {
                    if (bar.Bar_Left != UInt16.MaxValue)
                    {
                        fieldsHash.Add(bar.Bar_Left);
                    }
                    if (bar.Bar_Right != UInt16.MaxValue)
                    {
                        fieldsHash.Add(bar.Bar_Right);
                    }
                    if (bar.Bar_Top != UInt16.MaxValue)
                    {
                        fieldsHash.Add(bar.Bar_Top);
                    }
                    if (bar.Bar_Bottom != UInt16.MaxValue)
                    {
                        fieldsHash.Add(bar.Bar_Bottom);
                    }
                    if (bar.Bar_Inside != UInt16.MaxValue)
                    {
                        fieldsHash.Add(bar.Bar_Inside);
                    }
                }
            }

            foreach (BarStyleGanttChart style in _file.ActiveViewData.BarStyles)
            {
                if (style.Bar_Left != UInt16.MaxValue)
                {
                    fieldsHash.Add(style.Bar_Left);
                }
                if (style.Bar_Right != UInt16.MaxValue)
                {
                    fieldsHash.Add(style.Bar_Right);
                }
                if (style.Bar_Top != UInt16.MaxValue)
                {
                    fieldsHash.Add(style.Bar_Top);
                }
                if (style.Bar_Bottom != UInt16.MaxValue)
                {
                    fieldsHash.Add(style.Bar_Bottom);
                }
                if (style.Bar_Inside != UInt16.MaxValue)
                {
                    fieldsHash.Add(style.Bar_Inside);
                }
            }
            return fieldsHash;
        }

        /// <summary>
        /// Requests are sent only while the hub is connected and no Disconnect has run since the
        /// last connect attempt began.
        /// </summary>
        private bool CanSendRequest => Connected && !WasDisconnected;

        /// <summary>
        /// Downloads the model only when the server timestamp differs from the last one asked for.
        /// It fetches the timestamp, then the compressed JSON model, then any extra view fields,
        /// applies them under MppLocker and refreshes the chart. Timestamps T1 then T1 again skip
        /// the second download; T2 downloads it.
        /// </summary>
        private async Task UpdateProject()
        {
            if (!CanSendRequest)
            {
                return;
            }
            var retriveProjectTimeStamp = _hubProxy.Invoke<DateTime>("GetProjectModelTimeStamp");
            await retriveProjectTimeStamp;
            var projectModelTimeStamp = retriveProjectTimeStamp.Result;

            if (_latestProjectModelTimeStamp == projectModelTimeStamp)
            {
                return;
            }

            // Recorded before the download, so a concurrent call with the same timestamp returns
            // early and an older call can see the newer request inside the lock.
            _latestProjectModelTimeStamp = projectModelTimeStamp;

            var getProjectCompressed = _hubProxy.Invoke<string>("GetProjectModelCompressed");
            // A disconnect during the invoke abandons the update before anything is applied.
            if (!CanSendRequest)
            {
                return;
            }

            await getProjectCompressed;
            var projectModel = JsonConvert.DeserializeObject<ProjectModel>(StringCompressor.DecompressString(getProjectCompressed.Result));

            // View fields outside TaskModel.FieldTypes cost a second round trip, made only when
            // some remain.
            var otherTaskFieldsToRetrive = GetOtherFieldsWeNeed().Except(TaskModel.FieldTypes);
            List<TaskOtherFields> otherTaskFields = new List<TaskOtherFields>();
            if (otherTaskFieldsToRetrive.Any())
            {
                otherTaskFields = await GetOtherTaskFields(otherTaskFieldsToRetrive);
            }

            var canUndo = projectModel.ProjectMetaDataModel.CanUndo;
            var canRedo = projectModel.ProjectMetaDataModel.CanRedo;
            // Undo and redo availability from the model is set on the UI thread; Control.Invoke
            // waits until it is done.
            Global.app.Invoke(new Action(() =>
            {
                Global.app.SetUndoRedoEnable(canUndo, canRedo);
            }));
            lock (MppLocker)
            {
                // Updates run side by side: a model older than the last one asked for is not put
                // over the newer one applied meanwhile.
                if (_latestProjectModelTimeStamp != projectModelTimeStamp)
                {
                    return;
                }
                try
                {
                    _convertor.UpdateMpp(projectModel, otherTaskFields);
                }
                catch (Exception)
                {
                    throw;
                }
            }

            
            // The refresh runs outside the lock, after the model has been applied.
            _collaborativeGanttChart.CollaborativeRefresh();
        }

        /// <summary>
        /// Asks the hub for the given field ids and decompresses and deserializes the JSON reply
        /// into per-task rows.
        /// </summary>
        private async Task<List<TaskOtherFields>> GetOtherTaskFields(IEnumerable<int> otherTaskFields)
        {
            var getOtherFields = _hubProxy.Invoke<string>("GetOtherTaskFieldsCompressed", otherTaskFields);
            await getOtherFields;
            return JsonConvert.DeserializeObject<List<TaskOtherFields>>(StringCompressor.DecompressString(getOtherFields.Result));
        }

        /// <summary>
        /// Fetches the view fields that lie outside the project model and writes them into the
        /// tasks matched by UniqueID. The chart is refreshed even when no fields were needed, with
        /// fill passed on.
        /// </summary>
        public async Task UpdateTaskOtherFields(bool fill = false)
        {
            if (!CanSendRequest)
            {
                return;
            }

            var otherTaskFieldsToRetrive = GetOtherFieldsWeNeed().Except(TaskModel.FieldTypes);
            if (otherTaskFieldsToRetrive.Any())
            {
                var otherTaskFields = await GetOtherTaskFields(otherTaskFieldsToRetrive);
                lock (MppLocker)
                {
                    // Index of the tasks by UniqueID for the convertor's lookups; a duplicate id
                    // keeps the last task.
                    Dictionary<int, ValdeTra.Mpp.Task> tasksDictionary = new Dictionary<int, ValdeTra.Mpp.Task>();
                    foreach (ValdeTra.Mpp.Task task in _file.AllTasks)
                    {
                        tasksDictionary[task.UniqueID] = task;
                    }
                    _convertor.UpdateTaskOtherFields(otherTaskFields, tasksDictionary);
                }
            }
            _collaborativeGanttChart.CollaborativeRefresh(true, fill);
        }

        /// <summary>
        /// Rebuilds the user list. The local user comes first with the app's base theme color, then
        /// every other user with their server color read as ARGB. A failing hub call is swallowed
        /// and leaves the previous list in place.
        /// </summary>
        private async Task UpdateUsers()
        {
            if (!CanSendRequest)
            {
                return;
            }
            try
            {
                var getUsers = await _hubProxy.Invoke<IEnumerable<UserModel>>("GetUsers");

                // The lock keeps overlapping updateUsers pushes from interleaving the clear and
                // the refill.
                lock (usersUpdateLocker)
                {
                    _collaborationInfo.NameAndColors = new List<NameAndColor>()
                    {
                        new NameAndColor()
                        {
                            Name = _name,
                            Color = Global.app.StyleManager.MetroColorParameters.BaseColor
                        }
                    };
                    OnlineUsers.Clear();
                    foreach (var user in getUsers)
                    {
                        OnlineUsers[user.Id] = user;
                        if (user.Id != UserId)
                        {
                            _collaborationInfo.NameAndColors.Add(new NameAndColor()
                            {
                                Name = user.Name,
                                Color = Color.FromArgb(user.Color)
                            });
                        }
                    }
                    _collaborationInfo.RefreshOnlineUsers();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initial focus-cell pull during Connect; later changes arrive through the
        /// updateFocusCells push.
        /// </summary>
        private async Task UpdateFocusCells()
        {
            if (!CanSendRequest)
            {
                return;
            }
            var getFocusCells = await _hubProxy.Invoke<IEnumerable<FocusCellModel>>("GetFocusCells");
            _collaborativeGanttChart.UpdateFocusCells(getFocusCells, true);
        }

        /// <summary>
        /// Creates a new hub connection, attaches the lifecycle handlers, starts it and joins the
        /// file with the name and optional password. A join with MaxUsersExceeded, a password error
        /// or a negative user id comes back as a failure; otherwise the user id is stored and the
        /// initial state pulled. WebException maps to NetworkError and any other exception to
        /// UnknownError, so this method does not throw.
        /// </summary>
        private async Task<Tuple<ConnectResult, CollaborationService.Shared.Models.JoinMppResult>> Connect(string name, string drive365FileId, string mppPassword = null)
        {
            try
            {
                _hubConnection = new HubConnection(ConfigurationManager.AppSettings["CollaborationServerUrl"] ?? ServerUrl);
                _hubProxy = _hubConnection.CreateHubProxy("mppHub");
                _hubConnection.Closed += OnHubConnectionOnClosed;
                _hubConnection.Reconnected += OnHubConnectionOnReconnected;
                _hubConnection.Reconnecting += OnHubConnectionOnReconnecting;
                await _hubConnection.Start();
                _collaborationInfo.SetRightText("Connected");
                // Connected must be true before the CanSendRequest checks below and in the initial
                // pulls.
                Connected = true;
                var joinMpp = _hubProxy.Invoke<CollaborationService.Shared.Models.JoinMppResult>("JoinMpp", drive365FileId, name, false, mppPassword);
                // A Disconnect during startup is reported as a network error.
                if (!CanSendRequest)
                {
                    return new Tuple<ConnectResult, CollaborationService.Shared.Models.JoinMppResult>(ConnectResult.NetworkError,null);
                }
                await joinMpp;
                if (joinMpp.Result.MaxUsersExceeded)
                {
                    return new Tuple<ConnectResult, CollaborationService.Shared.Models.JoinMppResult>(ConnectResult.MaxUsersExceeded,null);
                }
                if (joinMpp.Result.ErrorCode == CollaborationService.Shared.Models.JoinMppResult.ErrorCodes.PasswordIsRequired)
                {
                    return new Tuple<ConnectResult, CollaborationService.Shared.Models.JoinMppResult>(ConnectResult.FileOpenError, joinMpp.Result);
                }
                // A negative user id means the file was not opened; the result is returned for its
                // error code and exclusive-user name.
                if (joinMpp.Result.UserId < 0)
                {
                    return new Tuple<ConnectResult, CollaborationService.Shared.Models.JoinMppResult>(ConnectResult.FileOpenError,joinMpp.Result);
                }
                UserId = joinMpp.Result.UserId;
                // The initial state is pulled in sequence: save status, project, users, then focus
                // cells.
                await UpdateSaveStatusAsync();
                await UpdateProject();
                await UpdateUsers();
                await UpdateFocusCells();
            }
            catch (WebException)
            {
                return new Tuple<ConnectResult, CollaborationService.Shared.Models.JoinMppResult>(ConnectResult.NetworkError, null);
            }
            catch (Exception)
            {
                return new Tuple<ConnectResult, CollaborationService.Shared.Models.JoinMppResult>(ConnectResult.UnknownError,null);
            }
            return new Tuple<ConnectResult, CollaborationService.Shared.Models.JoinMppResult>(ConnectResult.Success, null);
        }

        private async Task UpdateSaveStatusAsync()
        {
            if (!CanSendRequest)
            {
                return;
            }
            var isSaving = await _hubProxy.Invoke<bool>("IsProjectSaving");
            SetUIForSaving(isSaving);
        }

        /// <summary>
        /// Set by Disconnect and cleared when the next connect begins; while it is set, every
        /// request is blocked.
        /// </summary>
        public bool WasDisconnected { get; set; }


        /// <summary>
        /// On Reconnecting the current connection is dropped and a full background connect starts
        /// with the reconnect text, rejoining the file and reloading the model.
        /// </summary>
        private void OnHubConnectionOnReconnecting()
        {
            _collaborationInfo.SetRightText(_file.Lang.ValueForKey("kCollaborate_Reconnecting..."));
            Disconnect();
            ConnectInBackground(_name, _drive365FileId, true);
        }

        /// <summary>
        /// A Reconnected event also ends this connection and shows the disconnected message with a
        /// Connect button.
        /// </summary>
        private void OnHubConnectionOnReconnected()
        {
            Disconnect();
            HubConnectionOnClosed(_file.Lang.ValueForKey("kCollaborate_YouWereDisconnected"));
        }

        /// <summary>
        /// A closed connection sets the status text and shows the dialog with the Connect button.
        /// </summary>
        private void OnHubConnectionOnClosed()
        {
            _collaborationInfo.SetRightText("Connection Closed!");
            HubConnectionOnClosed("Disconnect");
        }

        /// <summary>
        /// Both overloads mark the session as not connected. This one only closes the dialog and
        /// sets the button state, while the other shows it again with the given text.
        /// </summary>
        private void HubConnectionOnClosed(bool connectIsShown = true)
        {
            Connected = false;
            _collaborationDialog.CloseDialog();
            _collaborationDialog.ConnectIsShown = connectIsShown;
        }
        private void HubConnectionOnClosed(string text, bool connectIsShown = true)
        {
            Connected = false;
            _collaborationDialog.CloseDialog();
            _collaborationDialog.SetMainText(text);
            _collaborationDialog.ConnectIsShown = connectIsShown;
            _collaborationDialog.ShowDialogNonBlocking();
        }

        #region public command

        /// <summary>
        /// True from sending an edit command until its hub call completes, whether it succeeds or
        /// fails.
        /// </summary>
        public bool WaitEditResponse { get; set; }
        /// <summary>
        /// When set, selecting a focus cell also counts as activity for the inactivity timer.
        /// </summary>
        public bool UseTimeStampFromSelectCell { get; set; }

        /// <summary>
        /// Marks an edit as pending, shows the wait cursor and records activity for the inactivity
        /// check.
        /// </summary>
        private void SetWaitCursorAndSetLastRequestTimeStamp()
        {
            WaitEditResponse = true;
            Cursor.Current = Cursors.WaitCursor;
            _timeStampLastRequest = DateTime.Now;
        }

        /// <summary>
        /// Called from each command's ContinueWith once the hub call finishes, succeeded or failed.
        /// </summary>
        private void SetDefaultCursor()
        {
            Instance.WaitEditResponse = false;
            Cursor.Current = Cursors.Default;
        }

        #region Focus Cell

        /// <summary>
        /// Tells the hub which cell this user has selected or is editing; the call is not awaited
        /// and does not show the wait cursor.
        /// </summary>
        public void SelectFocusCell(int uniqueId, int fieldType, bool inEdit)
        {
            if (!CanSendRequest)
            {
                return;
            }
            if (UseTimeStampFromSelectCell)
            {
                _timeStampLastRequest = DateTime.Now;
            }
            _hubProxy.Invoke("SelectFocusCell", uniqueId, fieldType, inEdit);
        }

        /// <summary>
        /// Same as SelectFocusCell, for a blank row without a task, identified by its empty-row
        /// index.
        /// </summary>
        public void SelectFocusCellEmptyTRow(int emptyRowIndex, int fieldType, bool inEdit)
        {
            if (!CanSendRequest)
            {
                return;
            }
            if (UseTimeStampFromSelectCell)
            {
                _timeStampLastRequest = DateTime.Now;
            }
            _hubProxy.Invoke("SelectFocusCellEmptyTRow", emptyRowIndex, fieldType, inEdit);
        }

        #endregion

        /// <summary>
        /// Returns the server's result for inserting on empty rows, or -1 when requests are blocked
        /// or a filter or autofilter is active.
        /// </summary>
        public async Task<int> InsertTaskOnEmptyRows(int rowIndex)
        {
            if (!CanSendRequest)
            {
                return -1;
            }
            if (_collaborativeGanttChart.IsFilterOrAutoFilterUsed)
            {
                HMessageBox.Show(_file.Lang.ValueForKey("kCollaborate_CantAddTasksFilteredTasks"), Global.app.ApplicationName);
                return -1;
            }
            return await _hubProxy.Invoke<int>("InsertTaskOnEmptyRows", rowIndex);
        }

        /// <summary>
        /// Parses the text into an MPP task field so its shared form is sent with the raw text,
        /// then invokes SetField with the wait cursor until the hub replies.
        /// </summary>
        public void SetField(int uniqueId, int fieldType, string text, UPSClient_PCL.SubscriptionResponse.TeamMember[] teamMembers = null)
        {
            if (!CanSendRequest)
            {
                return;
            }
            var field = MPPField.CreateField(_file, ClassType.Task, fieldType, text, true);
            if ((field is MPPField) && !(field as MPPField).correct)
                field = null;
            var fieldObject = field.GetSharedObject();
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("SetField", uniqueId, fieldType, text, fieldObject, teamMembers).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        /// <summary>
        /// Adding tasks is refused while a filter or autofilter is applied, as in InsertTask and
        /// InsertTaskOnEmptyRows.
        /// </summary>
        public void AddTaskAbove(int uniqueId, int count, bool blank)
        {
            if (!CanSendRequest)
            {
                return;
            }
            if (_collaborativeGanttChart.IsFilterOrAutoFilterUsed)
            {
                HMessageBox.Show(_file.Lang.ValueForKey("kCollaborate_CantAddTasksFilteredTasks"), Global.app.ApplicationName);
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("AddTaskAbove", uniqueId, count, blank).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }


        /// <summary>
        /// The commands from here on share a pattern: return when requests are blocked, mark the
        /// request, invoke the hub method and reset the cursor when the call completes. They leave
        /// the local model alone; changes come back through the updateProject push.
        /// </summary>
        public void DeleteTasks(List<int> uniqueTasksId)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("DeleteTasks", uniqueTasksId).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        public void Indent(List<int> uniqueTasksId)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("Indent", uniqueTasksId).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        public void Outdent(List<int> uniqueTasksId)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("Outdent", uniqueTasksId).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        /// <summary>
        /// The hub method invoked here is named MoveTask, in the singular.
        /// </summary>
        public void MoveTasks(int fromTaskUniqueId, int afterTaskUniqueId)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("MoveTask", fromTaskUniqueId, afterTaskUniqueId).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        /// <summary>
        /// The clipboard contents, the view data and the shared field objects are all sent, for the
        /// server to apply the paste.
        /// </summary>
        internal void Paste(ClipboardData clipboard, CollaborationViewModel collaborativeViewData, Dictionary<string, Dictionary<int,object>> sharedObjectsDictionary)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("Paste", clipboard, collaborativeViewData, sharedObjectsDictionary).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        public void Delete(CollaborationViewModel collaborativeViewData)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("Delete", collaborativeViewData).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        public void InsertTask(CollaborationViewModel collaborativeViewData, int rowIndex, bool setNameToNewTask)
        {
            if (!CanSendRequest)
            {
                return;
            }
            if (_collaborativeGanttChart.IsFilterOrAutoFilterUsed)
            {
                HMessageBox.Show(_file.Lang.ValueForKey("kCollaborate_CantAddTasksFilteredTasks"), Global.app.ApplicationName);
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("InsertTask", collaborativeViewData, rowIndex, setNameToNewTask).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        public void SetTextStyle(TextStyleEx textStyleEx, List<UniqueIdAndFieldType> listUniqueIdAndFieldTypes)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("SetTextStyle", textStyleEx, listUniqueIdAndFieldTypes).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        public void SetBarStyle(int taskUniqueId, BarStyleGanttChartEx style)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("SetBarStyle", taskUniqueId, style).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        public void ResetBarStyle(int taskUniqueId)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("ResetBarStyle", taskUniqueId).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        /// <summary>
        /// For dragging a split bar segment, the days moved, the new finish of the left split and
        /// the task finish are sent with the segment index.
        /// </summary>
        public void GanttBarActionMovingOnSplit(int taskUniqueId, double days, DateTime newLeftSplitFinishDate,
            DateTime finishDate, int barSegmentIndex, bool lastBarSegment)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("GanttBarActionMovingOnSplit", taskUniqueId, days, newLeftSplitFinishDate, finishDate, barSegmentIndex, lastBarSegment)
                .ContinueWith((task) =>
                {
                    SetDefaultCursor();
                });
        }

        public void GanttBarActionResizeOnSplit(int taskUniqueId, double totalDays, int splitIndex)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("GanttBarActionResizeOnSplit", taskUniqueId, totalDays, splitIndex).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        /// <summary>
        /// Undo and Redo run on the server; the enabled state of their buttons comes back with the
        /// next project model.
        /// </summary>
        public void Undo()
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("Undo").ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        public void Redo()
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("Redo").ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

        /// <summary>
        /// Sends the selection's view data with the fill settings, for the server to fill the
        /// cells.
        /// </summary>
        public void Fill(CollaborationViewModel collaborativeViewData, FillViewModel fillViewModel)
        {
            if (!CanSendRequest)
            {
                return;
            }
            SetWaitCursorAndSetLastRequestTimeStamp();
            _hubProxy.Invoke("Fill", collaborativeViewData, fillViewModel).ContinueWith((task) =>
            {
                SetDefaultCursor();
            });
        }

      
        #endregion
    }
}
