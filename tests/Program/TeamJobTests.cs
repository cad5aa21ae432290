/*
 * Exercises the team features against an in-memory account service. SetTeam stores a subscription
 * for the test account and refreshes UPSHelper from it. Each test then opens a team dialog from a
 * ribbon group and drives it with handlers registered through Ui.WhenShown. Team lists are checked
 * with Until, which pumps the message loop until the rows match, so the tests do not depend on
 * when a dialog refreshes. The planner and activity history tests check what their dialogs change
 * in the open plan.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TalvaDor;
using TalvaDorTests;
using UPSClient_PCL;
using ValdeTra.Mpp;
using ValdeTra.src.util;
using Velvario.GalraLix.Controls.GridPanel;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Controls.Ribbon;
using Velvario.GalraLix.src.Controls.Unify.DivisionsPicker;
using Velvario.GalraLix.src.Controls.Unify.MemberRolePicker;
using Velvario.GalraLix.src.Controls.Unify.TeamMembersList;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.Forms.Unify;
using Velvario.GalraLix.src.UPS;
using Xunit;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace Velvario.GalraLix.Tests
{
    public class TeamJobTests
    {
        /// <summary>
        /// The test's account gets a team of three seats with the members given.
        /// </summary>
        private static void SetTeam(params SubscriptionResponse.TeamMember[] members)
        {
            // The subscription runs from yesterday to thirty days ahead, so it is current today.
            // It has three seats, as many assigned as members given, and marks the test account as
            // admin and team owner.
            InMemoryAccountService.SetSubscription(ProgramHost.Email, new SubscriptionResponse
            {
                Email = ProgramHost.Email,
                Plan = SubscriptionResponse.Plans.Business,
                StartDate = DateTime.Today.AddDays(-1),
                EndDate = DateTime.Today.AddDays(30),
                QtyPurchased = 3,
                QtyAssigned = members.Length,
                IsAdmin = true,
                IsTeamOwner = true,
                TeamMembers = members
            });
            // UPSHelper is refreshed right after the service changes, so it holds the new
            // subscription before any dialog opens.
            UPSHelper.Instance.RefreshSubscriptionFromServer(false, false, false);
        }

        /// <summary>
        /// Gives one string per row of the team list, the address then the role, in the order the
        /// rows are laid out.
        /// </summary>
        private static string[] Rows(Form team) =>
            Ui.All(team).OfType<ItemRow>().Select(row => row.Email + " " + row.Role).ToArray();

        private static void Until(Func<bool> done)
        {
            // Polls for up to ten seconds, pumping Windows messages between 20 ms sleeps so the
            // dialog can update while the test waits. The final assert fails the test if the
            // condition never became true.
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// What Windows raises when the window comes to the front (no window manager does it here).
        /// </summary>
        private static void Activate(Form form) =>
            typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });

        /// <summary>
        /// Finds a control of type T by its Name anywhere in the form and clicks it.
        /// </summary>
        private static void Click<T>(Form form, string name) where T : Control => Ui.Click(Ui.Find<T>(form, c => c.Name == name));

        [Fact]
        public void TeamMembersAreAddedChangedAndRemovedAndTheTeamShowsWhatTheAccountKeeps()
        {
            ProgramHost.Run(main =>
            {
                // The team starts with only the test account, so after the add the list is
                // expected to hold two rows, with the new member first.
                SetTeam(Tester);
                string refused = null;
                string[] added = null;
                Ui.WhenShown<Team>(team =>
                {
                    Ui.WhenShown<AddTeamMember>(add =>
                    {
                        Ui.WhenShown<HMessageBox>(box =>
                        {
                            refused = Ui.Find<Label>(box).Text;
                            Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                        });
                        // An address with no @ is submitted first and its refusal message is
                        // captured. The valid address, a name and the Editor role are then
                        // submitted again.
                        Ui.Type(Ui.Find<HTextBox>(add, t => t.Name == "tbEmail"), "ann.example.com");
                        Click<HButton>(add, "okButton");
                        Ui.Type(Ui.Find<HTextBox>(add, t => t.Name == "tbEmail"), "ann@example.com");
                        Ui.Type(Ui.Find<HTextBox>(add, t => t.Name == "tbName"), "Ann");
                        Ui.Find<MemberRolePicker>(add).SelectedRole = Roles.Editor;
                        Click<HButton>(add, "okButton");
                    });
                    // Activate is raised before waiting for the two rows; Until fails the test if
                    // they never appear.
                    Activate(team);
                    Until(() => Rows(team).Length == 2);
                    added = Rows(team);
                    team.Close();
                });
                // The add button opens the team dialog, and every handler above runs during this
                // click, so the captured strings are read only after it.
                Ui.Find<TeamTeamGroup>(main).AddMemberButton.RaiseClick();

                Assert.Equal(Global.lang.ValueForKey("kTeamMemberInfo_InvalidEmail"), refused);
                Assert.Equal(new[] { "ann@example.com Editor", ProgramHost.Email + " Manager" }, added);

                string[] changed = null, removed = null;
                TeamMemberInfo kept = null;
                // One division is stored for the account before the dialog opens, so the edit
                // dialog's picker has it to check.
                InMemoryAccountService.SetDivisions(ProgramHost.Email, new List<DivisionInformation> { new DivisionInformation { Id = "d1", Name = "Design" } });
                Ui.WhenShown<Team>(team =>
                {
                    Until(() => Rows(team).Length == 2);
                    Ui.WhenShown<TeamMemberInformation>(info =>
                    {
                        Ui.Type(Ui.Find<HTextBox>(info, t => t.Name == "tbName"), "Ann Smith");
                        Ui.Find<MemberRolePicker>(info).SelectedRole = Roles.Reader;
                        // Index 0 of the admin box is expected to make the member an admin, as the
                        // IsAdmin assert below checks.
                        Ui.Find<HComboBox>(info, c => c.Name == "cbAdmin").SelectedIndex = 0;
                        Ui.Find<DivisionsPicker>(info).SetCheckedDivisions(UPSHelper.Instance.Divisions.ToArray());
                        Click<HButton>(info, "okButton");
                    });
                    ItemRow ann = Ui.All(team).OfType<ItemRow>().First(row => row.Email == "ann@example.com");
                    // The edit icon in the member's row opens the information dialog handled
                    // above. The Reader role is expected to show as Read Only in the list.
                    Ui.Click(ann.Controls.Cast<Control>().First(c => c.Name == "pbEdit"));
                    Until(() => Rows(team).Contains("ann@example.com Read Only"));
                    changed = Rows(team);
                    // The stored member is read from UPSHelper to check the name, admin flag and
                    // divisions, none of which the list shows.
                    kept = UPSHelper.Instance.TeamMembersInfo.Single(m => m.Email == "ann@example.com");

                    // Removal asks for confirmation, and answering yes is expected to leave only
                    // the test account's row.
                    Ui.WhenShown<RemoveTeamMemberConfirmation>(confirm => Click<HButton>(confirm, "yesButton"));
                    Ui.Click(ann.Controls.Cast<Control>().First(c => c.Name == "pbRemove"));
                    Until(() => Rows(team).Length == 1);
                    removed = Rows(team);
                    team.Close();
                });
                Ui.Click(Ui.Find<TeamTeamGroup>(main).ManageTeamButton);

                Assert.Equal(new[] { "ann@example.com Read Only", ProgramHost.Email + " Manager" }, changed);
                Assert.Equal(("Ann Smith", true, "d1"), (kept.Name, kept.IsAdmin, string.Join(",", kept.Divisions)));
                Assert.Equal(new[] { ProgramHost.Email + " Manager" }, removed);
                // The account's team itself, not just the list, must have lost the removed member.
                Assert.Equal(new[] { ProgramHost.Email }, UPSHelper.Instance.TeamMembers.Select(m => m.Email));
            });
        }
    
        [Fact]
        public void ImportTeamMakesTheCheckedMembersResourcesOfThePlan()
        {
            ProgramHost.Run(main =>
            {
                SetTeam(Tester, Ann);
                Ui.WhenShown<Team>(team =>
                {
                    Until(() => Rows(team).Length == 2);
                    // Only the second member's checkbox is ticked, so only that member is expected
                    // among the plan's resources, with the address copied into the resource's
                    // email field.
                    Ui.Click(Ui.Find<HCheckBox>(Ui.All(team).OfType<ItemRow>().First(row => row.Email == "ann@example.com")));
                    Click<HButton>(team, "btnOk");
                });
                Ui.Find<TeamTeamGroup>(main).ImportTeamButton.RaiseClick();

                Resource ann = main.mFile.AllResources.Cast<Resource>().Single(resource => resource.Name == "Ann");
                Assert.Equal("ann@example.com", ann.EmailAddress);
                Assert.DoesNotContain(main.mFile.AllResources.Cast<Resource>(), resource => resource.Name == "Tester");
            });
        }
    
        /// <summary>
        /// A plan whose resource Ann (a team member by her address) works on Build.
        /// </summary>
        private static string WritePlan(string name)
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
            // Build lasts 16 hours, shown as 2 d. It is the only task assigned to the resource,
            // which the planner test expects as the member's only task.
            System.IO.File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Ship</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
  </Tasks>
  <Resources>
    <Resource><UID>1</UID><ID>1</ID><Name>Ann</Name><EmailAddress>ann@example.com</EmailAddress></Resource>
  </Resources>
  <Assignments>
    <Assignment><UID>1</UID><TaskUID>1</TaskUID><ResourceUID>1</ResourceUID></Assignment>
  </Assignments>
</Project>");
            return path;
        }

        /// <summary>
        /// Returns a new member object on every access. This one carries the test account's address
        /// and the Manager role, which the team list shows beside it.
        /// </summary>
        private static SubscriptionResponse.TeamMember Tester => new SubscriptionResponse.TeamMember("Tester", ProgramHost.Email, "Manager");

        private static SubscriptionResponse.TeamMember Ann => new SubscriptionResponse.TeamMember("Ann", "ann@example.com", "Editor");

        [Fact]
        public void TheTeamMemberPlannerChangesTheDurationOfAMembersTask()
        {
            ProgramHost.Run(main =>
            {
                SetTeam(Tester, Ann);
                string[] members = null, tasks = null;
                Ui.WhenShown<TeamMemberPlannerDialog>(planner =>
                {
                    // The members combo is expected to list only the team member who is a resource
                    // of the plan, not the test account. The assignments combo is expected to list
                    // only that member's task.
                    members = Ui.Find<HComboBox>(planner, c => c.Name == "hComboBox2").Items.Cast<string>().ToArray();
                    HComboBox assignments = Ui.Find<HComboBox>(planner, c => c.Name == "hComboBox3");
                    tasks = assignments.Items.Cast<string>().ToArray();
                    assignments.SelectedIndex = 0;
                    // The duration is typed into the text box inside the duration control. 4d is
                    // expected back as 4 d and must mark the plan as changed.
                    Ui.Type(Ui.Find<TextBox>(Ui.Find<HDurationUpAndDown>(planner)), "4d");
                    Click<HButton>(planner, "btnOk");
                });
                Ui.Click(Ui.Find<TeamMembersGroup>(main).TeamMemberPlannerButton);

                Assert.Equal(new[] { "ann@example.com" }, members);
                Assert.Equal(new[] { "Build" }, tasks);
                Assert.Equal("4 d", main.mFile.AllTasks.Cast<Task>().Single(task => task.Name == "Build").Duration.ToString());
                Assert.True(main.changesWereMade);
            }, WritePlan("team-planner.xml"));
        }

        [Fact]
        public void TheTeamMemberPlannerClosedWithItsCloseBoxLeavesThePlanAsItWas()
        {
            ProgramHost.Run(main =>
            {
                SetTeam(Tester, Ann);
                Ui.WhenShown<TeamMemberPlannerDialog>(planner =>
                {
                    Ui.Find<HComboBox>(planner, c => c.Name == "hComboBox3").SelectedIndex = 0;
                    Ui.Type(Ui.Find<TextBox>(Ui.Find<HDurationUpAndDown>(planner)), "4d");
                    // Closing instead of pressing OK must keep the task at 2 d and leave the plan
                    // unchanged.
                    planner.Close(); // the window's X
                });
                Ui.Click(Ui.Find<TeamMembersGroup>(main).TeamMemberPlannerButton);

                Assert.Equal("2 d", main.mFile.AllTasks.Cast<Task>().Single(task => task.Name == "Build").Duration.ToString());
                Assert.False(main.changesWereMade);
            }, WritePlan("team-planner-closed.xml"));
        }
    
        /// <summary>
        /// Each activity is built from the grid item's columns 3 and 4, so the lists before and
        /// after clearing can be compared.
        /// </summary>
        private static string[] Activities(Form dialog) =>
            Ui.Find<GridPanelEnhanced>(dialog).Items.Cast<InfoItem>().Select(item => item[3] + ": " + item[4]).ToArray();

        /// <summary>
        /// Registers a handler that answers the next message box by clicking its visible button
        /// with the given DialogResult.
        /// </summary>
        private static void Answer(DialogResult answer) =>
            Ui.WhenShown<HMessageBox>(box => Ui.Click(Ui.Find<Button>(box, b => b.Visible && b.DialogResult == answer)));

        [Fact]
        public void UserActivityHistoryListsAViewSwitchAndIsClearedOnlyWhenConfirmed()
        {
            ProgramHost.Run(main =>
            {
                string resourceSheet = Global.lang.ValueForKey("kView_Resource_Sheet");
                // Switching to the resource sheet records an activity naming that view, which the
                // history is expected to contain.
                main.SwitchToView(resourceSheet, true);
                string[] shown = null, afterNo = null, afterYes = null;
                Ui.WhenShown<UserActivityHistoryDialog>(dialog =>
                {
                    shown = Activities(dialog);
                    // Each answer is registered just before the clear click that asks for
                    // confirmation. No must leave the list as it was, and Yes must empty both the
                    // dialog and the file's history.
                    Answer(DialogResult.No);
                    Click<HButton>(dialog, "buttonClearHistory");
                    afterNo = Activities(dialog);
                    Answer(DialogResult.Yes);
                    Click<HButton>(dialog, "buttonClearHistory");
                    afterYes = Activities(dialog);
                    dialog.Close();
                });
                // The history dialog opens from the ribbon button whose type is UserActivity, and
                // the handler above runs during this click.
                Ui.Click(Ui.Find<LeftImageLockableButtonItem>(main, b => b.ButtonTypeProperty == RibbonButtonItemsManager.RibbonButtonItemType.UserActivity));

                Assert.Contains(shown, activity => activity.Contains(resourceSheet));
                Assert.Equal(shown, afterNo);
                Assert.Empty(afterYes);
                Assert.Empty(main.mFile.UserActivityHistory.GetViewModel().UserActivities);
            });
        }
    }
}
