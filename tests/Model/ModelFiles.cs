/*
 * Shared helpers that load test files from beside the test assembly into an English MPPFile and
 * look tasks up by exact name.
 */
using System.IO;
using ValdeTra.Mpp;

namespace GalraLix.Tests.Model
{
    internal static class ModelFiles
    {
        internal static string Path(string name) => System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(ModelFiles).Assembly.Location), name);

        internal static Lang English() => new Lang(Path("Languages/English.xml"));

        internal static MPPFile Open(string name, string fileName)
        {
            var file = new MPPFile(fileName, 0, English());
            using (var stream = File.OpenRead(Path(name)))
            {
                // The file is read through Reprocess while the stream is open, and the using block
                // then closes the stream.
                file.Reprocess(stream);
            }
            return file;
        }

        internal static Task Task(MPPFile file, string name) => (Task)file.AllTasks.Find(t => ((Task)t).Name == name);
    }
}
