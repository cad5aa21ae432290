// Stands in for the AI status report service on this machine: `mono AiStatusReportService.exe [PORT]`
// answers report requests at http://127.0.0.1:PORT/aistatusreport until Enter is pressed.
using System;

namespace AiStatusReportService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var server = new ReportServer(args.Length > 0 ? int.Parse(args[0]) : 8072))
            {
                server.Start();
                Console.WriteLine("AI status report service at " + server.Url + " (Enter stops it)");
                Console.ReadLine();
            }
        }
    }
}
