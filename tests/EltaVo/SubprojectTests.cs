/*
 * Tests how MPPSubproject locates an inserted subproject file and a resource pool file. Each test
 * writes files under a fresh GUID-named temp root, each holding its own relative path as content,
 * so reading the file found shows which candidate was chosen. Dispose removes the root.
 */
using System;
using System.IO;
using ValdeTra.Mpp;
using Xunit;
using Task = ValdeTra.Mpp.Task;

namespace EltaVo.Tests
{
    /// <summary>
    /// Finding an inserted subproject and the resource pool: by the stored path, by the path
    /// relative to the project (when the project was copied elsewhere), or beside the project.
    /// </summary>
    public class SubprojectTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "eltavo-sub-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(root))
                Directory.Delete(root, true);
        }

        /// <summary>
        /// Creates any missing folders and writes the relative path as the file's content,
        /// returning the full path.
        /// </summary>
        private string Put(string relative)
        {
            string path = Path.Combine(root, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, relative);
            return path;
        }

        /// <summary>
        /// Builds a task whose subproject info stores the parent project under "shared", a local
        /// copy of the parent under "local", and the subproject at the given path.
        /// </summary>
        private Task Inserted(string subproject)
        {
            var file = new MPPFile("parent", 0, null);
            Task task = file.addTask();
            task.SubPrjInfo = new SubprojectInfo
            {
                mParentProject = Path.Combine(root, "shared", "Parent.xml"),
                mParentProjectLocal = Path.Combine(root, "local", "Parent.xml"),
                mSubprojectPath = Path.Combine(root, subproject),
            };
            return task;
        }

        [Theory]
        [InlineData("shared/Sub/Child.xml", "shared/Sub/Child.xml")]
        [InlineData("local/Sub/Child.xml", "shared/Sub/Child.xml")]
        [InlineData("local/Child.xml", "elsewhere/Child.xml")]
        public void SubprojectIsFoundWhereItIs(string actual, string stored)
        {
            string path = Put(actual);
            FileInfo info = MPPSubproject.GetFileInfo(Inserted(stored));
            Assert.True(info.Exists);
            Assert.Equal(File.ReadAllText(path), File.ReadAllText(info.FullName));
        }

        [Fact]
        public void MissingSubprojectFileIsReportedMissing()
        {
            Task task = Inserted("shared/Sub/Child.xml");
            FileInfo info = MPPSubproject.GetFileInfo(task);
            // When nothing is found, GetFileInfo also sets fileExists false on the task's
            // SubPrjInfo.
            Assert.False(info.Exists);
            Assert.False(task.SubPrjInfo.fileExists);
        }

        [Fact]
        public void ResourcePoolIsFoundBesideTheCopiedProject()
        {
            Put("local/Pool.xml");
            // Path is the shared location and ProjectPath the local one. The pool is stored under
            // shared but exists only under local, so GetStream has to find it beside the local
            // project.
            var file = new MPPFile("parent", 0, null) { Path = Path.Combine(root, "shared", "Parent.xml"), ProjectPath = Path.Combine(root, "local", "Parent.xml") };
            file.ResourcePool.mResourcePoolPath = Path.Combine(root, "shared", "Pool.xml");
            using (var reader = new StreamReader(MPPSubproject.GetStream(file)))
                Assert.Equal("local/Pool.xml", reader.ReadToEnd());
        }
    }
}
