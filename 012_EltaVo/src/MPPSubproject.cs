/*
 * Works out where a task's subproject file or an MPP file's resource pool lives on disk, and opens
 * it. For each it builds up to three candidates: the stored path, a relative path re-rooted at the
 * local parent project, and a file of the same name beside the local parent project. It keeps the
 * first candidate that exists, or the last one tried if none do. Results are stored back on the
 * task or resource pool objects, so later calls can reuse them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Mpp;


namespace EltaVo
{
  public class MPPSubproject
  {
    /// <summary>
    /// Builds the subproject path when the task has none. If the stored path cannot be turned into
    /// a FileInfo, it rebuilds the path and tries once more, without a catch around the second
    /// attempt.
    /// </summary>
    public static System.IO.FileInfo GetFileInfo(ValdeTra.Mpp.Task task)
    {
      if (task.SubprojectFile == null) CreateNewSubprojectFile(task);

      try
      {
        return new FileInfo(task.SubprojectFile);
      }
      catch
      {
        CreateNewSubprojectFile(task);
        return new FileInfo(task.SubprojectFile);          
      }
    }

    /// <summary>
    /// Fills the task's SubprojectInfo with candidate paths and an existence flag, then copies
    /// SubProjectLocalPath back onto the task.
    /// </summary>
    private static void CreateNewSubprojectFile(ValdeTra.Mpp.Task task)
    {
      ValdeTra.Mpp.SubprojectInfo subPrjInfo = task.SubPrjInfo;
      try
      {
        // initial relative path from project location to subproject
        try
        {
          // Cleared first, so a failed relative-path step leaves an empty candidate rather than a
          // stale one.
          subPrjInfo.mRelativePath = "";

          string parentProjectDir = Path.GetDirectoryName(subPrjInfo.mParentProjectLocal) + "\\";
          string sharedProjectDir = Path.GetDirectoryName(subPrjInfo.mParentProject) + "\\";
          string subprojectDir = Path.GetDirectoryName(subPrjInfo.mSubprojectPath) + "\\";
          if (parentProjectDir != String.Empty && sharedProjectDir != String.Empty && subprojectDir != String.Empty)
          {
            Uri sharedProjectUri = new Uri("file://" + sharedProjectDir, UriKind.Absolute);
            Uri subProjectUri = new Uri("file://" + subprojectDir, UriKind.Absolute);

            // Both URIs end in a separator, so they are treated as directories. For example,
            // shared C:\shared\ and subproject C:\shared\sub\ give "sub/".
            Uri relativeUri = sharedProjectUri.MakeRelativeUri(subProjectUri);

            //if relativePath is an absolute path, clear the value
            if (relativeUri.OriginalString.IndexOf(":") == 1)
              relativeUri = new Uri("");

            // Re-roots the relative part at the local parent folder: D:\work\ with "sub/" gives
            // D:\work\sub\, and the file name is then appended.
            Uri localProjectPathUri = new Uri("file://" + parentProjectDir + relativeUri.OriginalString);

            subPrjInfo.mRelativePath = localProjectPathUri.LocalPath + Path.GetFileName(subPrjInfo.mSubprojectPath);
          }
        }
        catch
        {
        }

        subPrjInfo.mLocalPath = Path.GetDirectoryName(subPrjInfo.mParentProjectLocal) + "\\" + Path.GetFileName(subPrjInfo.mSubprojectPath);
        
        //========= add supporting http location format
        if (subPrjInfo.mLocalPath.StartsWith("http:\\") || subPrjInfo.mLocalPath.StartsWith("https:\\"))
        {
          subPrjInfo.mLocalPath = subPrjInfo.mLocalPath.Replace("\\", "//");
        }
        
        // Candidates are checked in order: original path, relative path, local path. fileExists
        // describes only the last one checked.
        subPrjInfo.mPath = subPrjInfo.mSubprojectPath;

        subPrjInfo.fileExists = File.Exists(subPrjInfo.mPath);
        if (!subPrjInfo.fileExists)
        {
          subPrjInfo.mPath = subPrjInfo.mRelativePath;
          subPrjInfo.fileExists = File.Exists(subPrjInfo.mPath);
        }
        if (!subPrjInfo.fileExists)
        {
          subPrjInfo.mPath = subPrjInfo.mLocalPath;
          subPrjInfo.fileExists = File.Exists(subPrjInfo.mPath);
        }
      }
      catch
      {
        // Any failure while building the paths clears them and marks the file as missing.
        subPrjInfo.mSubprojectPath = "";
        subPrjInfo.mLocalPath = "";
        subPrjInfo.fileExists = false;
      }
      task.SubprojectFile = subPrjInfo.SubProjectLocalPath;
    }

    /// <summary>
    /// Opens a read stream on the resource pool, applying the same three-candidate search to it.
    /// The search runs only while BrowsePath is still null, and the chosen path is kept on the
    /// ResourcePoolInfo for later calls.
    /// </summary>
    public static Stream GetStream(ValdeTra.Mpp.MPPFile file)
    {
      ValdeTra.Mpp.ResourcePoolInfo rp = file.ResourcePool;
      if (rp.BrowsePath == null)
      {
        // initial relative path from sharedproject location to poolresource project
        try
        {
          rp.mResourcePoolRelativePath = "";

          string parentProjectDir = Path.GetDirectoryName(file.ProjectPath) + "\\";
          string sharedProjectDir = Path.GetDirectoryName(file.Path) + "\\";
          string resourcePoolPath = Path.GetDirectoryName(rp.mResourcePoolPath) + "\\";

          if (parentProjectDir != String.Empty && sharedProjectDir != String.Empty && resourcePoolPath != String.Empty)
          {
            Uri sharedProjectUri = new Uri("file://" + sharedProjectDir, UriKind.Absolute);
            Uri subProjectUri = new Uri("file://" + resourcePoolPath, UriKind.Absolute);

            Uri relativeUri = sharedProjectUri.MakeRelativeUri(subProjectUri);

            //if relativePath is an absolute path, clear the value
            if (relativeUri.OriginalString.IndexOf(":") == 1)
              relativeUri = new Uri("");

            Uri localProjectPathUri = new Uri("file://" + parentProjectDir + relativeUri.OriginalString);

            rp.mResourcePoolRelativePath = localProjectPathUri.LocalPath + Path.GetFileName(rp.mResourcePoolPath);
          }
        }
        catch
        {
        }

        rp.mResourcePoolLocalPath = Path.GetDirectoryName(file.ProjectPath) + "\\" + Path.GetFileName(rp.mResourcePoolPath);
        
        //========= add supporting http location format
        if (rp.mResourcePoolLocalPath.StartsWith("http:\\") || rp.mResourcePoolLocalPath.StartsWith("https:\\"))
        {
          rp.mResourcePoolLocalPath = rp.mResourcePoolLocalPath.Replace("\\", "//");
        }
        
        rp.mResourcePoolBrowsePath = rp.mResourcePoolPath;

        rp.mFileExists = File.Exists(rp.mResourcePoolBrowsePath);
        if (!rp.mFileExists)
        {
          rp.mResourcePoolBrowsePath = rp.mResourcePoolRelativePath;
          rp.mFileExists = File.Exists(rp.mResourcePoolBrowsePath);
        }
        if (!rp.mFileExists)
        {
          rp.mResourcePoolBrowsePath = rp.ResourcePoolLocalPath;
          rp.mFileExists = File.Exists(rp.mResourcePoolBrowsePath);
        }
      }
      return StreamUtils.GetReadStream(rp.BrowsePath);
    }

  }
}
