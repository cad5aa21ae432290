// Stands in for the AI status report service on loopback: POST <Url>/live/generate (or /beta/generate)
// takes the program's request (the report asked for and the project's data) and answers with a short
// markdown report written from it: the project's name, the period, each task's dates and progress.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace AiStatusReportService
{
    public class ReportServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// Serves on the port given, or a free one when it is 0.
        /// </summary>
        public ReportServer(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + "/aistatusreport";
            listener.Prefixes.Add(Url + "/");
        }

        /// <summary>
        /// The service's base address, the program's AiStatusReportServiceUrl setting.
        /// </summary>
        public string Url { get; }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    _ = Task.Run(() => Serve(context));
                }
            });
        }

        private void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod != "POST" || (path != "/aistatusreport/live/generate" && path != "/aistatusreport/beta/generate"))
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            JObject request = JObject.Parse(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
            byte[] report = Encoding.UTF8.GetBytes(Write(request));
            context.Response.ContentType = "text/markdown; charset=utf-8";
            context.Response.OutputStream.Write(report, 0, report.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The report: a title with the project's name, the period asked for, a table of the tasks
        /// and how many are done.
        /// </summary>
        private static string Write(JObject request)
        {
            JToken asked = request["Request"], project = request["MppData"];
            var report = new StringBuilder();
            report.AppendLine("# Status report: " + project["Name"]);
            report.AppendLine();
            string period = (string)asked["Period"];
            if (!string.IsNullOrEmpty((string)asked["CustomFrom"]))
            {
                period += " (" + asked["CustomFrom"] + " to " + asked["CustomTo"] + ")";
            }
            report.AppendLine("Period: " + period);
            report.AppendLine();
            report.AppendLine("| Task | Start | Finish | Complete |");
            report.AppendLine("|---|---|---|---|");
            JToken[] tasks = project["Tasks"].ToArray();
            foreach (JToken task in tasks)
            {
                report.AppendLine("| " + task["Name"] + " | " + ((DateTime)task["Start"]).ToString("yyyy-MM-dd") + " | "
                    + ((DateTime)task["Finish"]).ToString("yyyy-MM-dd") + " | " + (decimal)task["PercentComplete"] + "% |");
            }
            report.AppendLine();
            report.Append(tasks.Count(task => (decimal)task["PercentComplete"] >= 100) + " of " + tasks.Length + " tasks done.");
            return report.ToString();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
