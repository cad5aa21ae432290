/*
 * Image content is exposed as a stream; StreamImage returns the same stream object it was given
 * each time.
 */
using System.IO;

namespace Velvario.UI.ContextMenu
{
    public interface IImage
    {
        Stream GetStream();
    }


    public class StreamImage : IImage
    {
        private readonly Stream _imageStream;


        public StreamImage(Stream stream)
        {
            _imageStream = stream;
        }


        public Stream GetStream()
        {
            return _imageStream;
        }
    }
}
