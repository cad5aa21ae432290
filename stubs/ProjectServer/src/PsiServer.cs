// Stands in for Project Server 2007 on loopback: the PSI services the program calls (LoginWindows,
// LoginForms, Project: ReadProjectStatus and ReadProject) and the client service that Project
// Online's object model posts to (project list, enterprise project types, adding a project).
// Projects are the MS Project XML files of one folder; accounts are the "name password" lines of
// its users.txt.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using EltaVo.PSIProject;

namespace ProjectServer
{
    public class PsiServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Msp = "http://schemas.microsoft.com/project";
        private const string Psi = "http://schemas.microsoft.com/office/project/server/webservices/";
        public static readonly Guid EnterpriseProjectType = new Guid("09fa52b4-059b-4527-926e-99f9be96437a");
        private readonly string folder;
        private readonly HttpListener listener = new HttpListener();
        private readonly HashSet<string> sessions = new HashSet<string>();
        private Thread thread;

        public PsiServer(string folder, int port)
        {
            this.folder = folder;
            Url = "http://127.0.0.1:" + port + "/pwa";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public string Url { get; private set; }

        public void Start()
        {
            listener.Start();
            thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    try { Serve(context); } catch (Exception ex) { Reply(context, 500, Fault(ex.Message)); }
                }
            }) { IsBackground = true };
            thread.Start();
        }

        public void Stop() { listener.Stop(); }

        private void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.ToLowerInvariant();
            // Only these four endpoints answer; any other PSI service gives 404, and any other
            // method of project.asmx gives a SOAP fault.
            if (path != "/pwa/_vti_bin/psi/loginforms.asmx" && path != "/pwa/_vti_bin/psi/loginwindows.asmx" && path != "/pwa/_vti_bin/psi/project.asmx" && path != "/pwa/_vti_bin/client.svc/processquery")
            {
                Reply(context, 404, new XElement("NotFound"));
                return;
            }
            XElement body = XElement.Load(context.Request.InputStream);
            if (path == "/pwa/_vti_bin/psi/loginforms.asmx")
            {
                XElement call = Call(body);
                bool ok = Account((string)call.Elements().First(), (string)call.Elements().Skip(1).First());
                if (ok)
                {
                    string session = Guid.NewGuid().ToString("N");
                    lock (sessions) sessions.Add(session);
                    context.Response.AppendCookie(new Cookie("pjAuth", session, "/"));
                }
                Reply(context, 200, Result(call, "LoginForms", ok.ToString().ToLowerInvariant()));
                return;
            }
            if (!Authorized(context.Request))
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Project Server\"");
                Reply(context, 401, new XElement("Unauthorized"));
                return;
            }
            // LoginWindows answers true for any caller that passed the check above, with no
            // further lookup of Project Server users.
            if (path.EndsWith("loginwindows.asmx"))
                Reply(context, 200, Result(Call(body), "LoginWindows", "true"));
            else if (path.EndsWith("project.asmx"))
                Reply(context, 200, ProjectService(Call(body)));
            else
                Reply(context, 200, ProcessQuery(body));
        }

        private bool Account(string name, string password)
        {
            string file = Path.Combine(folder, "users.txt");
            return File.Exists(file) && File.ReadAllLines(file).Select(l => l.Split(' ')).Any(a => a.Length == 2 && a[0] == name && a[1] == password);
        }

        private bool Authorized(HttpListenerRequest request)
        {
            Cookie cookie = request.Cookies["pjAuth"];
            if (cookie != null)
                lock (sessions) if (sessions.Contains(cookie.Value)) return true;
            // Besides the session cookie, HTTP Basic credentials are accepted, with any domain
            // prefix before a backslash dropped, and are matched against users.txt rather than
            // against Windows accounts.
            string auth = request.Headers["Authorization"];
            if (auth == null || !auth.StartsWith("Basic ")) return false;
            string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))).Split(new[] { ':' }, 2);
            string user = pair[0].Substring(pair[0].IndexOf('\\') + 1);
            return Account(user, pair[1]);
        }

        private static XElement Call(XElement envelope) { return envelope.Element(Soap + "Body").Elements().First(); }

        private static XElement Envelope(object content) { return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content)); }

        private static XElement Fault(string message)
        {
            return Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", message)));
        }

        private static XElement Result(XElement call, string service, object content)
        {
            XNamespace ns = Psi + service + "/";
            return Envelope(new XElement(ns + (call.Name.LocalName + "Response"), new XElement(ns + (call.Name.LocalName + "Result"), content)));
        }

        private static void Reply(HttpListenerContext context, int status, XElement content)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            byte[] data = Encoding.UTF8.GetBytes(content.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        private XElement ProjectService(XElement call)
        {
            var ds = new ProjectDataSet();
            if (call.Name.LocalName == "ReadProjectStatus")
            {
                // ReadProjectStatus here ignores its projectUid, dataStore and projectName
                // arguments: every file in the folder is returned, or none when projType is above
                // 0.
                foreach (string file in Files())
                    if ((int)call.Element(call.Name.Namespace + "projType") <= 0)
                        ProjectRow(ds, file, false);
            }
            else if (call.Name.LocalName == "ReadProject")
            {
                // The dataStore argument is ignored, and the returned set holds only Project,
                // ProjectResource, Task, Dependency and Assignment rows, each with a small share
                // of their columns.
                Guid uid = (Guid)call.Element(call.Name.Namespace + "projectUid");
                string file = Files().FirstOrDefault(f => Uid(f) == uid);
                if (file == null)
                    return Fault("ProjectNotFound: " + uid);
                ReadProject(ds, file);
            }
            else
                return Fault("Not served: " + call.Name.LocalName);
            var xml = new StringBuilder();
            using (var w = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("x");
                ds.WriteXmlSchema(w);
                ds.WriteXml(w, XmlWriteMode.DiffGram);
                w.WriteEndElement();
            }
            return Result(call, "Project", XElement.Parse(xml.ToString()).Elements());
        }

        private IEnumerable<string> Files() { return Directory.GetFiles(folder, "*.xml").OrderBy(f => f); }

        private static Guid Uid(string file)
        {
            string guid = (string)XElement.Load(file).Element(Msp + "GUID");
            // A file without a GUID element gets a project GUID derived from its file name.
            return guid != null ? new Guid(guid) : ItemUid(Guid.Empty, "", Path.GetFileName(file));
        }

        private static void Set(DataRow row, string column, object value)
        {
            Type type = row.Table.Columns[column].DataType;
            row[column] = value == null ? DBNull.Value : type == typeof(Guid) ? value : Convert.ChangeType(value, type);
        }

        private static string V(XElement e, string name) { return (string)e.Element(Msp + name); }

        private static DateTime D(XElement e, string name) { return V(e, name) == null ? DateTime.MinValue : XmlConvert.ToDateTime(V(e, name), XmlDateTimeSerializationMode.Unspecified); }

        private static double Minutes(XElement e, string name) { return V(e, name) == null ? 0 : XmlConvert.ToTimeSpan(V(e, name)).TotalMinutes; }

        private static XElement ProjectRow(ProjectDataSet ds, string file, bool full)
        {
            XElement p = XElement.Load(file);
            DataRow row = ds.Project.NewRow();
            Set(row, "PROJ_UID", Uid(file));
            Set(row, "PROJ_NAME", V(p, "Name") ?? Path.GetFileNameWithoutExtension(file));
            // Every project reports type 0, whatever its file holds.
            Set(row, "PROJ_TYPE", 0);
            Set(row, "PROJ_LAST_SAVED", File.GetLastWriteTime(file));
            Set(row, "CREATED_DATE", V(p, "CreationDate") == null ? File.GetCreationTime(file) : D(p, "CreationDate"));
            if (full)
            {
                Set(row, "PROJ_PROP_TITLE", V(p, "Title"));
                XElement calendar = p.Element(Msp + "Calendars")?.Elements(Msp + "Calendar").FirstOrDefault(c => V(c, "UID") == V(p, "CalendarUID"));
                Set(row, "CAL_NAME", calendar == null ? "Standard" : V(calendar, "Name"));
                Set(row, "PROJ_INFO_STATUS_DATE", V(p, "StatusDate") == null ? (object)null : D(p, "StatusDate"));
                Set(row, "PROJ_OPT_WEEK_START_DAY", V(p, "WeekStartDay") ?? "0");
                Set(row, "PROJ_OPT_FY_START_MONTH", V(p, "FYStartDate") ?? "1");
                Set(row, "PROJ_OPT_DEF_START_TIME", DateTime.Today + TimeSpan.Parse(V(p, "DefaultStartTime") ?? "08:00:00"));
                Set(row, "PROJ_OPT_DEF_FINISH_TIME", DateTime.Today + TimeSpan.Parse(V(p, "DefaultFinishTime") ?? "17:00:00"));
                Set(row, "PROJ_OPT_DUR_ENTRY_FMT", V(p, "DurationFormat") ?? "7");
                Set(row, "PROJ_OPT_WORK_ENTRY_FMT", V(p, "WorkFormat") ?? "2");
                Set(row, "PROJ_OPT_MINUTES_PER_DAY", V(p, "MinutesPerDay") ?? "480");
                Set(row, "PROJ_OPT_MINUTES_PER_WEEK", V(p, "MinutesPerWeek") ?? "2400");
                Set(row, "PROJ_OPT_CURRENCY_SYMBOL", V(p, "CurrencySymbol") ?? "$");
                Set(row, "PROJ_OPT_CURRENCY_DIGITS", V(p, "CurrencyDigits") ?? "2");
                Set(row, "PROJ_OPT_CURRENCY_POSITION", V(p, "CurrencySymbolPosition") ?? "0");
            }
            ds.Project.Rows.Add(row);
            return p;
        }

        private static void ReadProject(ProjectDataSet ds, string file)
        {
            XElement p = ProjectRow(ds, file, true);
            Guid proj = Uid(file);
            Func<string, string, Guid> uid = (kind, id) => ItemUid(proj, kind, id);
            foreach (XElement r in p.Element(Msp + "Resources")?.Elements(Msp + "Resource") ?? Enumerable.Empty<XElement>())
            {
                if (V(r, "UID") == "0") continue;
                DataRow row = ds.ProjectResource.NewRow();
                Set(row, "PROJ_UID", proj);
                Set(row, "RES_UID", uid("R", V(r, "UID")));
                Set(row, "RES_ID", V(r, "ID"));
                Set(row, "RES_NAME", V(r, "Name"));
                Set(row, "RES_INITIALS", V(r, "Initials"));
                Set(row, "RES_GROUP", V(r, "Group"));
                Set(row, "RES_TYPE", V(r, "Type") ?? "1");
                Set(row, "RES_MATERIAL_LABEL", V(r, "MaterialLabel"));
                Set(row, "RES_MAX_UNITS", V(r, "MaxUnits") ?? "1");
                ds.ProjectResource.Rows.Add(row);
            }
            foreach (XElement t in p.Element(Msp + "Tasks")?.Elements(Msp + "Task") ?? Enumerable.Empty<XElement>())
            {
                DataRow row = ds.Task.NewRow();
                Set(row, "PROJ_UID", proj);
                Set(row, "TASK_UID", uid("T", V(t, "UID")));
                Set(row, "TASK_ID", V(t, "ID"));
                Set(row, "TASK_NAME", V(t, "Name"));
                Set(row, "TASK_OUTLINE_LEVEL", V(t, "OutlineLevel") ?? "1");
                Set(row, "TASK_START_DATE", D(t, "Start"));
                Set(row, "TASK_FINISH_DATE", D(t, "Finish"));
                Set(row, "TASK_DUR", Minutes(t, "Duration") * 10);
                Set(row, "TASK_DUR_FMT", V(t, "DurationFormat") ?? "7");
                Set(row, "TASK_WORK", Minutes(t, "Work") * 1000);
                Set(row, "TASK_IS_MILESTONE", V(t, "Milestone") == "1");
                Set(row, "TASK_IS_SUMMARY", V(t, "Summary") == "1");
                Set(row, "TASK_PCT_COMP", V(t, "PercentComplete") ?? "0");
                Set(row, "TASK_PRIORITY", V(t, "Priority") ?? "500");
                ds.Task.Rows.Add(row);
                foreach (XElement l in t.Elements(Msp + "PredecessorLink"))
                {
                    DataRow link = ds.Dependency.NewRow();
                    Set(link, "PROJ_UID", proj);
                    Set(link, "LINK_UID", uid("L", V(l, "PredecessorUID") + "-" + V(t, "UID")));
                    Set(link, "LINK_PRED_UID", uid("T", V(l, "PredecessorUID")));
                    Set(link, "LINK_SUCC_UID", uid("T", V(t, "UID")));
                    Set(link, "LINK_TYPE", V(l, "Type") ?? "1");
                    Set(link, "LINK_LAG", V(l, "LinkLag") ?? "0");
                    Set(link, "LINK_LAG_FMT", V(l, "LagFormat") ?? "7");
                    ds.Dependency.Rows.Add(link);
                }
            }
            foreach (XElement a in p.Element(Msp + "Assignments")?.Elements(Msp + "Assignment") ?? Enumerable.Empty<XElement>())
            {
                DataRow row = ds.Assignment.NewRow();
                Set(row, "PROJ_UID", proj);
                Set(row, "ASSN_UID", uid("A", V(a, "UID")));
                Set(row, "TASK_UID", uid("T", V(a, "TaskUID")));
                Set(row, "RES_UID", uid("R", V(a, "ResourceUID")));
                Set(row, "ASSN_UNITS", double.Parse(V(a, "Units") ?? "1", System.Globalization.CultureInfo.InvariantCulture) * 10000);
                Set(row, "ASSN_WORK", Minutes(a, "Work") * 1000);
                Set(row, "ASSN_START_DATE", D(a, "Start"));
                Set(row, "ASSN_FINISH_DATE", D(a, "Finish"));
                ds.Assignment.Rows.Add(row);
            }
        }

        /// <summary>
        /// Resource, task, link and assignment GUIDs are derived from the project GUID, a kind
        /// letter and the MS Project UID, so the same file yields the same GUIDs on every read,
        /// instead of ids stored by the server.
        /// </summary>
        private static Guid ItemUid(Guid project, string kind, string id)
        {
            return new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(project + kind + id)));
        }

        /// <summary>
        /// The items of a published project's collection (path Projects('uid')/Tasks,
        /// ProjectResources or Assignments).
        /// </summary>
        private IEnumerable<XElement> ProjectItems(string path)
        {
            string[] parts = path.Split(new[] { "('", "')/" }, StringSplitOptions.None);
            Guid proj = new Guid(parts[1]);
            string file = Files().FirstOrDefault(f => Uid(f) == proj);
            if (file == null)
                yield break;
            XElement p = XElement.Load(file);
            Func<XElement, string, XAttribute> date = (e, name) => new XAttribute(name, XmlConvert.ToString(D(e, name), XmlDateTimeSerializationMode.Unspecified));
            if (parts[2] == "Tasks")
                foreach (XElement e in p.Element(Msp + "Tasks")?.Elements(Msp + "Task") ?? Enumerable.Empty<XElement>())
                    yield return new XElement("Item", new XAttribute("Id", ItemUid(proj, "T", V(e, "UID"))), new XAttribute("Name", V(e, "Name") ?? ""), date(e, "Start"), date(e, "Finish"),
                        new XAttribute("OutlineLevel", V(e, "OutlineLevel") ?? "1"), new XAttribute("IsMilestone", V(e, "Milestone") == "1"), new XAttribute("IsSummary", V(e, "Summary") == "1"),
                        new XAttribute("PercentComplete", V(e, "PercentComplete") ?? "0"));
            else if (parts[2] == "ProjectResources")
                foreach (XElement e in p.Element(Msp + "Resources")?.Elements(Msp + "Resource").Where(r => V(r, "UID") != "0") ?? Enumerable.Empty<XElement>())
                    yield return new XElement("Item", new XAttribute("Id", ItemUid(proj, "R", V(e, "UID"))), new XAttribute("Name", V(e, "Name") ?? ""));
            else if (parts[2] == "Assignments")
                foreach (XElement e in p.Element(Msp + "Assignments")?.Elements(Msp + "Assignment") ?? Enumerable.Empty<XElement>())
                    yield return new XElement("Item", new XAttribute("TaskId", ItemUid(proj, "T", V(e, "TaskUID"))), new XAttribute("ResourceId", ItemUid(proj, "R", V(e, "ResourceUID"))), date(e, "Start"), date(e, "Finish"));
        }

        private XElement ProcessQuery(XElement request)
        {
            // Requests and replies use this stub's own XML (AddProject and Load elements, Object
            // and Item replies), not the client object model's Request, Actions and ObjectPaths
            // XML with its JSON reply; the version is fixed.
            var response = new XElement("Response", new XAttribute("Version", "12.0.0.0"));
            foreach (XElement add in request.Elements("AddProject"))
            {
                string name = (string)add.Attribute("Name");
                // AddProject refuses a name that matches an existing file name, and the whole
                // request then returns with only that error.
                if (Files().Any(f => Path.GetFileNameWithoutExtension(f) == name))
                    return new XElement("Response", new XElement("Error", "ProjectNameAlreadyExists: " + name));
                new XElement(Msp + "Project", new XElement(Msp + "GUID", (string)add.Attribute("Id")), new XElement(Msp + "Name", name),
                    new XElement(Msp + "Title", (string)add.Attribute("Description")), new XElement(Msp + "StartDate", (string)add.Attribute("Start")))
                    .Save(Path.Combine(folder, name + ".xml"));
            }
            foreach (string path in request.Elements("Load").Select(l => (string)l.Attribute("Path")))
            {
                var o = new XElement("Object", new XAttribute("Path", path));
                // Only one enterprise project type, with a fixed GUID, is ever listed.
                if (path == "EnterpriseProjectTypes") o.Add(new XElement("Item", new XAttribute("Id", EnterpriseProjectType), new XAttribute("Name", "Enterprise Project")));
                else if (path == "Projects")
                    foreach (string f in Files())
                        o.Add(new XElement("Item", new XAttribute("Id", Uid(f)), new XAttribute("Name", V(XElement.Load(f), "Name") ?? Path.GetFileNameWithoutExtension(f)),
                            new XAttribute("LastSavedDate", File.GetLastWriteTime(f))));
                else if (path.StartsWith("Projects('"))
                    o.Add(ProjectItems(path));
                response.Add(o);
            }
            return response;
        }
    }
}
