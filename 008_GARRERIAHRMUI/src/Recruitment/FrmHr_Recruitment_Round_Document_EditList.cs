/*
 * Shows the documents attached to one candidate's recruitment round and lets the user upload,
 * download, delete and preview them. The grid is filled from a Hr_Recruitment_Round_Document
 * object that the constructor creates and loads with the round key, round ID and candidate ID.
 * Each file button reads the focused grid row and sends the work either to the object's FTP
 * commands or to its Web API commands, depending on its Is_Use_FTP flag. Previewed files are
 * written to the temp folder and recorded so that closing the form can delete them.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareUI.HRM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Recruitment_Round_Document_EditList : FrmDataEditList
    {
        /// <summary>
        /// The same object as DataObject, held under its concrete type so the file commands and
        /// Is_Use_FTP can be reached without casting.
        /// </summary>
        private Hr_Recruitment_Round_Document _dataOjb;
        /// <summary>
        /// The round key, round ID and candidate ID are copied onto the data object at each
        /// form-level LoadData call and act as its filter.
        /// </summary>
        private string _pr_key;
        private string _round_id;

        private string _candidate_ID;

        /// <summary>
        /// Temp copies made by the View button, deleted in OnClosing.
        /// </summary>
        List<string> lstListFileToDelete = new List<string>();
        public FrmHr_Recruitment_Round_Document_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Recruitment_Round_Document_EditList(GARRERIAMain ftsmain, string pr_key, string candidate_ID, string roundID, bool isdialog)
            : base(ftsmain, isdialog)
        {
            // The grid and layout are set up before the keys are stored, so nothing in those steps
            // can depend on the filter values.
            InitializeComponent();
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();

            _pr_key = pr_key;
            _round_id = roundID;
            _candidate_ID = candidate_ID;
            // Called only after the three keys are assigned, so the load branch of LoadData sees
            // them.
            LoadData();

        }

        /// <summary>
        /// Either creates the data object or reloads it; the two branches never both run in one
        /// call.
        /// </summary>
        public override void LoadData()
        {
            // On the first call the object is only built and typed into _dataOjb, and no rows are
            // fetched; the keys are pushed onto it only on later calls.
            if (DataObject == null)
            {
                #region Create New 
                DataObject = new Hr_Recruitment_Round_Document(GARRERIAMain, false);
                _dataOjb = (Hr_Recruitment_Round_Document)DataObject;
                #endregion
            }
            else
            {
                #region Load Data
                // The keys are written before _dataOjb.LoadData so the query uses the current
                // round and candidate.
                _dataOjb.Pr_Key_Rec_Round = _pr_key;
                _dataOjb.Candidates_ID = _candidate_ID;
                _dataOjb.Round_ID = _round_id;
                _dataOjb.LoadData();
                #endregion
            }
        }

        public override void BindGrid()
        {
            // The grid is built on the data object's own DataSet, so rows added or removed by the
            // file commands appear in this grid.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            //
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.No), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.File_name), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.File_path), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.File_owner), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.docid), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Is_change_name), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Is_delete), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Entered_date), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Modified_date), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Is_Use_FTP), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Is_Use_FTP_Success), false, false);

            // Round_ID shows the round name, taken from a lookup table held in the same DataSet,
            // instead of the raw ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Round_ID), DataObject.DataSet.Tables[Hr_Recruitment_Round.DivT201M], Hr_Recruitment_Round.IND_NAME, hr_recruitment_round_Document.Round_ID, ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Rec_Status), Hr_Candidates_Rec_Status.GetResultStatusNew(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Remark), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(hr_recruitment_round_Document.Upload_Date), "", "");
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The standard toolbar actions are hidden, so files are added and removed only through
            // the buttons on the top panel.
            ToolBar.ExportExcelVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.SaveVisible = BarItemVisibility.Never;

            // These columns are locked because they come from the stored file. Columns not listed
            // here, such as File_owner, Round_ID, Rec_Status, Remark and Upload_Date, keep their
            // default edit setting.
            grid.ViewGrid.Columns[hr_recruitment_round_Document.No].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[hr_recruitment_round_Document.File_name].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[hr_recruitment_round_Document.File_path].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[hr_recruitment_round_Document.docid].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[hr_recruitment_round_Document.Is_change_name].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[hr_recruitment_round_Document.Is_delete].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[hr_recruitment_round_Document.Entered_date].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[hr_recruitment_round_Document.Modified_date].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[hr_recruitment_round_Document.Is_Use_FTP].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[hr_recruitment_round_Document.Is_Use_FTP_Success].OptionsColumn.AllowEdit = false;

        }

        /// <summary>
        /// If the dialog is cancelled, nothing happens. Otherwise the chosen local path goes to the
        /// FTP or the Web API add command. Any exception is passed to the shared exception manager,
        /// not thrown.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string filePath = openFileDialog.FileName;

                        if (_dataOjb.Is_Use_FTP)
                        {
                            _dataOjb.CmdAdd(filePath);
                        }
                        else
                        {
                            _dataOjb.CmdAddWebAPI(filePath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// The stored File_path becomes the default name in the save dialog. docid tells the data
        /// object which document to fetch.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow rowData = grid.ViewGrid.GetFocusedDataRow();
                if (rowData != null)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.FileName = rowData[hr_recruitment_round_Document.File_path].ToString();

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string outputfullPath = string.Empty;

                        if (_dataOjb.Is_Use_FTP)
                        {
                            // The FTP command receives the full target path chosen by the user.
                            _dataOjb.CmdDownload(saveFileDialog.FileName, rowData[hr_recruitment_round_Document.docid].ToString());
                        }
                        else
                        {
                            // Only the folder of the chosen path is passed here. The name of the
                            // written file comes back through outputfullPath.
                            _dataOjb.DownloadFileWebAPI(rowData[hr_recruitment_round_Document.docid].ToString(), Path.GetDirectoryName(saveFileDialog.FileName), out outputfullPath);
                        }
                        

                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SHO_012", "There's no data to download!"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Deletes the focused row's file with no confirmation step. FTP deletion is keyed by
        /// File_path, Web API deletion by docid, and both also receive the row's No.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow rowData = grid.ViewGrid.GetFocusedDataRow();
                if (rowData != null)
                {
                    if (_dataOjb.Is_Use_FTP)
                    {
                        _dataOjb.CmdDelete(rowData[hr_recruitment_round_Document.File_path].ToString(), rowData[hr_recruitment_round_Document.No].ToString());
                    }
                    else
                    {
                        _dataOjb.CmdDeleteAPI(rowData[hr_recruitment_round_Document.docid].ToString(), rowData[hr_recruitment_round_Document.No].ToString());
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SHO_012", "There's no data to download!"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Downloads the focused file to the system temp folder and shows it by extension: images
        /// open in FrmViewFile, PDFs open in the shell's default handler, and other types get an
        /// error message.
        /// </summary>
        private void btnViewImage_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow rowData = grid.ViewGrid.GetFocusedDataRow();
                if (rowData == null)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SHO_012", "There's no data to download!"));
                    return;
                }

                string tempDirectory = System.IO.Path.GetTempPath();
                string fileName = rowData[hr_recruitment_round_Document.File_path].ToString();
                // For FTP the temp file is named after File_path. For example, File_path "cv.png"
                // becomes "<temp>\cv.png", so the extension comes from the stored name.
                string localFilePath = System.IO.Path.Combine(tempDirectory, fileName);
                string outputfullPath = string.Empty;
                string ext = string.Empty;

                if (_dataOjb.Is_Use_FTP)
                {

                    _dataOjb.CmdDownload(localFilePath, rowData[hr_recruitment_round_Document.docid].ToString());
                    ext = System.IO.Path.GetExtension(localFilePath);
                    // Every download is recorded for cleanup, even one whose type turns out not to
                    // be viewable.
                    lstListFileToDelete.Add(localFilePath);
                }
                else
                {
                    _dataOjb.DownloadFileWebAPI(rowData[hr_recruitment_round_Document.docid].ToString(), tempDirectory, out outputfullPath);
                    ext = System.IO.Path.GetExtension(outputfullPath);
                    lstListFileToDelete.Add(outputfullPath);
                }


                // The comparison is case-insensitive through ToLower, so "SCAN.PDF" yields ".pdf"
                // and goes to the PDF branch.
                if (ext.ToLower().Equals(".jpg") ||
                    ext.ToLower().Equals(".png") ||
                    ext.ToLower().Equals(".bmp"))
                {
                    // An empty outputfullPath means the FTP branch ran, so the local temp path is
                    // used instead.
                    FrmViewFile frm = new FrmViewFile(outputfullPath == string.Empty ? localFilePath : outputfullPath, ext);
                    DialogResult rs = frm.ShowDialog(this);
                    // The image is disposed once the dialog closes, releasing what the viewer
                    // holds before OnClosing tries to delete the temp file.
                    if (frm.PicEdit != null)
                        frm.PicEdit.Image.Dispose();
                }
                else if (ext.ToLower().Equals(".pdf"))
                {
                    // Setting only the file name and the "open" verb hands the PDF to whichever
                    // program the system associates with it.
                    Process p = new Process();
                    string fullpath = (outputfullPath == string.Empty ? localFilePath : outputfullPath);
                    p.StartInfo.FileName = fullpath;
                    p.StartInfo.Verb = "open";
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    bool result = p.Start();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SHO_021", "This file cannot be displayed."));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The base class runs first. Then each recorded temp file is deleted. If one deletion
        /// throws, the exception is swallowed and the loop ends, so any later files in the list
        /// stay on disk.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            try
            {
                foreach (var item in lstListFileToDelete)
                {
                    File.Delete(item);
                }
            }
            catch (Exception)
            {

            }


        }

        /// <summary>
        /// When checked ("Show all documents"), reloads through LoadDataByCandidatesID. When
        /// unchecked, calls the data object's LoadData directly, reusing the keys it already holds
        /// from the last form-level LoadData.
        /// </summary>
        private void cbCheckPartner_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCheckPartner.CheckBox.Checked)
            {
                _dataOjb.LoadDataByCandidatesID();
            }
            else
            {
                _dataOjb.LoadData();
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form releases its own
        /// resources.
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

        #region Components Designer
       
        private IContainer components;
        private GARRERIAButton btnUploadFile;
        private GARRERIAButton btnDeleteFile;
        private GARRERIAButton btnDownloadFile;
        private GARRERIAButton ViewImageBtn;
        private GARRERIACheckCom cbCheckPartner;

        /// <summary>
        /// Creates the four buttons and the check box, places them on the top panel, and attaches
        /// the Click and CheckedChanged handlers defined above. Suspending and resuming layout
        /// around these changes keeps the panels from relaying out after every property set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Recruitment_Round_Document_EditList));
            btnUploadFile = new GARRERIAButton();
            btnDownloadFile = new GARRERIAButton();
            btnDeleteFile = new GARRERIAButton();
            ViewImageBtn = new GARRERIAButton();
            cbCheckPartner = new GARRERIACheckCom();
            ((ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((ISupportInitialize)groupBox).BeginInit();
            ((ISupportInitialize)groupTop).BeginInit();
            groupTop.SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Location = new System.Drawing.Point(7, 118);
            groupGrid.Size = new System.Drawing.Size(826, 386);
            // 
            // groupBox
            // 
            groupBox.BorderStyle = BorderStyles.NoBorder;
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.Size = new System.Drawing.Size(936, 445);
            // 
            // split
            // 
            split.Size = new System.Drawing.Size(0, 0);
            // 
            // groupTop
            // 
            groupTop.Controls.Add(cbCheckPartner);
            groupTop.Controls.Add(ViewImageBtn);
            groupTop.Controls.Add(btnDeleteFile);
            groupTop.Controls.Add(btnDownloadFile);
            groupTop.Controls.Add(btnUploadFile);
            groupTop.Size = new System.Drawing.Size(920, 80);
            // 
            // btnUploadFile
            // 
            btnUploadFile.Appearance.Options.UseTextOptions = true;
            btnUploadFile.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnUploadFile.HelpText = "";
            btnUploadFile.Image = (System.Drawing.Image)resources.GetObject("btnUploadFile.Image");
            btnUploadFile.Location = new System.Drawing.Point(7, 6);
            btnUploadFile.Name = "btnUploadFile";
            btnUploadFile.Size = new System.Drawing.Size(111, 40);
            btnUploadFile.TabIndex = 20;
            btnUploadFile.Text = "Choose";
            btnUploadFile.Click += btnUpload_Click;
            // 
            // btnDownloadFile
            // 
            btnDownloadFile.Appearance.Options.UseTextOptions = true;
            btnDownloadFile.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnDownloadFile.HelpText = "";
            btnDownloadFile.Image = (System.Drawing.Image)resources.GetObject("btnDownloadFile.Image");
            btnDownloadFile.Location = new System.Drawing.Point(125, 6);
            btnDownloadFile.Name = "btnDownloadFile";
            btnDownloadFile.Size = new System.Drawing.Size(111, 40);
            btnDownloadFile.TabIndex = 21;
            btnDownloadFile.Text = "Download";
            btnDownloadFile.Click += btnDownload_Click;
            // 
            // btnDeleteFile
            // 
            btnDeleteFile.Appearance.Options.UseTextOptions = true;
            btnDeleteFile.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnDeleteFile.HelpText = "";
            btnDeleteFile.Image = (System.Drawing.Image)resources.GetObject("btnDeleteFile.Image");
            btnDeleteFile.Location = new System.Drawing.Point(242, 6);
            btnDeleteFile.Name = "btnDeleteFile";
            btnDeleteFile.Size = new System.Drawing.Size(111, 40);
            btnDeleteFile.TabIndex = 22;
            btnDeleteFile.Text = "Delete";
            btnDeleteFile.Click += btnDelete_Click;
            // 
            // ViewImageBtn
            // 
            ViewImageBtn.Appearance.Options.UseTextOptions = true;
            ViewImageBtn.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            ViewImageBtn.HelpText = "";
            ViewImageBtn.Image = (System.Drawing.Image)resources.GetObject("ViewImageBtn.Image");
            ViewImageBtn.Location = new System.Drawing.Point(360, 6);
            ViewImageBtn.Name = "ViewImageBtn";
            ViewImageBtn.Size = new System.Drawing.Size(111, 40);
            ViewImageBtn.TabIndex = 23;
            ViewImageBtn.Text = "View";
            ViewImageBtn.Click += btnViewImage_Click;
            // 
            // cbCheckPartner
            // 
            cbCheckPartner.HelpText = "";
            cbCheckPartner.LabelLenght = 400;
            cbCheckPartner.LabelText = "Show all documents";
            cbCheckPartner.Location = new System.Drawing.Point(500, 6);
            cbCheckPartner.Name = "cbCheckPartner";
            cbCheckPartner.Size = new System.Drawing.Size(407, 24);
            cbCheckPartner.TabIndex = 24;
            cbCheckPartner.Text = "Show all documents";
            cbCheckPartner.CheckedChanged += cbCheckPartner_CheckedChanged;
            // 
            // FrmHr_Recruitment_Round_Document_EditList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(936, 445);
            Name = "FrmHr_Recruitment_Round_Document_EditList";
            Text = "FrmHr_Recruitment_Round_Document_EditList";
            ((ISupportInitialize)groupGrid).EndInit();
            groupGrid.ResumeLayout(false);

            ((ISupportInitialize)groupBox).EndInit();
            ((ISupportInitialize)groupTop).EndInit();
            groupTop.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
