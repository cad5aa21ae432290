/*
 * Opens files with specific sharing modes, copies streams into memory, and probes whether a file
 * can be opened for writing. It also moves a Base64 payload between the first Project element
 * under EN in Save.xml and the binary ProjectEn.mpp: SaveTemplate decodes it to the file, and
 * UpdateTemplate encodes the file back into the XML. The remaining types are a WCF client for
 * asynchronous WS-Trust Feb2005 Issue calls and a message body writer that serializes a
 * RequestSecurityToken.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Microsoft.IdentityModel.Protocols.WSTrust;
using System.IdentityModel.Protocols.WSTrust;
using System.Xml;

namespace EltaVo
{
    public class StreamUtils
    {
        public static Stream GetReadStream(string path)
        {
            // FileShare.ReadWrite lets other handles keep reading and writing the file while this
            // read stream is open.
            return File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        public static Stream GetWriteStream(string path)
        {
            // FileMode.Create truncates an existing file or creates a new one, and this overload
            // shares nothing with other handles.
            return File.Open(path, FileMode.Create);
        }

        public static FileStream GetExclusiveStream(string path)
        {
            // Other handles may still read the file but cannot write it; the file must already
            // exist.
            return File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
        }

        public static FileStream GetExclusiveSaveStream(string path)
        {
            return new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
        }

        public static Stream Copy(Stream source)
        {
            // The capacity is presized to the source length when it can seek, e.g. 5000 bytes, and
            // cast to int; a null source yields an empty stream.
            Stream dest = new MemoryStream(source != null && source.CanSeek ? (int)source.Length : 0);
            if (source != null)
            {
                // Optimization for MemoryStream.
                MemoryStream streamMemory = source as MemoryStream;
                if (streamMemory != null)
                {
                    // WriteTo copies the whole underlying buffer regardless of the source's
                    // current position.
                    streamMemory.WriteTo(dest);
                }
                else
                {
                    // Copy it in block.
                    byte[] buffer = new byte[2048];
                    int count = buffer.Length;
                    int res; // length of reads
                    // Reads continue until Read returns 0; a 5000-byte source is copied as 2048,
                    // 2048 and 904 bytes.
                    while ((res = source.Read(buffer, 0, count)) != 0)
                    {
                        dest.Write(buffer, 0, res);
                    }
                }
            }
            return dest;
        }

        /// <summary>
        /// Returns true if the file cannot be opened read-write with others allowed only to read,
        /// for any exception, and false once such a handle opens and is closed again.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
            }
            catch (Exception)
            {
                //the file is unavailable because it is still being written to or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        /// <summary>
        /// Decodes the Base64 text of the first Project element under the first EN element in
        /// Save.xml and writes it over ProjectEn.mpp. If either element is missing, a
        /// NullReferenceException is thrown before the template file is opened.
        /// </summary>
        public static void SaveTemplate(string gitPath)
        {
            string xmlPath = gitPath + "\\Libraries\\ValdeTra\\src\\xml\\Save.xml";
            string templatePath = gitPath + "\\Resources\\ProjectEn.mpp";
            FileStream xmlDoc = File.Open(xmlPath, FileMode.Open);
            XDocument document = XDocument.Load(xmlDoc);
            string lang = "EN";
            byte[] fileData = GetNodeData(getElement(getElement(document.Root, lang), "Project"));
            // FileMode.Create replaces any earlier ProjectEn.mpp content with the decoded bytes.
            Stream templateDoc = File.Open(templatePath, FileMode.Create);
            templateDoc.Write(fileData, 0, fileData.Length);
            templateDoc.Close();
            xmlDoc.Close();
        }

        public static void UpdateTemplate(string gitPath)
        {
            string xmlPath = gitPath + "\\Libraries\\ValdeTra\\src\\xml\\Save.xml";
            string templatePath = gitPath + "\\Resources\\ProjectEn.mpp";
            Stream xmlDoc = File.Open(xmlPath, FileMode.Open);
            // The template must already exist, since FileMode.Open does not create it.
            Stream templateDoc = File.Open(templatePath, FileMode.Open);
            XDocument document = XDocument.Load(xmlDoc);
            string lang = "EN";
            SetNodeData(getElement(getElement(document.Root, lang), "Project"), templateDoc);
            // Save reopens Save.xml by path, so this handle, which shares nothing, is closed first
            // to release the file.
            xmlDoc.Close();
            templateDoc.Close();
            document.Save(xmlPath);
        }

        /// <summary>
        /// Returns the first matching descendant in document order at any depth, or null when there
        /// is none.
        /// </summary>
        private static XElement getElement(XElement currentRoot, string node)
        {
            var resultList = getElements(currentRoot, node);
            return resultList.Count() > 0 ? resultList.First() : null;
        }

        private static IEnumerable<XElement> getElements(XElement currentRoot, string node)
        {
            // XName.Get without a namespace matches only elements in no namespace, and Descendants
            // excludes currentRoot itself.
            return currentRoot.Descendants(XName.Get(node));
        }

        private static byte[] GetNodeData(XElement xnode)
        {
            return Convert.FromBase64String(xnode.Value);
        }

        /// <summary>
        /// Sizes the buffer from the stream's Length, so the stream must be seekable; the bytes
        /// become the element's Base64 text.
        /// </summary>
        private static void SetNodeData(XElement xnode, Stream stream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            xnode.Value = Convert.ToBase64String(buffer);
        }


    }




    /// <summary>
    /// Forwards the Issue begin/end pair to the channel that ClientBase creates for the given
    /// binding and endpoint.
    /// </summary>
    public class WSTrustFeb2005ContractClient : ClientBase<IWSTrustFeb2005Contract>, IWSTrustFeb2005Contract
    {
        public WSTrustFeb2005ContractClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        #region IWSTrustFeb2005Contract Members

        public IAsyncResult BeginIssue(System.ServiceModel.Channels.Message request, AsyncCallback callback, object state)
        {
            return Channel.BeginIssue(request, callback, state);
        }

        public System.ServiceModel.Channels.Message EndIssue(IAsyncResult asyncResult)
        {
            return Channel.EndIssue(asyncResult);
        }

        #endregion
    }

    /// <summary>
    /// Passing false to the base marks the body as unbuffered, so its XML is produced while the
    /// message is written.
    /// </summary>
    internal class RequestBodyWriter : BodyWriter
    {
        private WSTrustRequestSerializer _serializer;
        private RequestSecurityToken _rst;

        public RequestBodyWriter(WSTrustRequestSerializer serializer, RequestSecurityToken rst)
            : base(false)
        {
            if (serializer == null)
            {
                throw new ArgumentNullException("serializer");
            }

            _serializer = serializer;
            _rst = rst;
        }

        protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
        {
            // A new serialization context is created on each write, and the null check covers only
            // the serializer, not the token.
            _serializer.WriteXml(_rst, writer, new WSTrustSerializationContext());
        }
    }
}
