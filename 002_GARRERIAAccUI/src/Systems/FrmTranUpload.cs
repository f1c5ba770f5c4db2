/*
 * Provides a form that lists, uploads, downloads and deletes files attached to one record,
 * identified by FR_KEY, keeping each file on an FTP server and its name in the SYS_TRAN_UPLOAD
 * table. The constructor reads the FTP location and login from system variables, then
 * LoadUploadList fills the cached table and the list box. Upload and delete each change the FTP
 * server first and the table second, then reload the list so the cached table that CheckExistFile
 * scans stays current. When the form is opened locked, the upload and delete buttons are disabled
 * and their handlers also return early.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.AccBusiness.Systems;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccUI.Systems
{
    public partial class FrmTranUpload : GARRERIA.Base.Forms.FrmBaseForm
    {
        // Database Table
        private DataTable SYS_TRAN_UPLOAD = new DataTable();

        // var
        public Guid FR_KEY;
        /// <summary>
        /// When true, upload and delete are refused both by disabled buttons and by a check at the
        /// top of each handler; download stays available.
        /// </summary>
        private bool isLock;
        public string FTP_URI;
        public string FTP_USER_ID;
        public string FTP_PASSWORD;

        public FrmTranUpload(GARRERIAMain mGarreriaMain, Guid mFrKey, string mDirectory, bool mIsLock) : base(mGarreriaMain, true)
        {
            InitializeComponent();
            base.LoadLayout();

            FR_KEY = mFrKey;
            isLock = mIsLock;

            if (isLock)
            {
                this.btnUpload.Enabled = false;
                this.btnDelete.Enabled = false;
            }

            // The directory is appended directly with no separator added, so a base of A/ and a
            // directory of B gives A/B; an empty directory leaves the base unchanged.
            FTP_URI = this.GARRERIAMain.SystemVars.GetSystemVar("FTP_URI").ToString();
            if (mDirectory.Length > 0)
            {
                FTP_URI += mDirectory;
            }
            FTP_USER_ID = this.GARRERIAMain.SystemVars.GetSystemVar("FTP_USER_ID").ToString();
            FTP_PASSWORD = this.GARRERIAMain.SystemVars.GetSystemVar("FTP_PASSWORD").ToString();

            // Loading here fills SYS_TRAN_UPLOAD before any handler can run, so CheckExistFile has
            // rows to compare against.
            this.LoadUploadList();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (isLock)
                return;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fpfile = dialog.FileName;
                    string filename = new System.IO.FileInfo(fpfile).Name;
                    string size = new System.IO.FileInfo(fpfile).Length.ToString();

                    // A name already attached to this record, in any letter case, stops the upload
                    // before anything reaches the server.
                    if (CheckExistFile(filename))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_FILE_UPLOAD_IS_EXITS"));
                        return;
                    }

                    // The table row is inserted only after the FTP upload returns without
                    // throwing; any exception skips the insert and is shown as a message.
                    FTP_Manager.Upload(this.FTP_URI, fpfile, this.FTP_USER_ID, this.FTP_PASSWORD);
                    Sys_Tran_Upload.Insert(this.GARRERIAMain, this.FR_KEY, filename, size, "");
                    // Reloading refreshes the cached table so the next duplicate check sees the
                    // new file.
                    this.LoadUploadList();
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_FILE_UPLOAD_SUCCESS"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
            }
        }

        /// <summary>
        /// Compares names case-insensitively by upper-casing both sides, against the rows from the
        /// last LoadUploadList rather than the server; for example Report.PDF matches report.pdf.
        /// </summary>
        public bool CheckExistFile(string FileName)
        {
            bool result = false;
            foreach (DataRow r in SYS_TRAN_UPLOAD.Rows)
            {
                if (r["FILE_NAME"].ToString().ToUpper() == FileName.ToUpper())
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
        
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected item is null when the list is empty, and then nothing happens.
                TransactionUploadObject obj = this.lsbUploadFile.SelectedItem as TransactionUploadObject;
                if (obj != null)
                {
                    SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                    SaveFileDialog1.FileName = obj.FileName;
                    SaveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                    if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The file is fetched by its stored name from the same FTP location used
                        // for upload.
                        FTP_Manager.Download(this.FTP_URI, this.FTP_USER_ID, this.FTP_PASSWORD, obj.FileName, SaveFileDialog1.FileName);
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_FILE_DOWNLOAD_SUCCESS"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (isLock)
                    return;

                TransactionUploadObject obj = this.lsbUploadFile.SelectedItem as TransactionUploadObject;
                if (obj != null)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_DELETE_RECORD_CONFIRM")) == DialogResult.Yes)
                    {
                        // The server copy is deleted before the row, which is found by its Pr_Key;
                        // if the FTP delete throws, the row stays and the error is shown.
                        FTP_Manager.Delete(this.FTP_URI, obj.FileName, this.FTP_USER_ID, this.FTP_PASSWORD);
                        Sys_Tran_Upload.Delete(this.GARRERIAMain, obj.Pr_Key);
                        this.LoadUploadList();
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_FILE_DELETE_SUCCESS"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
            }
        }

        private void lsbUploadFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Object obj = this.lsbUploadFile.SelectedItem;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Private Method

        private void LoadUploadList()
        {
            // The list is rebuilt from scratch on each call, and the cached table is replaced by a
            // fresh query limited to this FR_KEY and ordered by PR_KEY.
            this.lsbUploadFile.Items.Clear();
            string sql = string.Empty;
            sql = "select * from SYS_TRAN_UPLOAD where FR_KEY=@FR_KEY ORDER BY PR_KEY";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, FR_KEY);
            SYS_TRAN_UPLOAD = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "SYS_TRAN_UPLOAD");
            foreach (DataRow r in SYS_TRAN_UPLOAD.Rows)
            {
                TransactionUploadObject obj = new TransactionUploadObject((Guid)r["PR_KEY"], r["FILE_NAME"].ToString());
                this.lsbUploadFile.Items.Add(obj);
            }
            if (this.lsbUploadFile.Items.Count > 0)
            {
                // Selecting the first item gives download and delete a target without a click; an
                // empty result leaves nothing selected.
                this.lsbUploadFile.SelectedIndex = 0;
            }
        }
        #endregion


        #region Nested Class

        /// <summary>
        /// Pairs a row's key with its file name; ToString returns the name, which is what the list
        /// box displays, while Pr_Key identifies the row to delete.
        /// </summary>
        public class TransactionUploadObject
        {
            public Guid Pr_Key;
            public string FileName;

            public TransactionUploadObject(Guid mPr_Key, string mFileName)
            {
                Pr_Key = mPr_Key;
                FileName = mFileName;
            }

            public override string ToString()
            {
                return FileName;
            }
        }
        #endregion

        #region Autogen
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        private void InitializeComponent()
        {
            this.btnUpload = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDownload = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.lsbUploadFile = new GARRERIA.Base.Controls.GARRERIAListBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.lsbUploadFile);
            this.groupBox.Controls.Add(this.btnDelete);
            this.groupBox.Controls.Add(this.btnDownload);
            this.groupBox.Controls.Add(this.btnUpload);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(554, 266);
            // 
            // btnUpload
            // 
            this.btnUpload.HelpText = "";
            this.btnUpload.Location = new System.Drawing.Point(12, 231);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(75, 23);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "Upload";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.HelpText = "";
            this.btnDownload.Location = new System.Drawing.Point(467, 230);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 23);
            this.btnDownload.TabIndex = 2;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.HelpText = "";
            this.btnDelete.Location = new System.Drawing.Point(93, 231);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lsbUploadFile
            // 
            this.lsbUploadFile.FormattingEnabled = true;
            this.lsbUploadFile.Location = new System.Drawing.Point(12, 12);
            this.lsbUploadFile.Name = "lsbUploadFile";
            this.lsbUploadFile.Size = new System.Drawing.Size(530, 212);
            this.lsbUploadFile.TabIndex = 5;
            this.lsbUploadFile.SelectedIndexChanged += new System.EventHandler(this.lsbUploadFile_SelectedIndexChanged);
            // 
            // FrmTranUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 266);
            this.Name = "FrmTranUpload";
            this.Text = "FrmTranUpload";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private GARRERIA.Base.Controls.GARRERIAButton btnDownload;
        private GARRERIA.Base.Controls.GARRERIAButton btnUpload;
        private GARRERIA.Base.Controls.GARRERIAButton btnDelete;
        private GARRERIA.Base.Controls.GARRERIAListBox lsbUploadFile;
        #endregion
    }
}
