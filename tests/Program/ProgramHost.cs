using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TalvaDorTests;
using UPSClient_PCL;
using Velvario.GalraLix.src.UPS;

namespace Velvario.GalraLix.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does (CreateMainWindow, then the licence gate) on an STA
    /// thread and hands the main window to the test. With signIn the test's own account (an
    /// active business subscription on the account stand-in) is signed in first, so the gate lets
    /// the window through: it is shown and loaded (the new project, or fileToOpen) when the body
    /// runs. Without it the body gets the window before the gate, not shown (a body that answers
    /// a dialog of the start sets up Ui.WhenShown, then calls SignIn and PassGateAndShow). Static
    /// state is reset before and after.
    /// </summary>
    internal static class ProgramHost
    {
        public const string Email = "tester@example.com";

        public static void Run(Action<MainSolo> body, string fileToOpen = null, bool signIn = true)
        {
            Ui.Run(() =>
            {
                Reset();
                PostToThisThread();
                MainSolo main = null;
                try
                {
                    main = Program.CreateMainWindow(fileToOpen == null ? new string[0] : new[] { fileToOpen });
                    if (signIn)
                    {
                        SignIn();
                        PassGateAndShow(main);
                    }
                    body(main);
                }
                finally
                {
                    main?.Dispose();
                    Reset();
                }
            });
        }

        /// <summary>
        /// Signs in the test's account: an active business subscription.
        /// </summary>
        public static void SignIn()
        {
            string token = InMemoryAccountService.RegisterAccount(Email);
            InMemoryAccountService.SetSubscription(Email, new SubscriptionResponse
            {
                Email = Email,
                Plan = SubscriptionResponse.Plans.Business,
                StartDate = DateTime.Today.AddDays(-1),
                EndDate = DateTime.Today.AddDays(30),
                QtyPurchased = 1,
                QtyAssigned = 1,
                IsAdmin = true,
                IsTeamOwner = true
            });
            UPSHelper.Instance.SignInAndRefreshSubscription(Email, token, false);
        }

        /// <summary>
        /// The rest of the start: the gate, then the window shown and loaded.
        /// </summary>
        public static void PassGateAndShow(MainSolo main)
        {
            if (!Program.PassLicenseGate(main))
            {
                throw new InvalidOperationException("The licence gate stopped the start.");
            }
            main.Show();
            Application.DoEvents();
        }

        private static void Reset()
        {
            if (UPSHelper.Instance.IsLoggedIn())
            {
                UPSHelper.Instance.SignOut(false);
            }
            InMemoryAccountService.Reset();
            // Under the test runner the program's folder (languages, template) is the tests'.
            Global.mAppPath = Path.GetDirectoryName(typeof(ProgramHost).Assembly.Location);
            MainSolo.cmdFile = null;
            MainSolo.ExpiredForm = null;
            Global.app = null;
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts every await's continuation to one
        /// control, made on the first thread that used it: each test runs on a thread of its own,
        /// so that control is made again here (as on the first thread) for this one.
        /// </summary>
        private static void PostToThisThread()
        {
            var invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            if (invokeControl != null)
            {
                var control = new Control();
                control.CreateControl();
                invokeControl.SetValue(null, control);
            }
        }
    }
}
