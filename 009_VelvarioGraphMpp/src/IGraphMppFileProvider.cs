/*
 * Supplies the project file that resolvers read through ResolverContextExtensions.GetMppFile.
 */
using ValdeTra.Mpp;

namespace Velvario.Graph.Mpp
{
    public interface IGraphMppFileProvider
    {
        MPPFile GetMppFile();
    }
}
