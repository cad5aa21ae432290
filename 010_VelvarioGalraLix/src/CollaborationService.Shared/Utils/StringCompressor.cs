using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace CollaborationService.Shared.Utils
{
    /// <summary>
    /// The hub sends large answers as base64 of the gzip-compressed UTF-8 text.
    /// </summary>
    public static class StringCompressor
    {
        public static string DecompressString(string compressedText)
        {
            using (var input = new MemoryStream(Convert.FromBase64String(compressedText)))
            using (var gzip = new GZipStream(input, CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
