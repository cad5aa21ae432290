/*
 * Connects to a project server and reads its project list, using one of three routes. Version and
 * IsOnline pick the route: Project2003 sends XML requests through the PDS proxy, Project2007 uses
 * the PSI web services, and the online route uses a CSOM ProjectContext. TestConnection probes the
 * server and sets Version, and LogonToPS then logs on by the matching route, leaving a non-empty
 * session marker in mCookie and the needed proxies or context. GetProjects fills the shared
 * Projects list, and LoadMSPCentral reads one project into an MPPFile. Static readers convert ODBC
 * and DataTable values, with fixed defaults for nulls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Net;
using System.IO;
using System.Data.Odbc;
using System.Data;
using ValdeTra;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using EltaVo.PSILoginForms;
using EltaVo.PSILoginWindows;
using EltaVo.PDSProxy;
using EltaVo.PSIProject;
using EltaVo.PSIResource;
using EltaVo.PSIWinProj;
using System.Text;
using Microsoft.ProjectServer.Client;
using Microsoft.SharePoint.Client;
using Task = ValdeTra.Mpp.Task;
using ProjectDataSet = EltaVo.PSIProject.ProjectDataSet;
using DataStoreEnum = EltaVo.PSIProject.DataStoreEnum;

namespace EltaVo
{
    public partial class MPPCentral
    {
        #region Fields
        /// <summary>
        /// Name of the enterprise project type that AddProject passes to GetEptUid for new
        /// projects.
        /// </summary>
        private static readonly string basicEpt = "Enterprise Project";
        /// <summary>
        /// Seconds that AddProject lets WaitForQueue wait for the project-creation job.
        /// </summary>
        private static readonly int timeoutSeconds = 10;
        /// <summary>
        /// Result of a pjdbcomm probe: TestConnection(URL, Content) fills Code and Info from the
        /// reply and leaves both at PS_CONNECTION_ERROR when nothing could be parsed.
        /// </summary>
        public struct HRESULT
        {
            public uint Code;
            internal uint Info;

            internal HRESULT(
                uint _Code,
                uint _Info)
            {
                this.Code = _Code;
                this.Info = _Info;
            }
        }

        #endregion Fields

        #region Methods
        /// <summary>
        /// Fills derived fields for every non-null task, walking the array from the last task to
        /// the first. TotalSlack is chosen from the three slack values, and each assigned resource
        /// adds its name, initials and group to the task's lists.
        /// </summary>
        private void reprocessTaskData(MPPFile file)
        {
            Task[] tasks = MPPFile.ToArrayOfTasks(file.AllTasks);
            for (int i = tasks.Length - 1; i >= 0; i--)
            {
                Task t = tasks[i];
                if (!t.IsNull)
                {
                    // Use FreeSlack for tasks with no successors, if available;  Else
                    // Use StartSlack for tasks that are constrained by start time;
                    // Use FinishSlack for tasks that are constrained by finish time;
                    bool hasNoSuccessors = (t.Successors == null || t.Successors.Count == 0);
                    // Worked case: a task with successors, StartSlack 2d and FinishSlack 3d gets
                    // 2d, and equal values take FinishSlack. A task without successors whose
                    // FreeSlack is 0 also falls back to the smaller of the two.
                    t.TotalSlack = ((hasNoSuccessors && t.FreeSlack.Duration > 0)
                                       ? t.FreeSlack
                                       : ((t.StartSlack.Duration < t.FinishSlack.Duration)
                                               ? t.StartSlack : t.FinishSlack)
                                   );
                    string value = "";
                    foreach (ResourceAssignment regAssignment in t.ResourceAssignments)
                    {
                        if (regAssignment.Resource != null)
                        {
                            // Work resources at 100% get no units text, and other work resources
                            // get Units.ToString(). Any other resource gets Percent divided by 100
                            // followed by its material label, so Percent 250 with label t gives
                            // 2.5 t.
                            value = (regAssignment.Resource.IsWork()
                                            ? (regAssignment.Units.Percent == 100 ? "" : regAssignment.Units.ToString())
                                            : ((regAssignment.Units.Percent / new Decimal(100)).ToString() + " " + regAssignment.Resource.MaterialLabel)
                                        );
                            // Only the name carries the units text; initials and group are added
                            // with an empty value.
                            t.ResourceNames.Add(regAssignment.Resource.Name, value);
                            t.ResourceInitials.Add(regAssignment.Resource.Initials, "");
                            t.ResourceGroup.Add(regAssignment.Resource.Group, "");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts from Project2007 and switches to Project2003 only when the pjdbcomm probe returns
        /// Code 0. A non-zero code, a failed request or any exception leaves Project2007.
        /// </summary>
        private void SetVersion(string URL)
        {
            Version = ServerVersion.Project2007;
            try
            {
                // Same probe body that TestConnection(URL, true) sends.
                byte[] Content = { 6, 0, 0, 0 };
                HRESULT hr = TestConnection(URL, Content);
                if (hr.Code == 0)
                {
                    Version = ServerVersion.Project2003;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// SetVersion must run first because the branches below test Version. Short changes only
        /// the first byte of the Project2003 probe, and on that route the result is the probe's
        /// Code.
        /// </summary>
        public uint TestConnection(string URL, bool Short)
        {
            uint code = PS_CONNECTION_ERROR;

            SetVersion(URL);

            if (Version == ServerVersion.Project2003)
            {
                byte[] Content = { ((byte)(Short ? 6 : 5)), 0, 0, 0 };
                code = TestConnection(URL, Content).Code;
            }
            if (Version == ServerVersion.Project2007)
            {
                code = TestConnection(URL);
            }
            return code;
        }

        /// <summary>
        /// Posts Content to the server's pjdbcomm.dll with the process's default credentials and
        /// reads at most 256 characters of the reply. Exceptions are swallowed, so callers see the
        /// PS_CONNECTION_ERROR defaults or whatever had been parsed before the failure.
        /// </summary>
        private HRESULT TestConnection(string URL, byte[] Content)
        {
            HRESULT hr = new HRESULT(PS_CONNECTION_ERROR, PS_CONNECTION_ERROR);
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = WebRequest.Create(URL + "/ISAPI/pjdbcomm.dll") as HttpWebRequest;
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Method = "POST";

                Stream sendStream = request.GetRequestStream();
                sendStream.Write(Content, 0, Content.Length);
                sendStream.Close();

                response = request.GetResponse() as HttpWebResponse;

                StreamReader sr = new StreamReader(response.GetResponseStream());
                char[] readBuff = new Char[256];

                // Only a reply of exactly 20 characters is parsed: characters 0-9 as hexadecimal
                // Code and 10-19 as hexadecimal Info, so ten zeros in the first field give Code 0.
                // A non-hex field throws FormatException into the empty catch, and any field
                // already parsed is kept.
                if (sr.Read(readBuff, 0, 256) == 20)
                {
                    hr.Code = Convert.ToUInt32(new string(readBuff, 0, 10), 16);
                    hr.Info = Convert.ToUInt32(new string(readBuff, 10, 10), 16);
                }
                response.Close();
            }
            catch{}
            finally
            {
                // Closes the response on every path, including after an exception inside the try.
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }
            return hr;
        }


        private uint TestConnection(string URL)
        {
            return 0;
        }

        /// <summary>
        /// Prepares the Project2003 route without contacting the server: it stores the given
        /// session cookie and points the PDS proxy at PDS.wsdl with default credentials.
        /// </summary>
        public void SetCookie(string Cookie, string URL)
        {
            mCookie = Cookie;
            WSPDS = new PDS();
            WSPDS.Url = URL + "/PDS.wsdl";
            WSPDS.Credentials = CredentialCache.DefaultCredentials;
        }

        /// <summary>
        /// Prepares the PSI route after a 2007-style logon. mCookie gets the marker true so it is
        /// non-empty. The Project, Resource and WinProj proxies reuse the credentials (Windows
        /// logon) or the shared cookie container (forms logon) that LogonPS2007 authenticated with.
        /// </summary>
        public void SetCookie(bool useWinLogon, string URL)
        {
            mCookie = "true";
            WSProject = new EltaVo.PSIProject.Project();
            WSProject.Url = URL + "/_vti_bin/PSI/Project.asmx";
            WSResource = new EltaVo.PSIResource.Resource();
            WSResource.Url = URL + "/_vti_bin/PSI/Resource.asmx";
            WSWinProj = new WinProj();
            WSWinProj.Url = URL + "/_vti_bin/psi/winproj.asmx";

            if (useWinLogon)
            {
                WSProject.Credentials = credentials;
                WSResource.Credentials = credentials;
                WSWinProj.Credentials = credentials;
            }
            else
            {
                WSProject.CookieContainer = cookies;
                WSResource.CookieContainer = cookies;
                WSWinProj.CookieContainer = cookies;
            }
        }
        /// <summary>
        /// For the online route the marker is the context's server version text, and the context
        /// becomes CSOMProject for GetProjectsOnline and AddProject.
        /// </summary>
        public void SetCookie(ProjectContext projOnline)
        {
            mCookie = projOnline.ServerVersion.ToString();
            CSOMProject = projOnline;
        }

        public bool LogonPS2007(bool useWinLogon, string baseUrl, string userName, string password)
        {
            string msgErr;
            return LogonPS2007(useWinLogon, baseUrl, userName, password, out msgErr);
        }

        /// <summary>
        /// Logs on through the PSI login service. url is stored before anything else, so
        /// LogonPSOnline can reuse it even when this logon fails, and IsOnline is reset. Any
        /// exception ends with false and its message in msgErr. Only a successful logon calls
        /// SetCookie, which builds the PSI proxies.
        /// </summary>
        public bool LogonPS2007(bool useWinLogon, string baseUrl, string userName, string password, out string msgErr)
        {
            IsOnline = false;
            msgErr = "";
            bool logonStatus = false;
            url = baseUrl;

            try
            {
                // Logon to PSI using preferred authentication method
                if (useWinLogon)
                {
                    WSLoginWindows = new LoginWindows();
                    WSLoginWindows.Url = baseUrl + "/_vti_bin/PSI/LoginWindows.asmx";

                    // An empty user name means the current Windows identity; a null one reaches
                    // the else branch, where Contains throws into the catch below.
                    if (userName == String.Empty)
                    {
                        // Go with default credentials
                        credentials = CredentialCache.DefaultCredentials;
                    }
                    else
                    {
                        string domain = "";
                        if (userName.Contains(@"\"))
                        {
                            string[] nameSet = userName.Split(@"\".ToCharArray());
                            domain = nameSet[0];
                            userName = nameSet[1];
                        }
                        credentials = new NetworkCredential(userName, password, domain);
                    }
                    WSLoginWindows.Credentials = credentials;
                    if (WSLoginWindows.Login())
                        logonStatus = true;
                }
                else
                {
                    WSLoginForms = new LoginForms();
                    WSLoginForms.Url = baseUrl + "/_vti_bin/PSI/LoginForms.asmx";
                    // Forms logon keeps its session in the shared cookies container, which
                    // SetCookie then hands to the PSI proxies.
                    WSLoginForms.CookieContainer = cookies;
                    if (WSLoginForms.Login(userName, password))
                        logonStatus = true;
                }
            }
            catch (Exception ex)
            {
                msgErr = ex.Message;
            }
            if (logonStatus)
                SetCookie(useWinLogon, baseUrl);
            return logonStatus;
        }

        /// <summary>
        /// Tries the online route with the url and credentials left by an earlier LogonPS2007, and
        /// sets IsOnline to true even if the attempt fails. Loading Web and calling ExecuteQuery
        /// makes one round trip, which proves the logon before SetCookie stores the context. Any
        /// exception gives false.
        /// </summary>
        public bool LogonPSOnline()
        {
            IsOnline = true;
            bool logonStatus = false;
            try
            {
                ProjectContext projSite = new ProjectContext(url);
                projSite.Credentials = credentials;
                projSite.Load(projSite.Web);
                projSite.ExecuteQuery();
                SetCookie(projSite);
                logonStatus = true;
            }
            catch (Exception)
            {
            }
            return logonStatus;
        }

        /// <summary>
        /// Online logon with a user name and password, independent of any instance state. The
        /// helper's handler is attached to ExecutingWebRequest so it runs before every request of
        /// this context. Returns the context as an object on success and null on any failure, and
        /// GetMppFiles expects that object back.
        /// </summary>
        public static object LogonPSOnline(string baseUrl, string userName, string password)
        {
            ProjectContext projSite = null;
            try
            {
                projSite = new ProjectContext(baseUrl);
                var onlineCredentials = new MsOnlineClaimsHelper(baseUrl, userName, password);
                projSite.ExecutingWebRequest += new EventHandler<WebRequestEventArgs>(onlineCredentials.clientContext_ExecutingWebRequest);
                projSite.Load(projSite.Web);
                projSite.ExecuteQuery();
            }
            catch (Exception)
            {
                projSite = null;
            }
            return projSite;
        }
        /// <summary>
        /// Lists the online projects for a context returned by LogonPSOnline(baseUrl, ...). A new
        /// MPPCentral is set up as online with Version Project2007 and handed back through
        /// instance, so the caller keeps the connection that produced the list. server must be a
        /// ProjectContext or the cast throws.
        /// </summary>
        public static IDictionary<string, string> GetMppFiles(object server, out object instance)
        {
            // Keys are project IDs as strings, so the order is textual: IDs 1, 2 and 10 come out
            // as 1, 10, 2; a repeated ID would make Add throw.
            var mppFiles = new SortedDictionary<string, string>();
            MPPCentral mppCtrl = new MPPCentral();
            mppCtrl.IsOnline = true;
            mppCtrl.Version = ServerVersion.Project2007;
            mppCtrl.SetCookie((ProjectContext)server);
            mppCtrl.GetProjectsOnline();
            instance = mppCtrl;
            foreach (Project proj in mppCtrl.Projects.Values)
            {
                mppFiles.Add(proj.ID.ToString(), proj.Name);
            }
            return mppFiles;
        }

        /// <summary>
        /// Chooses the logon by Version, so TestConnection must have run first; any value other
        /// than Project2003 takes the PSI route.
        /// </summary>
        public bool LogonToPS(string URL, bool WindowsMode, string Username, string Password, out string msgErr)
            {
                msgErr = "";
            if (Version == ServerVersion.Project2003)
            {
                return LogonToProjectServer(URL, WindowsMode, Username, Password, out msgErr);
            }
            else
            {
                return LogonPS2007(WindowsMode, URL, Username, Password, out msgErr);
            }
        }

        /// <summary>
        /// Project2003 logon without error text. A non-empty mCookie counts as already logged on
        /// and returns true at once, so logging on again needs mCookie cleared first.
        /// GetLogonStatus takes the cookie from the XML reply, and the PDS proxy is created only
        /// when a session was obtained.
        /// </summary>
        public bool LogonToProjectServer(string URL,
            bool WindowsMode,
            string Username,
            string Password)
        {
            IsOnline = false;
            if (mCookie != string.Empty)
                return true;

            // Logon to PS using preferred authentication method
            string Query;
            if (WindowsMode)
            {
                Query = URL + "/LgnIntAu.asp";
            }
            else
            {
                Query = URL + "/LgnPsAu.asp";
                Query = Query + "?un=" + Uri.EscapeDataString(Username ?? "") + "&pwd=" + Uri.EscapeDataString(Password ?? "");
            }

            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(Query);
                // A new container serves only this request; the session itself is kept as the
                // cookie text in mCookie.
                CookieContainer cookies = new CookieContainer();
                req.CookieContainer = cookies;
                req.Credentials = CredentialCache.DefaultCredentials;

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(res.GetResponseStream());
                res.Close();

                mCookie = GetLogonStatus(xmlDoc);
                if (mCookie.Length < 10) mCookie = ""; // The cookie is always longer that 10 chars
            }
            catch
            {
                mCookie = "";
            }
            // A failure while creating the PDS proxy clears mCookie, so the return value reports
            // the logon as failed.
            if (mCookie != string.Empty)
            {
                // Stablish the connection PDS-WebServer
                try
                {
                    WSPDS = new PDS();
                    WSPDS.Url = URL + "/PDS.wsdl";
                    WSPDS.Credentials = CredentialCache.DefaultCredentials;
                }
                catch
                {
                    mCookie = "";
                }
            }
            return (mCookie != string.Empty);
        }

        public bool LogonToProjectServer(string URL, bool WindowsMode, string Username, string Password, out string msgErr)
        {
            IsOnline = false;
            msgErr = "";
            CredentialCache MyCredentialCache = null;
            if (mCookie != string.Empty)
                return true;

            // Logon to PS using preferred authentication method
            string Query;
            if (WindowsMode)
            {
                string userName = Username;
                string domain = "";
                if (Username.IndexOf(@"\") >= 0)
                {
                    userName = Username.Split("\\".ToCharArray())[1];
                    domain = Username.Split("\\".ToCharArray())[0];
                }
                Query = URL + "/LgnIntAu.asp";
                MyCredentialCache = new CredentialCache();
                NetworkCredential MyNetworkCredential = new NetworkCredential(
                    userName,
                    Password,
                    domain);
                MyCredentialCache.Add(new Uri(URL), "Negotiate", MyNetworkCredential);
            }
            else
            {
                Query = URL + "/LgnPsAu.asp";
                Query = Query + "?un=" + Uri.EscapeDataString(Username ?? "") + "&pwd=" + Uri.EscapeDataString(Password ?? "");
            }

            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(Query);
                CookieContainer cookies = new CookieContainer();
                req.CookieContainer = cookies;
                req.Credentials = (MyCredentialCache != null && !string.IsNullOrEmpty(Username))
                    ? (ICredentials)MyCredentialCache
                    : CredentialCache.DefaultCredentials;

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(res.GetResponseStream());
                res.Close();

                mCookie = GetLogonStatus(xmlDoc);
                // A value this short is the server's answer rather than a cookie, so it is passed
                // back as the error text.
                if (mCookie.Length < 10) // The cookie is always longer that 10 chars
                {
                    msgErr = mCookie;
                    mCookie = "";
                }
            }
            catch (Exception ex)
            {
                mCookie = "";
                msgErr = ex.Message;
            }
            if (mCookie != string.Empty)
            {
                // Stablish the connection PDS-WebServer
                try
                {
                    WSPDS = new PDS();
                    WSPDS.Url = URL + "/PDS.wsdl";
                    WSPDS.Credentials = CredentialCache.DefaultCredentials;
                }
                catch
                {
                    mCookie = "";
                }
            }
            return (mCookie != string.Empty);
        }

        /// <summary>
        /// Reads the cookie from the logon reply. If the root's last child is named Cookie, its
        /// text is used; otherwise the first child's text is taken, and callers reject it when it
        /// is under 10 characters. A root without children throws NullReferenceException, which
        /// both callers catch.
        /// </summary>
        private string GetLogonStatus(XmlDocument XMLDoc)
        {
            XmlNode root;
            string Cookie = "";

            root = XMLDoc.DocumentElement;
            if (root.LastChild.Name == "Cookie")
            {
                Cookie = root.LastChild.InnerText;
            }
            else
            {
                Cookie = root.FirstChild.InnerText;
            }
            return Cookie;
        }

        /// <summary>
        /// Asks the PDS for login information with the session cookie. The SVR, DB, UserName and
        /// Password nodes are formatted into an ODBC connection string for the {SQL Server} driver.
        /// A missing node or failed request is swallowed and gives an empty string.
        /// </summary>
        private string GetDBConnectionString()
        {
            string MyConnection = "";
            try
            {
                string myxml = "<Request><GetLoginInformation/></Request>";
                XmlDocument MyDoc = new XmlDocument();
                MyDoc.LoadXml(myxml);
                myxml = WSPDS.SoapXMLRequest(mCookie, MyDoc.InnerXml);
                MyDoc.LoadXml(myxml);

                MyConnection = String.Format(@"Driver={0};Server={1};Database={2};Uid={3};Pwd={4};",
                    "{SQL Server}",
                    MyDoc.SelectSingleNode("//GetLoginInformation/SVR").InnerText,
                    MyDoc.SelectSingleNode("//GetLoginInformation/DB").InnerText,
                    MyDoc.SelectSingleNode("//GetLoginInformation/UserName").InnerText,
                    MyDoc.SelectSingleNode("//GetLoginInformation/Password").InnerText);
            }
            catch
            {

            }
            return MyConnection;
        }

        /// <summary>
        /// Builds a ProjectsStatus request and sends it through the PDS proxy with mCookie; an int
        /// argument of -1 or an empty ProjectName leaves its element out. GetProjects2003 passes
        /// (0, "", 1, 1, -1), which yields
        /// &lt;Request&gt;&lt;ProjectsStatus&gt;&lt;ProjectType&gt;0&lt;/ProjectType&gt;&lt;ReturnAdmin&gt;1&lt;/ReturnAdmin&gt;&lt;Release&gt;1&lt;/Release&gt;&lt;/ProjectsStatus&gt;&lt;/Request&gt;.
        /// Any failure returns an empty string.
        /// </summary>
        private string GetProjectStatus(
            int ProjectType,
            string ProjectName,
            int ReturnAdmin,
            int Release,
            int ReturnBuildTeamPermission)
        {
            string MyResult = "";
            try
            {

                StringBuilder myBuilder = new StringBuilder();
                myBuilder.Append("<Request><ProjectsStatus>");

                if (ProjectType != -1)
                {
                    myBuilder.Append("<ProjectType>");
                    myBuilder.Append(ProjectType);
                    myBuilder.Append("</ProjectType>");
                }

                if (ProjectName != string.Empty)
                {
                    myBuilder.Append("<ProjectName>");
                    // SecurityElement.Escape turns &, <, >, quotes and apostrophes into entities,
                    // so a name like A&B keeps the request well-formed.
                    myBuilder.Append(System.Security.SecurityElement.Escape(ProjectName));
                    myBuilder.Append("</ProjectName>");
                }

                if (ReturnAdmin != -1)
                {
                    myBuilder.Append("<ReturnAdmin>");
                    myBuilder.Append(ReturnAdmin);
                    myBuilder.Append("</ReturnAdmin>");
                }

                if (Release != -1)
                {
                    myBuilder.Append("<Release>");
                    myBuilder.Append(Release);
                    myBuilder.Append("</Release>");
                }

                if (ReturnBuildTeamPermission != -1)
                {
                    myBuilder.Append("<ReturnBuildTeamPermission>");
                    myBuilder.Append(ReturnBuildTeamPermission);
                    myBuilder.Append("</ReturnBuildTeamPermission>");
                }

                myBuilder.Append("</ProjectsStatus></Request>");
                string myxml = myBuilder.ToString();
                XmlDocument MyDoc = new XmlDocument();
                // Loading the text into an XmlDocument and sending InnerXml makes a malformed
                // request throw into the catch instead of reaching the server.
                MyDoc.LoadXml(myxml);
                MyResult = WSPDS.SoapXMLRequest(mCookie, MyDoc.InnerXml);
            }
            catch
            {

            }

            return MyResult;
        }

        /// <summary>
        /// GetInitializationData request with an optional Release element; it uses the same send
        /// path as GetProjectStatus and also returns an empty string on failure.
        /// </summary>
        private string GetInitializationData(int Release)
        {
            string MyResult = "";
            try
            {
                StringBuilder myBuilder = new StringBuilder();
                myBuilder.Append("<Request><GetInitializationData>");

                if (Release != -1)
                {
                    myBuilder.Append("<Release>");
                    myBuilder.Append(Release);
                    myBuilder.Append("</Release>");
                }

                myBuilder.Append("</GetInitializationData></Request>");
                string myxml = myBuilder.ToString();
                XmlDocument MyDoc = new XmlDocument();
                MyDoc.LoadXml(myxml);
                MyResult = WSPDS.SoapXMLRequest(mCookie, MyDoc.InnerXml);
            }
            catch
            {

            }
            return MyResult;
        }

        /// <summary>
        /// ProjectsAccess request: Mode, SPID and SPIDTimestamp are left out when -1 or empty. The
        /// Project element is always sent and holds the escaped name only when one is given.
        /// SPIDTimestamp is appended as given.
        /// </summary>
        private string GetProjectsAccess(int Mode, int SPID, string SPIDTimestamp, string ProjectName)
        {
            string MyResult = "";
            try
            {
                StringBuilder myBuilder = new StringBuilder();
                myBuilder.Append("<Request><ProjectsAccess>");

                if (Mode != -1)
                {
                    myBuilder.Append("<Mode>");
                    myBuilder.Append(Mode);
                    myBuilder.Append("</Mode>");
                }

                if (SPID != -1)
                {
                    myBuilder.Append("<SPID>");
                    myBuilder.Append(SPID);
                    myBuilder.Append("</SPID>");
                }

                if (SPIDTimestamp != string.Empty)
                {
                    myBuilder.Append("<SPIDTimestamp>");
                    myBuilder.Append(SPIDTimestamp);
                    myBuilder.Append("</SPIDTimestamp>");
                }

                myBuilder.Append("<Project>");
                if (ProjectName != string.Empty)
                {
                    myBuilder.Append("<ProjectName>");
                    myBuilder.Append(System.Security.SecurityElement.Escape(ProjectName));
                    myBuilder.Append("</ProjectName>");
                }
                myBuilder.Append("</Project>");

                myBuilder.Append("</ProjectsAccess></Request>");
                string myxml = myBuilder.ToString();
                XmlDocument MyDoc = new XmlDocument();
                MyDoc.LoadXml(myxml);
                MyResult = WSPDS.SoapXMLRequest(mCookie, MyDoc.InnerXml);
            }
            catch
            {

            }
            return MyResult;
        }

        /// <summary>
        /// Same shape as GetProjectsAccess but without the timestamp, for the
        /// ProjectsAccessCompleted request.
        /// </summary>
        private string GetProjectsAccessCompleted(int Mode, int SPID, string ProjectName)
        {
            string MyResult = "";
            try
            {
                StringBuilder myBuilder = new StringBuilder();
                myBuilder.Append("<Request><ProjectsAccessCompleted>");

                if (Mode != -1)
                {
                    myBuilder.Append("<Mode>");
                    myBuilder.Append(Mode);
                    myBuilder.Append("</Mode>");
                }

                if (SPID != -1)
                {
                    myBuilder.Append("<SPID>");
                    myBuilder.Append(SPID);
                    myBuilder.Append("</SPID>");
                }

                myBuilder.Append("<Project>");
                if (ProjectName != string.Empty)
                {
                    myBuilder.Append("<ProjectName>");
                    myBuilder.Append(System.Security.SecurityElement.Escape(ProjectName));
                    myBuilder.Append("</ProjectName>");
                }
                myBuilder.Append("</Project>");

                myBuilder.Append("</ProjectsAccessCompleted></Request>");
                string myxml = myBuilder.ToString();
                XmlDocument MyDoc = new XmlDocument();
                MyDoc.LoadXml(myxml);
                MyResult = WSPDS.SoapXMLRequest(mCookie, MyDoc.InnerXml);
            }
            catch
            {

            }
            return MyResult;
        }
        #endregion Methods
        #region DataBase utility methods
        /// <summary>
        /// DBNull gives 0, negative values are clamped to 0, and values beyond decimal's range are
        /// capped instead of overflowing.
        /// </summary>
        internal static decimal GetDecimal(
            OdbcDataReader _Reader,
            string _Field)
        {
            double _value = (_Reader[_Field] != System.DBNull.Value ? Convert.ToDouble(_Reader[_Field]) : 0);
            if (_value < 0) return 0;
            // All 96 mantissa bits set with scale 3 make Decimal.MaxValue divided by 1000, so an
            // input of 1e30 comes back as about 7.9e25.
            if (_value > (double)Decimal.MaxValue) return new decimal(-1, -1, -1, false, (byte)3);
            // Convert.ToDecimal of a double keeps at most 15 significant digits.
            return Convert.ToDecimal(_value);
        }
        /// <summary>
        /// These readers map DBNull to 0, DateTime.MinValue, false, 0 or an empty string, so
        /// callers cannot tell a null column from a real zero, false or empty value.
        /// </summary>
        internal static double GetDouble(
            OdbcDataReader _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return 0;
            return Convert.ToDouble(_Reader[_Field]);
        }
        internal static DateTime GetDateTime(
            OdbcDataReader _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return DateTime.MinValue;
            return Convert.ToDateTime(_Reader[_Field]);
        }
        internal static bool GetBool(
            OdbcDataReader _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return false;
            return Convert.ToBoolean(_Reader[_Field]);
        }
        public static int GetInt32(
            OdbcDataReader _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return 0;
            return Convert.ToInt32(_Reader[_Field]);
        }
        public static string GetText(
            OdbcDataReader _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return "";
            return Convert.ToString(_Reader[_Field]);
        }
        /// <summary>
        /// DBNull gives an empty string; otherwise the column must hold a byte array, or the cast
        /// throws, and MPPUtility.getString turns it into text.
        /// </summary>
        internal static string GetNotes(
            OdbcDataReader _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return "";
            return MPPUtility.getString((byte[])_Reader[_Field]);
        }
        #endregion DataBase utility methods
        #region DataTable utility methods
        /// <summary>
        /// True when bit 0x20 of type is set: 0x25 gives true, 0x05 gives false.
        /// </summary>
        private static bool getDurationEstimated(int type)
        {
            return ((type & 0x0020) != 0);
        }

        /// <summary>
        /// Moves Date forward by one unit: code 0 adds a minute, 1 an hour, 2 a day, 3 a week (7
        /// days), 5 a month and 8 a year. Every other code, including 4, 6 and 7, adds a day.
        /// AddMonths clamps to the month's end, so the 31st plus one month lands on the last day of
        /// a shorter month.
        /// </summary>
        private static DateTime AddUnit(int UnitType, DateTime Date)
        {
            DateTime _Result;
            switch (UnitType)
            {
                case 0:
                    _Result = Date.AddMinutes(1);
                    break;

                case 1:
                    _Result = Date.AddHours(1);
                    break;

                case 2:
                    _Result = Date.AddDays(1);
                    break;

                case 3:
                    _Result = Date.AddDays(7);
                    break;

                case 5:
                    _Result = Date.AddMonths(1);
                    break;

                case 8:
                    _Result = Date.AddYears(1);
                    break;
                default:
                    _Result = Date.AddDays(1);
                    break;
            }
            return _Result;
        }
        /// <summary>
        /// DataRow twins of the ODBC readers above, with the same null defaults and the same
        /// decimal clamping and cap.
        /// </summary>
        internal static decimal GetDecimal(
            DataRow _Reader,
            string _Field)
        {
            double _value = (_Reader[_Field] != System.DBNull.Value ? Convert.ToDouble(_Reader[_Field]) : 0);
            if (_value < 0) return 0;
            if (_value > (double)Decimal.MaxValue) return new decimal(-1, -1, -1, false, (byte)3);
            return Convert.ToDecimal(_value);
        }
        internal static double GetDouble(
            DataRow _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return 0;
            return Convert.ToDouble(_Reader[_Field]);
        }
        internal static DateTime GetDateTime(
            DataRow _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return DateTime.MinValue;
            return Convert.ToDateTime(_Reader[_Field]);
        }
        internal static bool GetBool(
            DataRow _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return false;
            return Convert.ToBoolean(_Reader[_Field]);
        }
        public static int GetInt32(
            DataRow _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return 0;
            return Convert.ToInt32(_Reader[_Field]);
        }
        internal static string GetText(
            DataRow _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return "";
            return Convert.ToString(_Reader[_Field]);
        }
        /// <summary>
        /// DBNull gives Guid.Empty; any other value must already be a Guid, since it is cast rather
        /// than converted.
        /// </summary>
        internal static Guid GetGuid(
            DataRow _Reader,
            string _Field)
        {
            if (_Reader[_Field] == System.DBNull.Value) return Guid.Empty;
            return (Guid)_Reader[_Field];
        }
        #endregion DataTable utility methods

        /// <summary>
        /// Empties and refills the shared Projects list for the current route. On Project2007, any
        /// exception from the PSI listing falls back to the online route: LogonPSOnline with the
        /// stored url and credentials, then GetProjectsOnline. An exception in that fallback is not
        /// caught, and the Project2003 path has no fallback.
        /// </summary>
        public SortedList GetProjects()
        {
            Projects.Clear();
            if (Version == ServerVersion.Project2003)
            {
                GetProjects2003();
            }
            if (Version == ServerVersion.Project2007)
            {
                try
                {
                    GetProjects2007();
                }
                catch (Exception)
                {
                    this.LogonPSOnline();
                    GetProjectsOnline();
                }
            }
            return Projects;
        }

        [Serializable]
        public partial class Project
        {
            public int ID;
            internal Guid UID;
            public string Name;
            internal int Type;
            public string Prefix;
            public string Version;
            public bool Checkedout;
            internal int Access;
            internal int UserWrite;
            public DateTime LastModified;
            internal bool AdminProject;
            internal int ReplyStatus;
            public string SessionDescr;
        }
        /// <summary>
        /// Adds one Project per //Reply/ProjectsStatus/Project node, keyed by its ID. An empty
        /// reply from GetProjectStatus makes LoadXml throw, and nothing here catches it.
        /// </summary>
        private void GetProjects2003()
        {
            XmlDocument XMLDoc = new XmlDocument();
            XMLDoc.LoadXml(GetProjectStatus(0, "", 1, 1, -1));

            Project _Project;
            foreach (XmlNode _Node in XMLDoc.SelectNodes("//Reply/ProjectsStatus/Project"))
            {
                _Project = new Project(_Node);
                Projects.Add(_Project.ID, _Project);
            }
        }
        private void GetProjects2007()
        { 
            // Five ReadProjectStatus calls on the working store, differing only in the last
            // argument, are merged so that DS.Project holds the rows from all of them.
            ProjectDataSet DS = new ProjectDataSet();
            DS.Merge(WSProject.ReadProjectStatus(Guid.Empty, DataStoreEnum.WorkingStore, "", -1));
            DS.Merge(WSProject.ReadProjectStatus(Guid.Empty, DataStoreEnum.WorkingStore, "", 0));
            DS.Merge(WSProject.ReadProjectStatus(Guid.Empty, DataStoreEnum.WorkingStore, "", 4));
            DS.Merge(WSProject.ReadProjectStatus(Guid.Empty, DataStoreEnum.WorkingStore, "", 6));
            DS.Merge(WSProject.ReadProjectStatus(Guid.Empty, DataStoreEnum.WorkingStore, "", 5));

            Project _Project;
            DataView DV_Project = new DataView(DS.Project);
            // Sorts newest saved first and drops rows whose PROJ_UID is the empty GUID; Pos then
            // numbers the remaining rows from 1 in that order for the Project constructor.
            DV_Project.Sort = "PROJ_LAST_SAVED DESC";
            DV_Project.RowFilter = "PROJ_UID <> '00000000-0000-0000-0000-000000000000'";
            if (DV_Project.Count > 0)
            {
            DV_Project.GetEnumerator();
            int Pos = 1;
            foreach (DataRowView _Node in DV_Project)
            {
                _Project = new Project(_Node, Pos++);
                Projects.Add(_Project.ID, _Project);
            }
            }
        }
        private void GetProjectsOnline()
        {
            // A CSOM collection must be loaded and the query executed before it can be enumerated;
            // this is the single round trip for the list.
            CSOMProject.Load(CSOMProject.Projects);
            CSOMProject.ExecuteQuery();
            // Pos counts from 1 in the order the server returns the projects.
            int Pos = 1;
            foreach (PublishedProject proj in CSOMProject.Projects)
            {
                Project _Project;
                _Project = new Project(proj, Pos++);
                Projects.Add(_Project.ID, _Project);
            }
        }

        /// <summary>
        /// Creates a project through CSOMProject, so an online logon must have set it first. The
        /// new project gets a fresh GUID, today's date as its start and the EPT named by basicEpt.
        /// Projects.Add only queues the creation until Update sends it, and WaitForQueue waits up
        /// to timeoutSeconds for that job.
        /// </summary>
        public void AddProject(string projName)
        {
            var projCreator = new ProjectCreationInformation();
            ProjectContext projContext = CSOMProject;
            projCreator.Id = System.Guid.NewGuid();
            projCreator.Name = projName;
            projCreator.Description = "Test creating a project with CSOM";
            projCreator.Start = DateTime.Today.Date;
            projCreator.EnterpriseProjectTypeId = GetEptUid(projContext, basicEpt);
            projContext.Projects.Add(projCreator);

            QueueJob job = projContext.Projects.Update();
            projContext.WaitForQueue(job, timeoutSeconds);

        }
        // Helper method to get the ID of an EPT.
        private static Guid GetEptUid(ProjectContext projContext, string eptName)
        {
            var eptGuid = new System.Guid();
            try
            {
                // LoadQuery with the name filter plus ExecuteQuery fetches only matching types;
                // First throws when none matches. Every failure is rethrown as ArgumentException
                // carrying the name and the base exception text.
                var projCollection = (projContext.LoadQuery(projContext.EnterpriseProjectTypes.Where(ept => ept.Name == eptName)));
                projContext.ExecuteQuery();
                eptGuid = projCollection.First().Id;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(string.Format("GetEptUid: eptName = \"{0}\"\n\n{1}", eptName, ex.GetBaseException().ToString()));
            }
            return eptGuid;
        }

        /// <summary>
        /// Fetches the project's core data through WinProj one index at a time, from 0 to 24, into
        /// a new Binary list keyed by index. Replies of 10 bytes or less are not kept. p.Version
        /// must parse as Int16 or Int16.Parse throws.
        /// </summary>
        private void GetProjectBinary(Project p)
        {
            Binary = new SortedList();
            byte[] _Value;
            for (ushort _Index = 0; _Index < 25; _Index++)
            {
                _Value = WSWinProj.ReadProjectCoreData(p.UID, p.Type, 0, "", Int16.Parse(p.Version), new ushort[] { _Index }, 1033, Guid.Empty, p.SessionDescr, false);
                if (_Value.Length > 10)
                    Binary.Add(_Index, _Value);
            }
        }
        /// <summary>
        /// Writes each Binary entry to a file named _ plus its index plus .txt in the current
        /// directory; FileMode.CreateNew throws if that file already exists.
        /// </summary>
        private void SaveBinary()
        {
            byte[] _Value;
            string Secuence = "_";
            foreach (KeyValuePair<object, object> _Value2 in Binary)
            {
                FileStream fs = new FileStream(Secuence + _Value2.Key.ToString() + ".txt", FileMode.CreateNew);
                _Value = (byte[])_Value2.Value;
                fs.Write(_Value, 0, _Value.Length);
                fs.Flush();
                fs.Close();
            }
        }

        /// <summary>
        /// Looks the project up by ID in the list filled by GetProjects and casts the stored entry
        /// to Project.
        /// </summary>
        public string GetProjectName(
            int _ProjectID)
        {
            return ((Project)Projects[_ProjectID]).Name;
        }
        /// <summary>
        /// Calls Process for the chosen project ID and then the file's PostProcessing, in that
        /// order.
        /// </summary>
        public void LoadMSPCentral(
        MPPFile mppFile, int _ProjectID)
        {
                Process(mppFile, _ProjectID);
			mppFile.PostProcessing();
        }
    }
}
