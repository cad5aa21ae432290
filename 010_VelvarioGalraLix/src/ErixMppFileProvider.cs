using ValdeTra.Mpp;
using Velvario.Graph.Mpp;

namespace Velvario.GalraLix
{
    /// <summary>
    /// Hands the file the assistant works on to the graph, so queries read and mutations change the
    /// open project itself.
    /// </summary>
    public class ErixMppFileProvider : IGraphMppFileProvider
    {
        private readonly MPPFile _file;

        public ErixMppFileProvider(MPPFile file)
        {
            _file = file;
        }

        public MPPFile GetMppFile()
        {
            return _file;
        }
    }
}
