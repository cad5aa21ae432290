/*
 * Checks StreamUtils' file locking, stream copying and template saving, and the order NameComparer
 * gives to names that hold runs of digits. Each test that touches the disk builds its own temp
 * file or folder and deletes it at the end.
 */
using System;
using System.Collections;
using System.IO;
using Xunit;

namespace EltaVo.Tests
{
    public class StreamUtilsTests
    {
        [Fact]
        public void ExclusiveOpenLocksFileForWritersButNotForSharedReaders()
        {
            string path = Path.GetTempFileName();
            // Four bytes are written and the writer is disposed first, so the lock checks below
            // see only the exclusive stream.
            using (Stream w = StreamUtils.GetWriteStream(path)) w.Write(new byte[] { 1, 2, 3, 4 }, 0, 4);
            Assert.False(StreamUtils.IsFileLocked(new FileInfo(path)));
            using (FileStream exclusive = StreamUtils.GetExclusiveStream(path))
            {
                Assert.True(StreamUtils.IsFileLocked(new FileInfo(path)));
                // A reader can still open the file while the exclusive stream is held. After one
                // byte is read, Copy takes the rest from the current position, giving 2, 3, 4.
                using (Stream shared = StreamUtils.GetReadStream(path))
                {
                    shared.ReadByte();
                    Stream copy = StreamUtils.Copy(shared);
                    Assert.Equal(new byte[] { 2, 3, 4 }, ((MemoryStream)copy).ToArray());
                }
            }
            Assert.False(StreamUtils.IsFileLocked(new FileInfo(path)));
            File.Delete(path);
            // A file that no longer exists also counts as locked.
            Assert.True(StreamUtils.IsFileLocked(new FileInfo(path)));
        }

        [Fact]
        public void SavingTheTemplateFromASaveXmlWithoutTheEnglishProjectKeepsTheTemplate()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string xml = Path.Combine(root, "Libraries", "ValdeTra", "src", "xml", "Save.xml"), template = Path.Combine(root, "Resources", "ProjectEn.mpp");
            Directory.CreateDirectory(Path.GetDirectoryName(xml));
            Directory.CreateDirectory(Path.GetDirectoryName(template));
            // The Save.xml holds only an FR project. SaveTemplate throws before it writes, so the
            // template keeps its single byte.
            File.WriteAllText(xml, "<Save><FR><Project>AQID</Project></FR></Save>");
            File.WriteAllBytes(template, new byte[] { 9 });
            Assert.Throws<NullReferenceException>(() => StreamUtils.SaveTemplate(root));
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(template));
            Directory.Delete(root, true);
        }

        [Fact]
        public void CopyOfMemoryStreamHoldsEveryByte()
        {
            var source = new MemoryStream(new byte[] { 5, 6, 7 });
            // Unlike the file copy above, this MemoryStream is copied whole, from byte 0, whatever
            // its position.
            source.Position = 2;
            Assert.Equal(new byte[] { 5, 6, 7 }, ((MemoryStream)StreamUtils.Copy(source)).ToArray());
        }

        [Fact]
        public void NameComparerOrdersNumberRunsByLengthAndFractionsByDigits()
        {
            // A shorter digit run sorts first (3 before 25), and digits after a point compare one
            // by one (.25 before .3). A bare name comes before its numbered forms, and the
            // lower-case "step" does not push "step 3" behind "Step 25".
            var names = new ArrayList { "Step 25", "step 3", "Step 1.3 a", "Step 1.25 a", "Step" };
            names.Sort(new NameComparer());
            Assert.Equal(new object[] { "Step", "Step 1.25 a", "Step 1.3 a", "step 3", "Step 25" }, names.ToArray());
        }
    }
}
