/*
 * Shows the attachment records of one job transaction in a grid and lets the user save a chosen
 * attachment to disk, then optionally open it. The constructor stores the transaction id and
 * condition, runs the load and layout steps, and last of all reads whether downloads go through
 * FTP or through a LAN file manager. LoadData creates the Job_Tran_File_Attach data object on its
 * first call and, on later calls, passes the id and condition into it and reloads. BindGrid lays
 * out the columns and adds a VIEW button. GridButtonClick handles that button: it derives a
 * save-dialog filter from the stored file's extension, downloads to the chosen path and offers to
 * open the result.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Diagnostics;
using System.IO;
using System.Data;
using GARRERIA.HRMBusiness.OfficeManagement;

namespace GARRERIA.HRMUI.JobOfferManagement
{
    public class FrmJob_Tran_File_Attach : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject, set only when LoadData first creates the object; the reload
        /// branch of LoadData depends on it being set by then.
        /// </summary>
        private Job_Tran_File_Attach dobject;
        /// <summary>
        /// Picks the download path in GridButtonClick. It is assigned at the end of the
        /// constructor, so it is still false while the load and layout calls before it run.
        /// </summary>
        private bool ftp;
        private IContainer components;
        /// <summary>
        /// Filter text handed to the data object as Condittion each time LoadData reloads.
        /// </summary>
        string condition = string.Empty;
        string job_tran_id = string.Empty;
        /// <summary>
        /// Builds only the window controls; it stores no transaction id and runs none of the
        /// loading done by the other constructor.
        /// </summary>
        public FrmJob_Tran_File_Attach()
        {
            InitializeComponent();
        }
        public FrmJob_Tran_File_Attach(GARRERIAMain garreRiaMain, string job_tran_id, string condition)
            : base(garreRiaMain)
        {
            // Opens the form as an MDI child of the application's main window.
            this.MdiParent = GARRERIAMainBase.MainForm;
            this.Name = "FrmJob_Tran_File_Attach";
            this.job_tran_id = job_tran_id;
            this.condition = condition;

            InitializeComponent();
            // On this first call DataObject is still null, so LoadData only creates the data
            // object; the id and condition are passed in only on a later call.
            this.LoadData();
            this.ConfigGrid();
            this.LoadLayout();
            // Convert.ToBoolean turns a null setting into false and throws FormatException for
            // text that is not a Boolean.
            ftp = Convert.ToBoolean(this.GARRERIAMain.SystemVars["LAN_BYFTP"]);
        }

        #region FTP
        private string GetFTPRootDirectory()
        {
            string psRootDirectory;
            psRootDirectory = "AttachFiles/";
            return psRootDirectory;
        }
        private string GetFTPSiteIP()
        {
            string psSiteIP;
            psSiteIP = this.GARRERIAMain.SystemVars["LAN_FTPSITEIP"].ToString();
            return psSiteIP;
        }
        /// <summary>
        /// Boolean.Parse rules apply: "True" or "false" in any case is accepted, and empty text
        /// throws FormatException.
        /// </summary>
        private bool GetFTPPassiveMode()
        {

            string psPassiveMode;
            psPassiveMode = Convert.ToString(this.GARRERIAMain.SystemVars["LAN_FTPPASSIVEMODE"]);
            return Convert.ToBoolean(psPassiveMode);
        }
        private string GetFTPUserName()
        {
            string psUserName;
            psUserName = this.GARRERIAMain.SystemVars["LAN_FTPUSERNAME"].ToString();
            return psUserName;
        }
        private string GetFTPPassword()
        {
            string psPassWord;
            // The setting holds an encrypted password; it is decrypted again on every call, once
            // for each download.
            psPassWord = Functions.Decrypt(this.GARRERIAMain.SystemVars["LAN_FTPPASSWORD"].ToString());
            return psPassWord;
        }
        #endregion
        #region
        public override void LoadData()
        {
            // The first call only constructs the object. Every later call reuses it and reloads
            // using the current id and condition.
            if (DataObject == null)
            {
                DataObject = new Job_Tran_File_Attach(this.GARRERIAMain, true);
                dobject = (Job_Tran_File_Attach)DataObject;
            }
            else
            {
                // Both values must be set before dobject.LoadData so the reload uses this
                // transaction's filter.
                dobject.job_tran_id = job_tran_id;
                dobject.Condittion = condition;
                dobject.LoadData();
            }
        }

        public override void BindGrid()
        {
            // Binds to the "job_tran_file_attach" table of the data object's DataSet; every field
            // name below must exist in that table's field info.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataSet.Tables["job_tran_file_attach"], "job_tran_file_attach");
            grid.SetTextColumn(DataObject.GetFieldInfo("job_tran_file_attach_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("description"), false, true, 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("note"), false, true, 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("file_path"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("last_update_time"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("last_update_user"), false, true, 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("stored_file_name"), false, true, 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("file_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("language_id"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_sysdef"));
            grid.SetTextColumn(DataObject.GetFieldInfo("job_tran_id"), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("source_path"), false, false);

            // Button column whose field name "VIEW" is the one GridButtonClick checks before it
            // does anything.
            grid.SetButton(DataObject.GetFieldInfo("VIEW"), "VIEW");
            grid.BindData();
        }

        /// <summary>
        /// Runs for every button column in the grid, but acts only on VIEW. It needs a filter for
        /// the file's extension, a confirmed save dialog and a successful download before it offers
        /// to open the file.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            string strfilter = string.Empty;
            string _stored_file_name = string.Empty;
            SaveFileDialog sfdialog = new SaveFileDialog();
            sfdialog.Title = "Select Files";
            // The suggested save name comes from file_name, while the extension and the download
            // key come from stored_file_name.
            sfdialog.FileName = grid.GetValue(nrow, "file_name").ToString();
            sfdialog.InitialDirectory = Directory.GetCurrentDirectory();
            string extension = Path.GetExtension(grid.GetValue(nrow, "stored_file_name").ToString());
            _stored_file_name = grid.GetValue(nrow, "stored_file_name").ToString();
            // An empty filter means the type is not listed, and the click then does nothing at
            // all.
            strfilter = (getFilterByExtension(extension));
            if (ncol.FieldName.ToString().Equals("VIEW"))
            {
                if (strfilter != string.Empty)
                {
                    sfdialog.Filter = strfilter;
                    // FilterIndex is 1-based, so this selects the single filter entry built above.
                    sfdialog.FilterIndex = 1;
                    if (sfdialog.ShowDialog() == DialogResult.OK)
                    {
                        if (ftp)
                        {
                            // Downloads stored_file_name from the AttachFiles folder on the FTP
                            // site to the path chosen in the dialog. A true result leads to the
                            // success message.
                            if (FTP_ManagerBase.Download(string.Format("{0}{1}", GetFTPSiteIP(), GetFTPRootDirectory()), GetFTPUserName(), GetFTPPassword(), GetFTPPassiveMode(), _stored_file_name, sfdialog.FileName))
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_DOWNLOAD_FILE"));
                                if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_GENERAL_OPEN_FILE", "Open file"), "") == DialogResult.Yes)
                                {
                                    try
                                    {
                                        Process myProcess = new Process();
                                        myProcess.StartInfo.FileName = sfdialog.FileName;
                                        // A failure to start the file, such as having no program
                                        // registered for its type, is caught below and shown as a
                                        // localized error.
                                        myProcess.StartInfo.Verb = "OPEN";
                                        myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                                        myProcess.Start();
                                    }
                                    catch
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_GENERAL_OPENFILE_FAILURE"));
                                    }
                                }
                            }
                            else
                            {
                                // Reports a failed FTP download and leaves the handler without
                                // offering to open anything.
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_HR_EMP_PERSON_ATTACH_VIEW_LOCFILE"));
                                return;
                            }
                        }
                        else
                        {
                            if (!ftp)
                            {
                                // Uses the same root folder, site IP, user name and decrypted
                                // password as the FTP path, but hands them to the LAN manager,
                                // which writes the bytes to the chosen path.
                                GARRERIA.ShareBusiness.HR.Lan_Manager.Lan_ManagerBase lan_Manager = new GARRERIA.ShareBusiness.HR.Lan_Manager.Lan_ManagerBase(GetFTPRootDirectory(), _stored_file_name, GetFTPSiteIP(), GetFTPUserName(), GetFTPPassword());
                                if (lan_Manager.DownloadFileByte(sfdialog.FileName))
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_DOWNLOAD_FILE"));
                                    // The same success message and open prompt as the FTP branch,
                                    // reached when DownloadFileByte returns true.
                                    if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_GENERAL_OPEN_FILE", "Open file"), "") == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            Process myProcess = new Process();
                                            myProcess.StartInfo.FileName = sfdialog.FileName;
                                            myProcess.StartInfo.Verb = "OPEN";
                                            myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                                            myProcess.Start();
                                        }
                                        catch
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_GENERAL_OPENFILE_FAILURE"));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }

        }
        /// <summary>
        /// Maps an extension to a SaveFileDialog filter of the form "label|pattern". Matching
        /// ignores case and any leading dot on the text as passed in. An
        /// unlisted or null extension yields an empty string, which callers treat as "not
        /// viewable".
        /// </summary>
        string getFilterByExtension(string extension)
        {
            string result = string.Empty;
            if (extension != null)
            {
                // For example, ".pdf" becomes "PDF" and maps to "PDF files (*.PDF)| *.PDF", while
                // ".jpeg" matches no case and yields an empty string.
                switch (extension.TrimStart('.').ToUpperInvariant())
                {
                    case "HTM":
                        result = "HTM files (*.HTM)| *.HTM";
                        break;
                    case "HTML":
                        result = "HTML files (*.HTML)| *.HTML";
                        break;
                    case "JPG":
                        result = "JPEG files (*.JPG)| *.JPG";
                        break;
                    case "PNG":
                        result = "PNG files (*.PNG)| *.PNG";
                        break;
                    case "PDF":
                        result = "PDF files (*.PDF)| *.PDF";
                        break;
                    case "TXT":
                        result = "Text files (*.TXT) | *.TXT";
                        break;
                    case "PDB":
                        result = "Bookmark files (*.PDB) | *.PDB";
                        break;
                    case "PPTX":
                        result = "PPTX files (*.PPTX)|*.PPTX";
                        break;
                    case "DLL":
                        result = "Dll files (*.dll)|*.dll";
                        break;
                    case "DOCX":
                        result = "Docx files (*.docx)|*.docx";
                        break;
                    case "PPT":
                        result = "Ppt files (*.ppt)|*.ppt";
                        break;
                    case "XLS":
                        result = "Excel files (*.xls)| *.xls";
                        break;
                    case "BAT":
                        result = "Batch files (*.bat)|*.bat";
                        break;
                    case "BOOK":
                        result = "Bookmark files (*.BOOK) | *.BOOK";
                        break;
                    case "DOC":
                        result = "Doc files (*.doc)| *.doc";
                        break;
                    case "XLSX":
                        // This label has no pattern in parentheses; the dialog still filters on
                        // "*.XLSX" after the bar.
                        result = "XLSX files |*.XLSX";
                        break;
                }
            }
            return result;
        }
        #endregion
        #region dispose
        /// <summary>
        /// Disposes the designer container only for an explicit Dispose, not during finalization,
        /// and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called by both constructors. It creates the container that Dispose releases and sets the
        /// window size and caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 558);
            this.Text = "FrmJob_Tran_File_Attach";
        }
        #endregion
    }
}
