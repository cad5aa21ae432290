/*
 * Loads a subproject file chosen by the user into the task that holds it in an already open
 * project, then refreshes the application around it. The constructor records the project, the
 * task, its two unique IDs and a display name. Browse fills the read-only path box, and Open or
 * Enter runs cmdOpenSub, which finds the task's subproject record, loads the file through LoadSub,
 * updates the views and closes the dialog. Progress reaches the status bar through the project's
 * LoadProgressChanged event in steps of 65, 75, 80, 98 and 100.
 */
using System;
using System.Windows.Forms;
using ValdeTra.Mpp;
using System.IO;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Forms
{
    public partial class OpenSubproject : Form
    {
        private ValdeTra.Mpp.Task SPTask;
        private ValdeTra.Mpp.MPPFile mpp;
        /// <summary>
        /// Both IDs are captured once here. The old ID locates the subproject record, and both IDs
        /// are passed to LoadSubproject.
        /// </summary>
        private int mTaskUniqueID;
        private int mOldTaskUniqueID;
        private object SPOwner;

        private string m_PleaseSelect = "Please select the subproject file first!";



        public OpenSubproject(ValdeTra.Mpp.MPPFile _mpp, ValdeTra.Mpp.Task _task, object _owner)
        {
            Load += (s, e) => {
                Tracking.Track_DialogOpened(this.GetType().Name);
            };

            InitializeComponent();


            mpp = _mpp;
            SPTask = _task;
            SPOwner = _owner;
            this.mTaskUniqueID = SPTask.UniqueID;
            this.mOldTaskUniqueID = SPTask.OldUniqueID;
            FileInfo mSubInfo = null; 
            //MOXIE_79262 : BrowsePath need to check if it's null or not
            if (SPTask.SubPrjInfo.BrowsePath != null)
            {
                // A path beginning with "<>" is not a file-system path, so no FileInfo is built
                // and the label falls back to SubProjectPath. The same fallback applies when
                // FileInfo rejects the path with NotSupportedException.
                if (!SPTask.SubPrjInfo.BrowsePath.StartsWith("<>"))
                {
                    try
                    {
                        mSubInfo = new FileInfo(SPTask.SubPrjInfo.BrowsePath);
                    }
                    catch (System.NotSupportedException) { }
                }
                lblSP.Text = (mSubInfo != null) ? mSubInfo.Name : SPTask.SubPrjInfo.SubProjectPath;
            }
            else
            {
                // With no browse path recorded, the name is taken from the task, e.g. a task named
                // Phase2 shows Phase2.mpp.
                lblSP.Text = SPTask.Name + ".mpp";
            }

            SetLanguage(false);
        }


        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        public void cmdOpen_Click(object sender, EventArgs e)
        {
            cmdOpenSub(sender, e, true);
        }


        public void cmdOpenSub(object sender, EventArgs e, bool RefreshView)
        {
            bool loaded;

            // An empty path returns here without closing the dialog, so the user can still press
            // Browse.
            if (txtSP.Text == "")
            {                
                TalvaDor.HMessageBox.Show(m_PleaseSelect, Global.ProductName);                
                cmdBrowse.Focus();
                return;
            }
            mpp.LoadProgressChanged += new ValdeTra.Mpp.MPPFile.LoadProgressChangedDelegate(mpp_LoadProgressChanged);

            ValdeTra.Mpp.SubprojectInfo mSPInfo = null;
            // Picks the record whose task ID equals the old unique ID and whose path contains the
            // displayed file name. If none matches, mSPInfo is left at the last record checked, or
            // null when the list is empty.
            for (int i = 0; i < mpp.SubProjectsInfo.Count; i++)
            {
                mSPInfo = (ValdeTra.Mpp.SubprojectInfo)mpp.SubProjectsInfo.GetByIndex(i);

                if ((mSPInfo.TaskUniqueId == mOldTaskUniqueID) && (mSPInfo.SubProjectPath.IndexOf(lblSP.Text) >= 0))
                {                    
                    break;
                }
            }

            loaded = LoadSub(mSPInfo, EltaVo.StreamUtils.GetReadStream(txtSP.Text));

            
            
            if (loaded)
            {
                Global.app.mFile = mpp;

                // Every view is flagged as not filled because LoadSub has changed the project
                // structure.
                if ((Global.app.AllViews != null))
                {
                    foreach (Velvario.GalraLix.Screens.ScreenControl v in Global.app.AllViews.Values)
                    {
                        v.Filled = false;
                    }
                }

                mpp.RaiseLoadProgressChanged(75);
                
                Global.app.SwitchSubproject = true;

                mpp.RaiseLoadProgressChanged(80);
                // The active view is redrawn only when the dialog has an owner and RefreshView is
                // set. cmdOpen_Click always passes true.
                if (SPOwner != null)
                {
                    String CurrentView = Global.app.activeView.View.Name;
                    if (RefreshView)
                        Global.app.SwitchToView(CurrentView, false, Tracking.SwitchViewTrigger.CurrentViewRefresh);
                }

                mpp.RaiseLoadProgressChanged(98);
             }
            
            // The dialog closes whether or not loading succeeded. The task is expanded and flagged
            // as loaded only after a successful load.
            Close();
            mpp.RaiseLoadProgressChanged(100);            
            if (loaded == true)
            {
                SPTask.Collapsed = false;
                SPTask.IsSubprojectLoaded = true;
            }
        }


        private bool LoadSub(ValdeTra.Mpp.SubprojectInfo mSPInfo, System.IO.Stream stream)
        {
            // Returns true unless an exception escapes the load. Progress 65 is raised on every
            // path before returning.
            bool loaded = true;

            try
            {
                #region CreateMPP and call LoadSubproject
                MPPFile newMPP = null;
                // A path beginning with "<>" is not read from the stream. It is loaded through the
                // collaboration settings by the record's ID into an empty project.
                if (!txtSP.Text.StartsWith("<>")) //path is valid
                {
                    newMPP = new MPPFile(stream, txtSP.Text, Global.app.Lang, true, Global.app.GetGlobalMPP());
                    newMPP.OptionsViewDate = mpp.OptionsViewDate;
                }
                else //path is not valid
                {
                    newMPP = new MPPFile("", 0, Global.app.Lang, Global.app.GetGlobalMPP());
                    newMPP.OptionsViewDate = Global.app.OptionsViewDate;

                    Global.Settings.CollaborateMPP.LoadMSPCentral(newMPP, mSPInfo.ID);
                    newMPP.mFileName = txtSP.Text;
                }
                mpp.LoadSubproject(newMPP, this.mTaskUniqueID, this.mOldTaskUniqueID, mSPInfo, Global.app.Lang, "");
                #endregion
                mpp.updateStructure();
            }
            catch (ValdeTra.Mpp.MPPPasswordException ex)
            {
                loaded = false;
                this.Cursor = Cursors.Default;
                // Only the invalid-password message prompts for a password. The Password dialog
                // decrypts the stream and this method recurses on the result, so another wrong
                // password prompts again. Any other password error returns false.
                if (ex.Message == mpp.Lang.ValueForKeyNewLine("kException_InvalidPass"))
                {
                    Password pass = new Password(this, txtSP.Text, stream);
                    pass.ShowDialog();
                    if (pass.decrypted)
                    {
                        loaded = LoadSub(mSPInfo, pass.decryptedStream);
                    }
                    pass.Dispose();
                }
            }
            catch (Exception)
            {             
                loaded = false;
            }
            mpp.RaiseLoadProgressChanged(65);
            return loaded;
        }


        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
                return true; 
            }
            // No Close follows here because cmdOpenSub closes the dialog itself, except when no
            // file has been selected.
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Enter && this.ActiveControl != this.cmdCancel)
            {
                this.cmdOpen_Click(this, new EventArgs());
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }


        private Control FindMain(Control _current)
        {
            if (_current.Parent != null)
            {
                // Walks up the Parent chain to the first MainSolo ancestor and returns null when
                // the top is reached without finding one.
                return (_current.Parent is MainSolo) ? ((MainSolo)_current.Parent) : FindMain(_current.Parent);
            }
            else
            {
                return null;
            }
        }


        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfiledialog = new OpenFileDialog();
            openfiledialog.Title = this.Text;
            openfiledialog.FileName = lblSP.Text;
            openfiledialog.Multiselect = false;
            openfiledialog.Filter = "All MS Project files|*.mpp;*.mpt|MS Project project files (*.mpp)|*.mpp|MS Project template files (*.mpt)|*.mpt";
            DialogResult result = openfiledialog.ShowDialog();
            // Only a confirmed, non-empty choice replaces the path, so cancelling keeps any
            // earlier selection. The file dialog starts from the displayed name.
            if (openfiledialog.FileName != "" && result == DialogResult.OK)
            {
                txtSP.Text = openfiledialog.FileName;
            }
        }       
        
        
        public void SetLanguage(bool ByPass)
        {
            // ByPass forces translation. Otherwise only non-English languages replace the texts,
            // including the empty-path warning.
            if ((ByPass == true) || ((ByPass == false) && (Global.Language != "En")))
            {
                this.Text = Global.lang.FENVEVEXDictionary["kFRMOpenSubprj"].ToString();
                cmdBrowse.Text = Global.lang.FENVEVEXDictionary["kFRMOpenSubprj_Browse"].ToString();
                this.m_PleaseSelect = Global.lang.FENVEVEXDictionary["kFRMOpenSubprj_PleaseSelect"].ToString();
                cmdOpen.Text = Global.lang.FENVEVEXDictionary["kFile_Open"].ToString();
                cmdCancel.Text  = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
            }
        }

              

        
        void mpp_LoadProgressChanged(int _NewValue)
        {
            // Shows the open message, with $NAME$ replaced by the displayed file name, together
            // with the loaded message at each progress step.
            Global.app.UpdateStatus(_NewValue, 
                Global.lang.FENVEVEXDictionary["kStatus_Subproject_Open"].ToString().Replace("$NAME$", lblSP.Text),
                Global.lang.FENVEVEXDictionary["kStatus_Subproject_Loaded"].ToString());
        }
    }
}
