/*
 * Lets the user pick a stored adjustment report layout and preview, print, import, export, copy or
 * delete it. Layouts are kept as binary .repx data in SYS_TRAN_OUTPUT_NO_TRAN rows with tran_id
 * ADJUSTMENT. LoadOutputList fills listReport with one TransactionOutputObject per row, and the
 * preview, print, export, copy and delete paths take the row key from listReport.SelectedItem. To
 * show or print a layout, GetFile writes the row's bytes to a temp .repx file, and Rpt_Adjustment
 * is built from that file, the table given to the constructor, the item class box value and the
 * adjustment date; the temp file is deleted afterwards. Import and Copy insert new rows marked
 * is_copy = 1, which are the only rows Delete removes, and each database write reloads the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.AccReport;
using GARRERIA.Tools;
using System.IO;
using GARRERIA.AccBusiness;
using DevExpress.XtraReports.UI;
using System.Data.Common;
using DevExpress.XtraGrid.Columns;
using System.Net.Http;
using System.Xml.Serialization;
using System.Xml.XPath;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base;
using System.IO.Compression;

namespace GARRERIA.AccUI.Warehouse
{
    /// <summary>
    /// Dialog form drawn on the base form's groupBox; it needs a GARRERIAMain for database access,
    /// localized messages, user info and exception handling.
    /// </summary>
    public class FrmAdjustment_Print : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Report data handed in by the caller; its TableName is also passed to Rpt_Adjustment
        /// alongside the table itself.
        /// </summary>
        private System.Data.DataTable mDataTable;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton cmdPrint;
        private GARRERIA.Base.Controls.GARRERIAButton cmdPreview;
        private GARRERIA.Base.Controls.GARRERIAListBox listReport;
        private GARRERIA.Base.Controls.GARRERIAButton cmdImport;
        private GARRERIA.Base.Controls.GARRERIAButton cmdExport;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCopy;
        private GARRERIA.Base.Controls.GARRERIAButton cmdDelete;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtItem_Class_ID;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSelectItem;
        private string mReportFileName = string.Empty;
        /// <summary>
        /// Adjustment date passed to every Rpt_Adjustment this form builds; only the first
        /// constructor sets it, so the other keeps the time the form was created.
        /// </summary>
        private System.DateTime mAdjust_Date = System.DateTime.Now;

        /// <summary>
        /// InitializeComponent must run first, because LoadOutputList clears and fills listReport,
        /// which it creates.
        /// </summary>
        public FrmAdjustment_Print(GARRERIAMain ftsmain, System.Data.DataTable datatable,System.DateTime adjust_date)
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
            this.GARRERIAMain = ftsmain;
            mDataTable = datatable;
            mAdjust_Date = adjust_date;
            this.InputOutputList();
            this.LoadOutputList();
        }

        /// <summary>
        /// This constructor does not call LoadOutputList, so listReport starts empty and the
        /// buttons that need a selected item do nothing until it is filled.
        /// </summary>
        public FrmAdjustment_Print(GARRERIAMain ftsmain, System.Data.DataTable datatable, string reportfilename)
        {
            mReportFileName = reportfilename;
            InitializeComponent();
            this.GARRERIAMain = ftsmain;
            mDataTable = datatable;
        }
        

        private void cmdPrint_Click(object sender, System.EventArgs e)
        {
            // The as cast yields null when nothing is selected, and the handler then does nothing.
            FrmTranPrint.TransactionOutputObject TransactionOutput = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (TransactionOutput != null)
            {
                // GetFile returns a fresh temp .repx path holding the stored layout, or an empty
                // string when the row has no data.
                string filename = this.GetFile(TransactionOutput.Pr_Key);
                // EditValue is read with Convert.ToString, so an empty item class box with a null
                // value is passed on as an empty string.
                Rpt_Adjustment report = new Rpt_Adjustment(this.GARRERIAMain, mDataTable, mDataTable.TableName, Convert.ToString(txtItem_Class_ID.Textbox.EditValue), filename, 0, mAdjust_Date);
                // The true argument is what differs from Preview, which passes false and shows the
                // form with ShowDialog; here the form is closed at once and the temp file removed.
                FrmTranPrintOutput form = new FrmTranPrintOutput(this.GARRERIAMain, report, true, 1);
                form.Close();
                filename.FileDelete();
            }
        }
        private void cmdPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmTranPrint.TransactionOutputObject TransactionOutput = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (TransactionOutput !=null)
                {
                    string filename = this.GetFile(TransactionOutput.Pr_Key);
                    // The write time is taken before the dialog opens so that a save made while it
                    // is open can be detected afterwards.
                    DateTime lastTimeUTC = System.IO.File.GetLastWriteTimeUtc(filename);
                    Rpt_Adjustment report = new Rpt_Adjustment(this.GARRERIAMain, mDataTable, mDataTable.TableName, Convert.ToString(txtItem_Class_ID.Textbox.EditValue), filename, 0, mAdjust_Date);
                    FrmTranPrintOutput form = new FrmTranPrintOutput(this.GARRERIAMain, report, false, 1);
                    form.ShowDialog();
                    // Only when the temp file's write time changed is the layout written back to
                    // the row; for example, a file stamped 10:00:00 before the dialog and 10:03:12
                    // after it is stored again, while an unchanged stamp leaves the row as it was.
                    if (System.DateTime.Compare(lastTimeUTC, System.IO.File.GetLastWriteTimeUtc(filename)) != 0)
                    {
                        this.StoreReportFile(TransactionOutput.Pr_Key, filename);
                    }
                    filename.FileDelete();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void cmdImport_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The import itself happens in openFile_FileOk, which runs only when the user
                // confirms a file in the dialog.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFile_FileOk);
                openFileDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void cmdExport_Click(object sender, System.EventArgs e)
        {
            // Export is offered only when a layout is selected; saveFile_FileOk reads the
            // selection again when the file name is confirmed.
            if (listReport.SelectedItem is FrmTranPrint.TransactionOutputObject)
            {
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.FileName = "data";
                saveFile.Filter = "Report File (*.repx)|*.repx";
                saveFile.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFile_FileOk);
                saveFile.Title = GARRERIAMain.MsgManager.Localize("MSG_REPORTEXPORT_FILE");
                saveFile.ShowDialog();
            }
        }

        private void cmdCopy_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmTranPrint.TransactionOutputObject TransactionOutput = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (TransactionOutput != null)
                {
                    // Asks for the name of the new layout; only a Yes result goes on, and
                    // str.RetVal becomes output_name.
                    FrmGetString str = new FrmGetString(GARRERIAMain.MsgManager.Localize("MSG_TRAN_OUTPUT_TITLE"), GARRERIAMain.MsgManager.Localize("MSG_TRAN_OUTPUT"));

                    if (str.ShowDialog() == DialogResult.Yes)
                    {
                        // A new key is taken from the SYS_TRAN_OUTPUT_NO_TRAN sequence before the
                        // insert so the copy gets its own row.
                        Decimal pr_key = GARRERIA.Base.Utilities.FunctionsBase.GetPr_key("SYS_TRAN_OUTPUT_NO_TRAN", this.GARRERIAMain);
                        string filename = GetFile(TransactionOutput.Pr_Key);
                        FileStream fs = File.OpenRead(filename);
                        try
                        {
                            // The whole file is read in one call; Convert.ToInt32 throws
                            // OverflowException for a length above Int32.MaxValue.
                            byte[] b = new byte[fs.Length];
                            fs.Read(b, 0, Convert.ToInt32(fs.Length));
                            fs.Close();
                            // Each value is a named parameter built by BuildParameterName, so the
                            // layout bytes and the user's name text never appear inside the SQL
                            // string.
                            string InsertCmd = "insert into SYS_TRAN_OUTPUT_NO_TRAN(pr_key,tran_id, output_name,report_file_data,is_copy,active,report_file_name,organization_id,user_id)  values(" + GARRERIAMain.BuildParameterName("PR_KEY") + "," + GARRERIAMain.BuildParameterName("TRAN_ID") + "," + GARRERIAMain.BuildParameterName("OUTPUT_NAME") + "," + GARRERIAMain.BuildParameterName("REPORT_FILE_DATA") + "," + GARRERIAMain.BuildParameterName("IS_COPY") + "," + GARRERIAMain.BuildParameterName("ACTIVE") + "," + GARRERIAMain.BuildParameterName("REPORT_FILE_NAME") + "," + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + "," + GARRERIAMain.BuildParameterName("USER_ID") + ")";
                            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(InsertCmd);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Currency, pr_key);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, "ADJUSTMENT");
                            GARRERIAMain.DbMain.AddInParameter(cmd, "output_name", DbType.String, str.RetVal);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "report_file_data", DbType.Binary, b);
                            // is_copy = 1 marks the row as a user-made copy, which is what
                            // cmdDelete_Click requires before it deletes a row.
                            GARRERIAMain.DbMain.AddInParameter(cmd, "is_copy", DbType.Int16, 1);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "active", DbType.Int16, 1);
                            // The file name is derived from the new key; a key of 1205 gives
                            // rpt_Adjustment1205.
                            GARRERIAMain.DbMain.AddInParameter(cmd, "report_file_name", DbType.String, "rpt_Adjustment" + Convert.ToInt64(pr_key).ToString());
                            GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "user_id", DbType.String, GARRERIAMain.UserInfo.UserID);
                            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                            // The list is reloaded so the new copy shows up, and the first entry
                            // becomes selected again.
                            this.LoadOutputList();
                        }
                        finally
                        {
                            // Closes the stream if reading or the insert throws; closing it a
                            // second time after the close in the try has no effect.
                            fs.Close();
                        }
                        filename.FileDelete();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        
        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only users in the ADMIN group may delete; the thrown GARRERIAException goes to
                // the catch below and then to the exception manager.
                if (GARRERIAMain.UserInfo.UserGroupID != "ADMIN")
                    throw new GARRERIAException("MSG_NO_PERMISSION");
                FrmTranPrint.TransactionOutputObject TransactionOutput = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                // All three checks must hold: an item is selected, it is a copy (Is_Copy == 1),
                // and the user answers Yes, so layouts with is_copy 0 cannot be removed here.
                if (TransactionOutput != null && TransactionOutput.Is_Copy == 1 && GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_DELETE_RECORD_CONFIRM")) == DialogResult.Yes)
                {
                    string DeleteCmd = "delete from SYS_TRAN_OUTPUT_NO_TRAN where pr_key = " + GARRERIAMain.BuildParameterName("pr_key");
                    System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(DeleteCmd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", System.Data.DbType.Currency, TransactionOutput.Pr_Key);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    this.LoadOutputList();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Writes the stored layout bytes of one row to a new temp .repx file and returns its path;
        /// the caller must delete that file. A missing row (null) or a NULL column (DBNull) returns
        /// an empty string and creates no file.
        /// </summary>
        public string GetFile(decimal pr_key)
        {
            string sql = "SELECT REPORT_FILE_DATA FROM SYS_TRAN_OUTPUT_NO_TRAN WHERE PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand cmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmdSelect, "PR_KEY", DbType.Currency, pr_key);
            object fileData = GARRERIAMain.DbMain.ExecuteScalar(cmdSelect);
            if (fileData != null && fileData != System.DBNull.Value)
            {
                byte[] b = (byte[])fileData;
                string path = GARRERIA.Base.Utilities.Functions.GetTempFilePathWithExtension(".repx");
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                fs.Write(b, 0, b.Length);
                fs.Close();
                return path;
            }
            return String.Empty;
        }
        /// <summary>
        /// Same lookup as the other overload, but writes to the path the caller gives; when the row
        /// or its data is missing, nothing is written.
        /// </summary>
        public void GetFile(decimal pr_key, string filename)
        {
            string sql = "SELECT REPORT_FILE_DATA FROM SYS_TRAN_OUTPUT_NO_TRAN WHERE PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand cmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmdSelect, "PR_KEY", DbType.Currency, pr_key);
            object fileData = GARRERIAMain.DbMain.ExecuteScalar(cmdSelect);
            if (fileData != null && fileData != System.DBNull.Value)
            {
                byte[] b = (byte[])fileData;
                // FileMode.Create makes a new file or truncates an existing one at this path.
                FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                fs.Write(b, 0, b.Length);
                fs.Close();
            }
        }

        private void InputOutputList()
        {
            string sql = "select * from SYS_TRAN_OUTPUT_NO_TRAN where ACTIVE = 1";
            System.Data.Common.DbCommand cmdLoad = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmdLoad, "TRAN_ID", System.Data.DbType.String, "ADJUSTMENT");
            System.Data.DataTable tbOutput = GARRERIAMain.DbMain.LoadDataTable(cmdLoad, "SYS_TRAN_OUTPUT_NO_TRAN");
        }

        /// <summary>
        /// Rebuilds the list from the database and selects the first entry if there is one.
        /// </summary>
        private void LoadOutputList()
        {
            listReport.Items.Clear();
            // Finds the user's independent parent organization from the active DM_ORGANIZATION
            // rows so that layouts stored for that parent are listed too.
            string ParentOrganizationID = Dm_Organization.GetIndependantParentOrganization(GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1"), GARRERIAMain.UserInfo.OrganizationID);
            // A row is listed when it belongs to ADJUSTMENT, is active, and its ORGANIZATION_ID is
            // empty (shared), the user's organization or that parent; ordering by PR_KEY puts
            // older layouts first.
            string sql = "select * from SYS_TRAN_OUTPUT_NO_TRAN where tran_id = 'ADJUSTMENT' and (ORGANIZATION_ID='' OR ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + " OR ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("PARENT_ORGANIZATION_ID") + ") and active=1 ORDER BY PR_KEY";
            System.Data.Common.DbCommand cmdLoad = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmdLoad, "ORGANIZATION_ID", System.Data.DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            GARRERIAMain.DbMain.AddInParameter(cmdLoad, "PARENT_ORGANIZATION_ID", System.Data.DbType.String, ParentOrganizationID);

            System.Data.DataTable tbOutput = GARRERIAMain.DbMain.LoadDataTable(cmdLoad, "SYS_TRAN_OUTPUT_NO_TRAN");
            foreach (DataRow row in tbOutput.Rows)
            {
                // These are unboxing casts, so pr_key must come back as decimal and is_copy as
                // Int16, or an InvalidCastException is thrown.
                FrmTranPrint.TransactionOutputObject TransactionOutput = new FrmTranPrint.TransactionOutputObject((decimal)row["pr_key"], row["output_name"].ToString(), (short)row["is_copy"]);
                listReport.Items.Add(TransactionOutput);
            }

            if (listReport.Items.Count > 0)
                listReport.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs while the open dialog is confirming its file; the chosen .repx is stored as a new
        /// copied layout in the same way as cmdCopy_Click, but its bytes come from disk instead of
        /// an existing row.
        /// </summary>
        private void openFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // If the chosen path does not exist, nothing is asked and nothing is stored.
                if (GARRERIA.Base.Utilities.Functions.FileExists(((OpenFileDialog)sender).FileName))
                {

                    FrmGetString str = new FrmGetString(GARRERIAMain.MsgManager.Localize("MSG_TRAN_OUTPUT_TITLE"), GARRERIAMain.MsgManager.Localize("MSG_TRAN_OUTPUT"));

                    if (str.ShowDialog() == DialogResult.Yes)
                    {
                        // A new key is taken only after the user confirms a name, so cancelling
                        // does not use up a key.
                        Decimal pr_key = GARRERIA.Base.Utilities.FunctionsBase.GetPr_key("SYS_TRAN_OUTPUT_NO_TRAN", this.GARRERIAMain);

                        System.IO.FileStream fs = System.IO.File.OpenRead(((OpenFileDialog)sender).FileName);
                        try
                        {
                            byte[] b = new byte[fs.Length];
                            fs.Read(b, 0, Convert.ToInt32(fs.Length));
                            fs.Close();
                            // Same insert as Copy: tran_id ADJUSTMENT, is_copy 1, active 1, and
                            // the current user's organization and user ID.
                            string InsertCmd = "insert into SYS_TRAN_OUTPUT_NO_TRAN(pr_key,tran_id, output_name,report_file_data,is_copy,active,report_file_name,organization_id,user_id)  values(" + GARRERIAMain.BuildParameterName("PR_KEY") + "," + GARRERIAMain.BuildParameterName("TRAN_ID") + "," + GARRERIAMain.BuildParameterName("OUTPUT_NAME") + "," + GARRERIAMain.BuildParameterName("REPORT_FILE_DATA") + "," + GARRERIAMain.BuildParameterName("IS_COPY") + "," + GARRERIAMain.BuildParameterName("ACTIVE") + "," + GARRERIAMain.BuildParameterName("REPORT_FILE_NAME") + "," + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + "," + GARRERIAMain.BuildParameterName("USER_ID") + ")";
                            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(InsertCmd);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Currency, pr_key);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, "ADJUSTMENT");
                            GARRERIAMain.DbMain.AddInParameter(cmd, "output_name", DbType.String, str.RetVal);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "report_file_data", DbType.Binary, b);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "is_copy", DbType.Int16, 1);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "active", DbType.Int16, 1);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "report_file_name", DbType.String, "rpt_Adjustment" + Convert.ToInt64(pr_key).ToString());
                            GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "user_id", DbType.String, GARRERIAMain.UserInfo.UserID);
                            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                            this.LoadOutputList();
                        }
                        finally
                        {
                            fs.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        /// <summary>
        /// Runs when the save dialog confirms a target path; an existing file there is deleted
        /// first, then the selected row's bytes are written to it.
        /// </summary>
        private void saveFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                FrmTranPrint.TransactionOutputObject TransactionOutput = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (TransactionOutput != null)
                {
                    if (File.Exists(((SaveFileDialog)sender).FileName))
                    {
                        File.Delete(((SaveFileDialog)sender).FileName);
                    }
                    this.GetFile(TransactionOutput.Pr_Key, ((SaveFileDialog)sender).FileName);
                }                       
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Replaces a row's stored layout with the bytes of the given file; a file that does not
        /// exist leaves the row unchanged.
        /// </summary>
        public void StoreReportFile(decimal pr_key, string filename)
        {
            if ((filename.FileExists()))
            {
                FileStream fs = System.IO.File.OpenRead(filename);
                try
                {
                    byte[] b = new byte[fs.Length];
                    fs.Read(b, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                    // Only REPORT_FILE_DATA is changed; the name, copy flag and organization of
                    // the row stay as they were.
                    string UpdateCmd = "update SYS_TRAN_OUTPUT_NO_TRAN set REPORT_FILE_DATA=" + GARRERIAMain.BuildParameterName("REPORT_FILE_DATA") + " WHERE PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
                    System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(UpdateCmd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "report_file_data", DbType.Binary, b);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Currency, pr_key);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                finally
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// Handles the cmdSelectItem button: it passes the DM_ITEM_CLASS table name and the item
        /// class text box to GetItems.GetList, and that box's EditValue is what Preview and Print
        /// later send to the report.
        /// </summary>
        private void cmdSelectAccount_Click(object sender, EventArgs e)
        {
            try
            {
                GetItems.GetList(this.GARRERIAMain, "DM_ITEM_CLASS", txtItem_Class_ID.Textbox);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

       

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not from a finalizer, before
            // the base form releases its own resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdPreview = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.listReport = new GARRERIA.Base.Controls.GARRERIAListBox();
            this.cmdImport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdExport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtItem_Class_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdSelectItem = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.txtItem_Class_ID);
            this.groupBox.Controls.Add(this.cmdSelectItem);
            this.groupBox.Controls.Add(this.cmdImport);
            this.groupBox.Controls.Add(this.cmdExport);
            this.groupBox.Controls.Add(this.cmdCopy);
            this.groupBox.Controls.Add(this.cmdDelete);
            this.groupBox.Controls.Add(this.listReport);
            this.groupBox.Controls.Add(this.cmdPreview);
            this.groupBox.Controls.Add(this.cmdPrint);
            this.groupBox.Location = new System.Drawing.Point(1, 2);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(410, 280);
            // 
            // cmdPreview
            // 
            this.cmdPreview.HelpText = "";
            this.cmdPreview.Location = new System.Drawing.Point(317, 4);
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Size = new System.Drawing.Size(82, 23);
            this.cmdPreview.TabIndex = 72;
            this.cmdPreview.Text = "Xem";
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
            // 
            // cmdPrint
            // 
            this.cmdPrint.HelpText = "";
            this.cmdPrint.Location = new System.Drawing.Point(317, 33);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(82, 23);
            this.cmdPrint.TabIndex = 72;
            this.cmdPrint.Text = "In";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // listReport
            // 
            this.listReport.BackColor = System.Drawing.Color.Snow;
            this.listReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listReport.FormattingEnabled = true;
            this.listReport.Location = new System.Drawing.Point(1, 1);
            this.listReport.Name = "listReport";
            this.listReport.Size = new System.Drawing.Size(310, 197);
            this.listReport.TabIndex = 73;
            // 
            // cmdImport
            // 
            this.cmdImport.HelpText = "";
            this.cmdImport.Location = new System.Drawing.Point(317, 63);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(82, 20);
            this.cmdImport.TabIndex = 74;
            this.cmdImport.Text = "Nhận file";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.HelpText = "";
            this.cmdExport.Location = new System.Drawing.Point(317, 89);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(82, 20);
            this.cmdExport.TabIndex = 75;
            this.cmdExport.Text = "Kết xuất file";
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // cmdCopy
            // 
            this.cmdCopy.HelpText = "";
            this.cmdCopy.Location = new System.Drawing.Point(317, 115);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(82, 20);
            this.cmdCopy.TabIndex = 76;
            this.cmdCopy.Text = "Copy";
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.HelpText = "";
            this.cmdDelete.Location = new System.Drawing.Point(317, 141);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(82, 20);
            this.cmdDelete.TabIndex = 77;
            this.cmdDelete.Text = "Xóa";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // txtItem_Class_ID
            // 
            this.txtItem_Class_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Class_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtItem_Class_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtItem_Class_ID.HelpText = "";
            this.txtItem_Class_ID.LabelText = "Tài khoản:";
            this.txtItem_Class_ID.Location = new System.Drawing.Point(2, 205);
            this.txtItem_Class_ID.Name = "txtItem_Class_ID";
            this.txtItem_Class_ID.Size = new System.Drawing.Size(305, 20);
            this.txtItem_Class_ID.TabIndex = 78;
            this.txtItem_Class_ID.Text = "Tài khoản:";
            // 
            // cmdSelectItem
            // 
            this.cmdSelectItem.HelpText = "";
            this.cmdSelectItem.Location = new System.Drawing.Point(309, 203);
            this.cmdSelectItem.Name = "cmdSelectItem";
            this.cmdSelectItem.Size = new System.Drawing.Size(29, 23);
            this.cmdSelectItem.TabIndex = 79;
            this.cmdSelectItem.Text = "...";
            this.cmdSelectItem.Click += new System.EventHandler(this.cmdSelectAccount_Click);
            // 
            // FrmAdjustment_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 284);
            this.Name = "FrmAdjustment_Print";
            this.Text = "In";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
