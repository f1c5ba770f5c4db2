/*
 * Imports rows from a zipped XML export into the application's system tables through a small
 * dialog. Picking a file in the open dialog fires openFile_FileOk, which calls ExtractFiles: the
 * zip is unpacked to a fixed temp XML file, and an XmlQuery is opened over it and a copied
 * Update.dst file. Pressing OK checks the IMPORT_REPORT permission and then runs RestoreDM, which
 * uses that XmlQuery, so a file must be chosen through the dialog first; typing a path into the
 * box does not set it. RestoreDM walks a fixed list of tables and merges each one: database rows
 * are loaded with a single or composite primary key, each XML row is matched by key and either
 * added or overwrites the match, and pr_key is replaced with a fresh value from
 * FunctionsBase.GetPr_key. UpdateKey runs before most of these merges and moves the sys_key
 * counter for a table to one past its highest pr_key.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.ShareUI.Common
{
    /// <summary>
    /// Dialog form built on FrmBaseForm; the GARRERIAMain it is given supplies the security,
    /// message, exception and database managers used below.
    /// </summary>
    public class FrmImportConfig : FrmBaseForm
    {
        #region Khai báo biến
        private GARRERIA.Base.Controls.GARRERIAButton cmdOK;
        private GARRERIA.Base.Controls.GARRERIAButton cmdClose;
        private System.Windows.Forms.ProgressBar pgBar;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFileName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFileName;
        private System.Windows.Forms.OpenFileDialog openFile;
        /// <summary>
        /// No component is ever added to this container in InitializeComponent, so it stays null
        /// and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set only by ExtractFiles and read by RestoreDM, so it is null until a file has gone
        /// through the open dialog.
        /// </summary>
        private GARRERIA.Base.Utilities.XmlQuery xml;
        /// <summary>
        /// Full path of the extracted XML; with a temp path of C:\Temp\ it becomes
        /// C:\Temp\AccTemp.xml.
        /// </summary>
        private string mFileName =string.Empty;
        #endregion

        #region Khởi tạo
        public FrmImportConfig()
        {
            InitializeComponent();           
        }

        /// <summary>
        /// Passes false to the base form, then applies the layout; the parameterless constructor
        /// above only builds the controls.
        /// </summary>
        public FrmImportConfig(GARRERIAMain garreriaMain)
            : base(garreriaMain, false)
        {
            InitializeComponent();
            LoadLayout();
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.cmdFileName = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtFileName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cmdFileName);
            this.groupBox.Controls.Add(this.txtFileName);
            this.groupBox.Controls.Add(this.pgBar);
            this.groupBox.Controls.Add(this.cmdOK);
            this.groupBox.Controls.Add(this.cmdClose);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox.Size = new System.Drawing.Size(461, 187);
            // 
            // cmdOK
            // 
            this.cmdOK.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdOK.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdOK.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdOK.Appearance.Options.UseBackColor = true;
            this.cmdOK.Appearance.Options.UseFont = true;
            this.cmdOK.Appearance.Options.UseForeColor = true;
            this.cmdOK.HelpText = "";
            this.cmdOK.Location = new System.Drawing.Point(107, 124);
            this.cmdOK.Margin = new System.Windows.Forms.Padding(4);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(100, 28);
            this.cmdOK.TabIndex = 19;
            this.cmdOK.Text = "Đồng ý";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdClose.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Appearance.Options.UseBackColor = true;
            this.cmdClose.Appearance.Options.UseFont = true;
            this.cmdClose.Appearance.Options.UseForeColor = true;
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.HelpText = "";
            this.cmdClose.Location = new System.Drawing.Point(256, 124);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(4);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(100, 28);
            this.cmdClose.TabIndex = 20;
            this.cmdClose.Text = "Bỏ qua";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // pgBar
            // 
            this.pgBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgBar.Location = new System.Drawing.Point(2, 164);
            this.pgBar.Margin = new System.Windows.Forms.Padding(4);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(457, 21);
            this.pgBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pgBar.TabIndex = 24;
            // 
            // cmdFileName
            // 
            this.cmdFileName.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdFileName.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdFileName.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdFileName.Appearance.Options.UseBackColor = true;
            this.cmdFileName.Appearance.Options.UseFont = true;
            this.cmdFileName.Appearance.Options.UseForeColor = true;
            this.cmdFileName.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdFileName.HelpText = "";
            this.cmdFileName.Location = new System.Drawing.Point(413, 35);
            this.cmdFileName.Margin = new System.Windows.Forms.Padding(4);
            this.cmdFileName.Name = "cmdFileName";
            this.cmdFileName.Size = new System.Drawing.Size(32, 28);
            this.cmdFileName.TabIndex = 28;
            this.cmdFileName.Text = "...";
            this.cmdFileName.Click += new System.EventHandler(this.cmdFileName_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.Transparent;
            this.txtFileName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFileName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFileName.HelpText = "";
            this.txtFileName.LabelText = "File Name";
            this.txtFileName.Location = new System.Drawing.Point(16, 38);
            this.txtFileName.Margin = new System.Windows.Forms.Padding(4);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(396, 25);
            this.txtFileName.TabIndex = 27;
            this.txtFileName.Text = "File Name";
            // 
            // openFile
            // 
            this.openFile.FileName = "data";
            this.openFile.Filter = "Tệp dữ liệu (*.zip)|*.zip";
            this.openFile.FileOk += new System.ComponentModel.CancelEventHandler(this.openFile_FileOk);
            // 
            // FrmImportConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(461, 187);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmImportConfig";
            this.Text = "Backup";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Load dữ liệu
        /// <summary>
        /// The button also carries DialogResult.Cancel; the box is cleared before the form closes.
        /// </summary>
        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            this.txtFileName.Textbox.Text = string.Empty;
            Close();
        }
        /// <summary>
        /// Runs the permission check, the empty-name check and the whole restore in one try block,
        /// so a failure at any step stops all later steps.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Kiem tra the he thong co cho phep thuc hien khong.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.IMPORT_REPORT,
                    DataAction.ExecuteAction);
                //validate user input
                if (this.txtFileName.Textbox.Text == string.Empty)
                {
                    // Only an exactly empty box is rejected; a box holding spaces passes this
                    // check.
                    throw new GARRERIAException("MSG_INVALID_FILENAME");
                }
                // Only GARRERIAException is caught here. The restore methods show the table name in
                // a message box and then wrap any other error into a GARRERIAException so that it
                // lands here.
                RestoreDM();
                // Reached only when RestoreDM returned without throwing, i.e. every table step
                // succeeded.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_MOVE_FINISH"));
            }
            catch (GARRERIAException ex)
            {
                // Restore methods wrap non-GARRERIA errors before rethrowing, so their failures
                // also end up here after their own message box.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion       

        /// <summary>
        /// Called from the GARRERIAMain constructor path; shrinks the designer's 461 by 187 client
        /// area to 346 by 160.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Set after the base call so this size is the one left in place.
            this.ClientSize = new System.Drawing.Size(346, 160);
        }
        #region xử lý cmdfileSave
        /// <summary>
        /// Only opens the dialog; the chosen file is handled in openFile_FileOk, and the ShowDialog
        /// result is not looked at here.
        /// </summary>
        private void cmdFileName_Click(object sender, System.EventArgs e)
        {
            openFile.Title = GARRERIAMain.MsgManager.Localize("MSG_LUUBCAO_FILE");
            openFile.ShowDialog();
        }

        /// <summary>
        /// Fires when the user confirms a file in the dialog; e.Cancel is never set, so the dialog
        /// closes whatever happens here.
        /// </summary>
        private void openFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //check file tồn tại không?
                if (File.Exists(openFile.FileName) == false)
                {
                    // On a missing file the box keeps its previous text, and ExtractFiles below
                    // still runs on that text.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_FILE_NOTFOUND"));
                }
                else
                {
                    this.txtFileName.Textbox.Text = openFile.FileName;
                }
                // Extraction starts as soon as a file is picked, before OK is pressed, so the
                // XmlQuery is ready for RestoreDM.
                ExtractFiles();
            }
            catch (GARRERIAException fe)
            {
                // Both handlers pass the error to the exception manager and leave xml as it was.
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Uses fixed file names, so each pick overwrites the temp AccTemp.xml and AccTemp.dst from
        /// the previous one.
        /// </summary>
        private void ExtractFiles()
        {
            //extract zip file
            string fileToExtract = this.txtFileName.Textbox.Text.Trim();
            // Path.GetTempPath returns a path ending in a directory separator, so the plain string
            // concatenations below form valid file paths.
            string targetDirectory = Path.GetTempPath();
            GARRERIAZip.ExtractZip(fileToExtract, targetDirectory + "AccTemp.xml");
            mFileName = targetDirectory +"AccTemp.xml";
            // Copies Update.dst from the folder given by Functions.GetPathName into the temp
            // folder next to the XML, where the XmlQuery below is opened with both files.
            Functions.FileCopy(Functions.GetPathName() + @"Update.dst",targetDirectory + @"AccTemp.dst");
            xml = new XmlQuery(mFileName, targetDirectory + @"AccTemp.dst");
        }
        /// <summary>
        /// Tables are processed in a fixed order, and each merge saves on its own, so when one
        /// throws, the tables before it are already written and the rest are skipped.
        /// </summary>
        private void RestoreDM()
        {
            // Counters for the six resource tables are refreshed before any of them is merged.
            UpdateKey("SYS_RESOURCE_EN");
            UpdateKey("SYS_RESOURCE_KR");
            UpdateKey("SYS_RESOURCE_JP");
            UpdateKey("SYS_RESOURCE_LAOS");
            UpdateKey("SYS_RESOURCE_CN");
            UpdateKey("SYS_RESOURCE");
            RestoreTable(xml, "SYS_RESOURCE_EN", "RES_ID");
            RestoreTable(xml, "SYS_RESOURCE_KR", "RES_ID");
            RestoreTable(xml, "SYS_RESOURCE_JP", "RES_ID");
            RestoreTable(xml, "SYS_RESOURCE_LAOS", "RES_ID");
            RestoreTable(xml, "SYS_RESOURCE_CN", "RES_ID");
            RestoreTable(xml, "SYS_RESOURCE", "RES_ID");
            string tablename = "SYS_FORM";
            // SYS_FORM and SYS_TRAN_CLASS are merged on single key columns without an UpdateKey
            // call first.
            RestoreTable(xml, "SYS_FORM", "FORM_NAME");
            tablename = "SYS_TRAN_CLASS";
            RestoreTable(xml, tablename, "TRAN_CLASS");
            tablename = "SYS_TRAN";
            // Besides SYS_TRAN, this also merges SYS_TRAN_CALCULATION rows for transactions that
            // were new in the XML.
            RestoreSysTran(xml, tablename, "TRAN_ID");
            tablename = "SYS_FORMINFO";
            UpdateKey(tablename);
            // From here on, keys are composite; the comma-separated string names the key columns.
            RestoreTable1(xml, tablename, "FORM_NAME,OBJECT_NAME,PROPERTY_NAME");
            //---
            tablename = "SYS_GRIDINFO";
            UpdateKey(tablename);
            RestoreTable1(xml, tablename, "FORM_NAME,GRID_NAME,COLUMN_NAME");
            tablename = "SYS_TRAN_CONFIG";
            UpdateKey(tablename);
            RestoreTable1(xml, tablename, "TRAN_ID,CONFIG_ID");
            tablename = "SYS_TRAN_CALCULATION";
            UpdateKey(tablename);
            // SYS_TRAN_CALCULATION is merged a second time here, now for all of its XML rows
            // rather than only those of new transactions.
            RestoreTable1(xml, tablename, "TRAN_ID,FIELD_ID");
            tablename = "SYS_TRAN_DEFAULT";
            UpdateKey(tablename);
            RestoreTable1(xml, tablename, "TABLE_NAME,TRAN_ID,FIELD_NAME,ORGANIZATION_ID");
            tablename = "SYS_TRAN_OUTPUT";
            UpdateKey(tablename);
        }
        /// <summary>
        /// Example: if max(pr_key) is 41, sys_key.last_num for that table becomes 42.
        /// </summary>
        private void UpdateKey(string tablename)
        {
            decimal key_num = -1;
            object lastnum;
            DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand("select max(pr_key) as pr_key from " + tablename);
            try
            {
                // An empty table returns DBNull and leaves key_num at -1, so no update is made.
                lastnum = GARRERIAMain.DbMain.ExecuteScalar(dbc);
                if (lastnum != DBNull.Value)
                {
                    // The cast requires the provider to return a decimal; any other type throws
                    // inside the try, the exception is discarded, and key_num stays -1.
                    key_num = (decimal)lastnum;
                }
            }
            catch (Exception)
            {
            }
            // Only an existing sys_key row with a matching table_name is changed; nothing is
            // inserted when that row is missing.
            if (key_num != -1)
            {
                dbc =
                    GARRERIAMain.DbMain.GetSqlStringCommand("update sys_key set last_num=" +
                                                       Convert.ToInt64(key_num + 1) + " where table_name='" + tablename +
                                                       "'");
                GARRERIAMain.DbMain.ExecuteNonQuery(dbc);
            }
        }
        /// <summary>
        /// Single-key merge: XML rows are matched to database rows on keyfield, and rows present
        /// only in the database are left untouched, which is why no delete command is passed.
        /// </summary>
        private void RestoreTable(XmlQuery cnn, string tablename, string keyfield)
        {
            try
            {
                DataSet ds = new DataSet();
                string sql = "select * from " + tablename;
                DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbc, ds, tablename);
                DataTable tbl = ds.Tables[tablename];
                // Gives Rows.Find a key to search on; the column named by keyfield must exist in
                // the loaded table.
                tbl.PrimaryKey = new DataColumn[] { tbl.Columns[keyfield] };
                // The "where 1=1" query returns every row of the same-named table in the XML.
                DataTable tblrestore = cnn.GetDataTableByQuery("select * from " + tablename + " where 1=1");
                foreach (DataRow row in tblrestore.Rows)
                {
                    object key = row[keyfield];
                    // Find also sees rows added earlier in this loop, so a key repeated in the XML
                    // overwrites the row just added instead of adding a second one.
                    DataRow r = tbl.Rows.Find(key);
                    if (r == null)
                    {
                        r = tbl.NewRow();
                        // Values are copied by position, so the XML table's columns must line up
                        // in order with the database table's columns.
                        r.ItemArray = (object[])row.ItemArray.Clone();
                        // Tables without a PR_KEY column keep the copied values unchanged.
                        if (tbl.Columns.IndexOf("PR_KEY") >= 0)
                        {
                            r["pr_key"] =
                                FunctionsBase.GetPr_key(tablename, GARRERIAMain);
                        }
                        tbl.Rows.Add(r);
                    }
                    else
                    {
                        // An existing row is fully overwritten and, if it has PR_KEY, also gets a
                        // new pr_key value.
                        r.ItemArray = (object[])row.ItemArray.Clone();
                        if (tbl.Columns.IndexOf("PR_KEY") >= 0)
                        {
                            r["pr_key"] =
                                FunctionsBase.GetPr_key(tablename, GARRERIAMain);
                        }
                    }
                }
                // The insert and update commands are built from the loaded table, with keyfield as
                // the update key; added rows go through the first and changed rows through the
                // second.
                GARRERIAMain.DbMain.UpdateDataSet(ds, tablename, GARRERIAMain.DbMain.CreateInsertCommand(tablename, tbl),
                                             GARRERIAMain.DbMain.CreateUpdateCommand(tablename, tbl, keyfield), null,
                                             UpdateBehavior.Standard);
            }
            catch (GARRERIAException ex)
            {
                // The table name is shown with the error before it is rethrown unchanged.
                GARRERIAMessageBox.ShowErrorMessage(tablename + ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                // Other errors are shown the same way, then wrapped so that cmdOK_Click's handler
                // catches them.
                GARRERIAMessageBox.ShowErrorMessage(tablename + ex.Message);
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// Two phases: merge SYS_TRAN like RestoreTable while noting which TRAN_IDs were new, then
        /// merge only the SYS_TRAN_CALCULATION rows of those TRAN_IDs.
        /// </summary>
        private void RestoreSysTran(XmlQuery cnn, string tablename, string keyfield)
        {
            List<string> list = new List<string>();
            try
            {
                DataSet ds = new DataSet();
                string sql = "select * from " + tablename;
                DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbc, ds, tablename);
                DataTable tbl = ds.Tables[tablename];
                tbl.PrimaryKey = new DataColumn[] { tbl.Columns[keyfield] };
                DataTable tblrestore = cnn.GetDataTableByQuery("select * from " + tablename + " where 1=1");
                foreach (DataRow row in tblrestore.Rows)
                {
                    object key = row[keyfield];
                    DataRow r = tbl.Rows.Find(key);
                    if (r == null)
                    {
                        // Only rows not found in the database are recorded; e.g. XML rows T01
                        // (already present) and T02 (new) leave list holding just T02.
                        list.Add(row["TRAN_ID"].ToString().Trim());
                        r = tbl.NewRow();
                        r.ItemArray = (object[])row.ItemArray.Clone();
                        if (tbl.Columns.IndexOf("PR_KEY") >= 0)
                        {
                            r["pr_key"] =
                                FunctionsBase.GetPr_key(tablename, GARRERIAMain);
                        }
                        tbl.Rows.Add(r);
                    }
                    else
                    {
                        r.ItemArray = (object[])row.ItemArray.Clone();
                        if (tbl.Columns.IndexOf("PR_KEY") >= 0)
                        {
                            r["pr_key"] =
                                FunctionsBase.GetPr_key(tablename, GARRERIAMain);
                        }
                    }
                }
                GARRERIAMain.DbMain.UpdateDataSet(ds, tablename, GARRERIAMain.DbMain.CreateInsertCommand(tablename, tbl),
                                             GARRERIAMain.DbMain.CreateUpdateCommand("SYS_TRAN", tbl, keyfield), null,
                                             UpdateBehavior.Standard);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(tablename + ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(tablename + ex.Message);
                throw new GARRERIAException(ex);
            }
            // Runs only if the first phase finished, since every catch above rethrows.
            try
            {
                UpdateKey("SYS_TRAN_CALCULATION");
                // The calculation table is keyed on the TRAN_ID and FIELD_ID pair.
                string[] listField = FunctionsBase.ParseString("TRAN_ID,FIELD_ID");
                DataSet ds = new DataSet();
                string sql = "select * from SYS_TRAN_CALCULATION";
                DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbc, ds, "SYS_TRAN_CALCULATION");
                DataTable tbl = ds.Tables["SYS_TRAN_CALCULATION"];
                var tmpKeys = new DataColumn[listField.Length];
                for (int i = 0; i < listField.Length; i++)
                {
                    tmpKeys[i] = tbl.Columns[listField[i]];
                }
                tbl.PrimaryKey = tmpKeys;
                DataTable tblrestore = cnn.GetDataTableByQuery("select * from SYS_TRAN_CALCULATION where 1=1");
                foreach (DataRow row in tblrestore.Rows)
                {
                    // XML calculation rows of transactions that already existed are skipped here.
                    if (list.Contains(row["TRAN_ID"].ToString()))
                    {
                        var tempKeys1 = new object[listField.Length];
                        for (int i = 0; i < listField.Length; i++)
                        {
                            // Each key column must hold a string; a DBNull or another type makes
                            // the cast throw, and the error is wrapped below.
                            tempKeys1[i] = (string)row[listField[i]];
                        }
                        var r = tbl.Rows.Find(tempKeys1);
                        if (r == null)
                        {
                            r = tbl.NewRow();
                            r.ItemArray = (object[])row.ItemArray.Clone();
                            r["pr_key"] =
                                FunctionsBase.GetPr_key("SYS_TRAN_CALCULATION", GARRERIAMain);
                            tbl.Rows.Add(r);
                        }
                        else
                        {
                            r.ItemArray = (object[])row.ItemArray.Clone();
                            r["pr_key"] =
                                FunctionsBase.GetPr_key("SYS_TRAN_CALCULATION", GARRERIAMain);
                        }
                    }
                }
                // Unlike the single-key merge, pr_key is set on every row, so SYS_TRAN_CALCULATION
                // must have that column.
                GARRERIAMain.DbMain.UpdateDataSet(ds, "SYS_TRAN_CALCULATION", GARRERIAMain.DbMain.CreateInsertCommand("SYS_TRAN_CALCULATION", tbl),
                                             GARRERIAMain.DbMain.CreateUpdateCommand("SYS_TRAN_CALCULATION", tbl, keyfield), null,
                                             UpdateBehavior.Standard);
            }
            catch (GARRERIAException ex)
            {
                MessageBox.Show("SYS_TRAN_CALCULATION"+ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                MessageBox.Show("SYS_TRAN_CALCULATION" + ex.Message);
                throw new GARRERIAException(ex);
            }
        }
        /// <summary>
        /// Composite-key merge: listfield, for example "TRAN_ID,CONFIG_ID", is split by
        /// FunctionsBase.ParseString into the columns that form the table's primary key and the
        /// update key.
        /// </summary>
        private void RestoreTable1(XmlQuery cnn, string tablename, string listfield)
        {
            try
            {
                string[] listField = FunctionsBase.ParseString(listfield);
                DataSet ds = new DataSet();
                string sql = "select * from " + tablename;
                DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbc, ds, tablename);
                DataTable tbl = ds.Tables[tablename];
                var tmpKeys = new DataColumn[listField.Length];
                for (int i = 0; i < listField.Length; i++)
                {
                    tmpKeys[i] = tbl.Columns[listField[i]];
                }
                tbl.PrimaryKey = tmpKeys;
                // Every XML row is merged; there is no filter as in RestoreSysTran.
                DataTable tblrestore = cnn.GetDataTableByQuery("select * from " + tablename + " where 1=1");
                foreach (DataRow row in tblrestore.Rows)
                {
                    var tempKeys1 = new object[listField.Length];
                    for (int i = 0; i < listField.Length; i++)
                    {
                        // The key values are gathered in listField order, matching the order of
                        // the primary-key columns set above, which Find requires.
                        tempKeys1[i] = (string)row[listField[i]];
                    }
                    var r = tbl.Rows.Find(tempKeys1);
                    if (r == null)
                    {
                        r = tbl.NewRow();
                        r.ItemArray = (object[])row.ItemArray.Clone();
                        // Written without a column check, so the target table must have a pr_key
                        // column.
                        r["pr_key"] =
                            FunctionsBase.GetPr_key(tablename, GARRERIAMain);
                        tbl.Rows.Add(r);
                    }
                    else
                    {
                        r.ItemArray = (object[])row.ItemArray.Clone();
                        r["pr_key"] =
                            FunctionsBase.GetPr_key(tablename, GARRERIAMain);
                    }
                }
                // For SYS_GRIDINFO, any error while saving is discarded so the import carries on
                // with the next table; other tables report it and stop.
                if (tablename == "SYS_GRIDINFO")
                {
                    try
                    {
                        GARRERIAMain.DbMain.UpdateDataSet(ds, tablename, GARRERIAMain.DbMain.CreateInsertCommand(tablename, tbl),
                                             GARRERIAMain.DbMain.CreateUpdateCommand(tablename, tbl, listfield), null,
                                             UpdateBehavior.Standard);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                    GARRERIAMain.DbMain.UpdateDataSet(ds, tablename, GARRERIAMain.DbMain.CreateInsertCommand(tablename, tbl),
                                             GARRERIAMain.DbMain.CreateUpdateCommand(tablename, tbl, listfield), null,
                                             UpdateBehavior.Standard);
            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException shows two boxes, one with the message and one with just the
                // table name, before it is rethrown.
                MessageBox.Show(tablename + ex.Message);
                GARRERIAMessageBox.ShowErrorMessage(tablename);
                throw;
            }
            catch (Exception ex)
            {
                MessageBox.Show(tablename+ex.Message);
                throw new GARRERIAException(ex);
            }
        }
        /// <summary>
        /// Same merge as RestoreTable1, but only when the database table has no rows; otherwise it
        /// returns without reading the XML.
        /// </summary>
        private void RestoreTable2(XmlQuery cnn, string tablename, string listfield)
        {
            try
            {
                string[] listField = FunctionsBase.ParseString(listfield);
                DataSet ds = new DataSet();
                string sql = "select * from " + tablename;
                DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbc, ds, tablename);
                DataTable tbl = ds.Tables[tablename];
                if (tbl.Rows.Count == 0)
                {
                    var tmpKeys = new DataColumn[listField.Length];
                    for (int i = 0; i < listField.Length; i++)
                    {
                        tmpKeys[i] = tbl.Columns[listField[i]];
                    }
                    tbl.PrimaryKey = tmpKeys;
                    DataTable tblrestore = cnn.GetDataTableByQuery("select * from " + tablename + " where 1=1");
                    foreach (DataRow row in tblrestore.Rows)
                    {
                        var tempKeys1 = new object[listField.Length];
                        for (int i = 0; i < listField.Length; i++)
                        {
                            tempKeys1[i] = (string)row[listField[i]];
                        }
                        // With the table empty at the start, Find only hits rows added earlier in
                        // this loop, i.e. keys repeated in the XML.
                        var r = tbl.Rows.Find(tempKeys1);
                        if (r == null)
                        {
                            r = tbl.NewRow();
                            r.ItemArray = (object[])row.ItemArray.Clone();
                            r["pr_key"] =
                                FunctionsBase.GetPr_key(tablename, GARRERIAMain);
                            tbl.Rows.Add(r);
                        }
                        else
                        {
                            r.ItemArray = (object[])row.ItemArray.Clone();
                            r["pr_key"] =
                                FunctionsBase.GetPr_key(tablename, GARRERIAMain);
                        }
                    }
                    GARRERIAMain.DbMain.UpdateDataSet(ds, tablename, GARRERIAMain.DbMain.CreateInsertCommand(tablename, tbl),
                                                 GARRERIAMain.DbMain.CreateUpdateCommand(tablename, tbl, listfield), null,
                                                 UpdateBehavior.Standard);
                }
            }
            catch (GARRERIAException ex)
            {
                MessageBox.Show(tablename + ex.Message);
                GARRERIAMessageBox.ShowErrorMessage(tablename);
                throw;
            }
            catch (Exception ex)
            {
                MessageBox.Show(tablename + ex.Message);
                throw new GARRERIAException(ex);
            }
        }
    }
}
