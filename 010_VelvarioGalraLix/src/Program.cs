using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EltaVo;
using ValdeTra.Mpp;
using Velvario.GalraLix.src.Utils;

namespace Velvario.GalraLix
{
    /// <summary>
    /// The program's start: Global before any form, one running instance, the file of the
    /// command line, the licence gate, the splash, then the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Held by the running instance; a second start finds it taken and ends.
            Global.rootSemaphore = new Semaphore(0, 1, Global.ProductName + ".Root", out bool createdNew);
            if (!createdNew)
            {
                return;
            }

            var mainSolo = CreateMainWindow(args);
            if (!PassLicenseGate(mainSolo))
            {
                return;
            }

            var splash = new Project365();
            splash.Show();
            Application.DoEvents();
            mainSolo.Shown += (sender, e) => splash.Close();

            Application.Run(mainSolo);
        }

        /// <summary>
        /// Global (language, error reports, licence, app config), the file of the command line,
        /// and the main window with its licence UI; not shown yet.
        /// </summary>
        public static MainSolo CreateMainWindow(string[] args)
        {
            Global.lang = LoadLanguage();
            ErrorHandler.product = Global.ProductName;
            ErrorHandler.version = Global.ProductVersion;
            ErrorHandler.appPath = Global.mAppPath;
            HTrack.Init();
            Global.SetLicense();
            AppConfigManager.Instance.FetchAppConfig();

            if (args.Length > 0)
            {
                MainSolo.cmdFile = args[0];
            }

            var mainSolo = new MainSolo();
            mainSolo.UpdateLicenseUI();
            ErrorHandler.HPPMode = Global.HPPMode;
            return mainSolo;
        }

        /// <summary>
        /// While neither a key nor a subscription is in force the gate (Expired) stays; it closes
        /// once one is (sign-in, key), or its Exit closes the main window. False when the program
        /// ends there.
        /// </summary>
        public static bool PassLicenseGate(MainSolo mainSolo)
        {
            if (MainSolo.IsLicenseExpired())
            {
                MainSolo.ExpiredForm = new Expired();
                mainSolo.Disposed += (sender, e) =>
                {
                    if (MainSolo.ExpiredForm != null)
                    {
                        MainSolo.ExpiredForm.Tag = "close";
                        MainSolo.ExpiredForm.Close();
                    }
                };
                MainSolo.ExpiredForm.ShowDialog();
                MainSolo.ExpiredForm = null;
                if (mainSolo.IsDisposed || MainSolo.IsLicenseExpired())
                {
                    return false;
                }
                ErrorHandler.HPPMode = Global.HPPMode;
            }
            return true;
        }

        /// <summary>
        /// The texts of the language in use (Global.Language, the short name a language file
        /// gives in SLangName) from the Languages folder of the program; English without one.
        /// </summary>
        private static Lang LoadLanguage()
        {
            string folder = Path.Combine(Global.mAppPath, "Languages");
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                var lang = new Lang(file);
                if (string.Equals(lang.ShortLanguage, Global.Language, StringComparison.OrdinalIgnoreCase))
                {
                    return lang;
                }
            }
            return new Lang(Path.Combine(folder, "English.xml"));
        }
    }
}
