// Stands in for the collaboration server on this machine: `mono CollaborationHub.exe FOLDER [PORT]`
// shares the projects of FOLDER (the Drive365 folder of the cloud drive stand-in) at
// http://127.0.0.1:PORT/collaborationservice until Enter is pressed.
using System;

namespace CollaborationHub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var server = new HubServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 8071))
            {
                server.Start();
                Console.WriteLine("Collaboration server at " + server.Url + " (Enter stops it)");
                Console.ReadLine();
            }
        }
    }
}
