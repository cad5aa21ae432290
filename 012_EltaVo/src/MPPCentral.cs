/*
 * Dispatches an MPP file to a version-specific processing routine, based on the detected server
 * version and whether the connection is online. It also holds the session cookie, credentials, URL
 * and web service proxies that those routines share. Process clears the file's path after
 * dispatch.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Net;
using EltaVo.PDSProxy;
using EltaVo.PSILoginForms;
using EltaVo.PSILoginWindows;
using EltaVo.PSIProject;
using EltaVo.PSIResource;
using EltaVo.PSIWinProj;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;

namespace EltaVo
{
    public partial class MPPCentral
    {
        #region *********** # Public Variables
        public string mCookie = "";
        private string mConnectionString = "";
        private CookieContainer cookies = new CookieContainer();

        private SortedList Projects = new SortedList();
        private ICredentials credentials;
        private string url;
        #endregion


        private const ushort TASKS = 2;
        private const ushort RESOURCES = 3;
        private const ushort PROPS_2 = 7;

        #region *********** # Public Constants
        /// \brief  Indicates SUCCEEDED
        /// \def    VALID
        public const uint PS_VALID = 0x00000000;
 
        /// \brief  Indicates Database problem
        /// \def    DATABASE_ERROR
        public const uint PS_DATABASE_ERROR = 0x8C050203;
 
        /// \brief  Indicates connection problem
        /// \def    CONNECTION_ERROR
        public const uint PS_CONNECTION_ERROR = 0xFFFFFFFF;
        #endregion

        /// <summary>
        /// True as soon as mCookie holds any non-empty text; the cookie's content is not checked.
        /// </summary>
        public bool Authenticated { get { return mCookie != string.Empty; } }


        private SortedList Binary;
        #region *********** # Local Array Objects

        /// \brief handle to the PDS webservice
        /// \property WSPDS
        private PDS WSPDS;
        private EltaVo.PSIProject.Project WSProject;
        private LoginForms WSLoginForms;
        private LoginWindows WSLoginWindows;
        private EltaVo.PSIResource.Resource WSResource;
        private WinProj WSWinProj;


        public enum ServerVersion { Unknown, Project2003, Project2007, Project2010 };
        /// <summary>
        /// Selects the branch in Process. An unset field holds the first member, Unknown, which
        /// matches no branch.
        /// </summary>
        public ServerVersion Version;
        /// <summary>
        /// Only consulted when Version is Project2007, where true picks ProcessOnline over
        /// Process2007.
        /// </summary>
        public bool IsOnline;

        private Microsoft.ProjectServer.Client.ProjectContext CSOMProject;

        #endregion


        internal void Process(MPPFile file,int _ProjectID)
        {
            if (Version == ServerVersion.Project2003)
            {
                Process2003(file, _ProjectID);
            }

            // Separate from the 2003 check, but Version can match only one of them, so at most one
            // routine runs.
            if (Version == ServerVersion.Project2007)
            {
                if(IsOnline)
                {
                    ProcessOnline(file, _ProjectID);
                }
                else
                {
                    Process2007(file, _ProjectID);
                }
            }
            // Runs after every branch, including Unknown and Project2010, which process nothing,
            // so the file always leaves with an empty path.
            file.Path = "";
        }
    }
}
