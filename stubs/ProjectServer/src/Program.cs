// Stands in for a Project Server 2007 on this machine: `mono ProjectServer.exe FOLDER [PORT]`
// serves the MS Project XML files of FOLDER at http://127.0.0.1:PORT/pwa until Enter is pressed.
using System;

namespace ProjectServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = new PsiServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 8070);
            server.Start();
            Console.WriteLine("Project Server at " + server.Url + " (Enter stops it)");
            Console.ReadLine();
            server.Stop();
        }
    }
}
