/*
 * Exports the configuration rows for chosen forms and transaction types into a zip archive. The
 * user fills a comma-separated list of form names and one of transaction IDs through the lookup
 * buttons, then picks a target file in the save dialog. OK checks the export permission and
 * requires a file name. MoveData then reads the matching rows from the form, grid, transaction and
 * resource tables into one DataSet, writes it as XML to the temp folder and adds that XML to the
 * chosen zip. Form names select rows in the form, grid and resource tables; transaction IDs select
 * rows in the transaction tables.
 */
namespace GARRERIA.ShareUI.Common
{
    using DevExpress.XtraEditors;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Windows.Forms;

    public class FrmTransferConfig : FrmBaseForm
    {
        private GARRERIAButton cmdOK;
        private GARRERIAButton cmdClose;
        private GARRERIATextCom txtFormNames;
        private GARRERIAButton cmdFormNames;
        private ProgressBar pgBar;
        private GARRERIAButton cmdTranIDs;
        private GARRERIATextCom txtTranIDs;
        private GARRERIAButton cmdFileName;
        private GARRERIATextCom txtFileName;
        private SaveFileDialog saveFile;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Builds the controls only; it passes no main object to the base class and loads no
        /// layout.
        /// </summary>
        public FrmTransferConfig()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs before LoadLayout, so the layout step works on controls that
        /// already exist.
        /// </summary>
        public FrmTransferConfig(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
            :base(garreriaMain, false)
        {
            this.InitializeComponent();
            this.LoadLayout();
        }

        /// <summary>
        /// Disposes the designer container when disposing managed resources, then lets the base
        /// form release its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the three text-with-button rows are stacked above the OK and Close
        /// buttons, and the progress bar is docked to the bottom. The first "..." button is wired
        /// to cmdFileName_Click, which fills the form-names box. The third is wired to
        /// cmdFileName_Click_1, which opens the save dialog. Close also carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtFormNames = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdFormNames = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.cmdTranIDs = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtTranIDs = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdFileName = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtFileName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.saveFile = new System.Windows.Forms.SaveFileDialog();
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
            this.groupBox.Controls.Add(this.cmdTranIDs);
            this.groupBox.Controls.Add(this.txtTranIDs);
            this.groupBox.Controls.Add(this.pgBar);
            this.groupBox.Controls.Add(this.cmdFormNames);
            this.groupBox.Controls.Add(this.txtFormNames);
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
            this.cmdOK.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 231, 237, 227);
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
            this.cmdClose.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 231, 237, 227);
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
            // txtFormNames
            // 
            this.txtFormNames.BackColor = System.Drawing.Color.Transparent;
            this.txtFormNames.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFormNames.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFormNames.HelpText = "";
            this.txtFormNames.LabelText = "Màn hình:";
            this.txtFormNames.Location = new System.Drawing.Point(16, 13);
            this.txtFormNames.Margin = new System.Windows.Forms.Padding(4);
            this.txtFormNames.Name = "txtFormNames";
            this.txtFormNames.Size = new System.Drawing.Size(396, 25);
            this.txtFormNames.TabIndex = 21;
            this.txtFormNames.Text = "Màn hình:";
            // 
            // cmdFormNames
            // 
            this.cmdFormNames.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 231, 237, 227);
            this.cmdFormNames.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdFormNames.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdFormNames.Appearance.Options.UseBackColor = true;
            this.cmdFormNames.Appearance.Options.UseFont = true;
            this.cmdFormNames.Appearance.Options.UseForeColor = true;
            this.cmdFormNames.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdFormNames.HelpText = "";
            this.cmdFormNames.Location = new System.Drawing.Point(413, 10);
            this.cmdFormNames.Margin = new System.Windows.Forms.Padding(4);
            this.cmdFormNames.Name = "cmdFormNames";
            this.cmdFormNames.Size = new System.Drawing.Size(32, 28);
            this.cmdFormNames.TabIndex = 23;
            this.cmdFormNames.Text = "...";
            this.cmdFormNames.Click += new System.EventHandler(this.cmdFileName_Click);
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
            // cmdTranIDs
            // 
            this.cmdTranIDs.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 231, 237, 227);
            this.cmdTranIDs.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdTranIDs.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdTranIDs.Appearance.Options.UseBackColor = true;
            this.cmdTranIDs.Appearance.Options.UseFont = true;
            this.cmdTranIDs.Appearance.Options.UseForeColor = true;
            this.cmdTranIDs.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdTranIDs.HelpText = "";
            this.cmdTranIDs.Location = new System.Drawing.Point(413, 45);
            this.cmdTranIDs.Margin = new System.Windows.Forms.Padding(4);
            this.cmdTranIDs.Name = "cmdTranIDs";
            this.cmdTranIDs.Size = new System.Drawing.Size(32, 28);
            this.cmdTranIDs.TabIndex = 26;
            this.cmdTranIDs.Text = "...";
            this.cmdTranIDs.Click += new System.EventHandler(this.cmdTranIDs_Click);
            // 
            // txtTranIDs
            // 
            this.txtTranIDs.BackColor = System.Drawing.Color.Transparent;
            this.txtTranIDs.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTranIDs.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTranIDs.HelpText = "";
            this.txtTranIDs.LabelText = "Loại chứng từ:";
            this.txtTranIDs.Location = new System.Drawing.Point(16, 48);
            this.txtTranIDs.Margin = new System.Windows.Forms.Padding(4);
            this.txtTranIDs.Name = "txtTranIDs";
            this.txtTranIDs.Size = new System.Drawing.Size(396, 25);
            this.txtTranIDs.TabIndex = 25;
            this.txtTranIDs.Text = "Loại chứng từ:";
            // 
            // cmdFileName
            // 
            this.cmdFileName.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 231, 237, 227);
            this.cmdFileName.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdFileName.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdFileName.Appearance.Options.UseBackColor = true;
            this.cmdFileName.Appearance.Options.UseFont = true;
            this.cmdFileName.Appearance.Options.UseForeColor = true;
            this.cmdFileName.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdFileName.HelpText = "";
            this.cmdFileName.Location = new System.Drawing.Point(413, 81);
            this.cmdFileName.Margin = new System.Windows.Forms.Padding(4);
            this.cmdFileName.Name = "cmdFileName";
            this.cmdFileName.Size = new System.Drawing.Size(32, 28);
            this.cmdFileName.TabIndex = 28;
            this.cmdFileName.Text = "...";
            this.cmdFileName.Click += new System.EventHandler(this.cmdFileName_Click_1);
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.Transparent;
            this.txtFileName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFileName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFileName.HelpText = "";
            this.txtFileName.LabelText = "File Name";
            this.txtFileName.Location = new System.Drawing.Point(16, 84);
            this.txtFileName.Margin = new System.Windows.Forms.Padding(4);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(396, 25);
            this.txtFileName.TabIndex = 27;
            this.txtFileName.Text = "File Name";
            // 
            // saveFile
            // 
            this.saveFile.FileName = "data";
            this.saveFile.Filter = "Tệp dữ liệu (*.zip)|*.zip";
            this.saveFile.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFile_FileOk);
            // 
            // FrmTransferConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(461, 187);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmTransferConfig";
            this.Text = "Backup";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Empties all three inputs before closing, so if the same instance is shown again it
        /// starts blank.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.txtFormNames.Textbox.Text = String.Empty;
            this.txtTranIDs.Textbox.Text = String.Empty;
            this.txtFileName.Textbox.Text = String.Empty;
            this.Close();
        }

        /// <summary>
        /// Runs the export. The permission check comes first, so a refused user never reaches the
        /// database. Only GARRERIAException is caught and handed to the exception manager; any
        /// other exception type raised by MoveData leaves this handler.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.EXPORT_REPORT, DataAction.ExecuteAction);
                // This is an exact comparison with the empty string, so a name made only of spaces
                // passes here; MoveData trims it before zipping.
                if (this.txtFileName.Textbox.Text == string.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_FILENAME");
                }
                // The finish message is reached only when MoveData returns without throwing.
                this.MoveData();
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_MOVE_FINISH"));
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Despite its name, this fills the form-names box from the SYS_FORM lookup; it is the
        /// handler for the first "..." button.
        /// </summary>
        private void cmdFileName_Click(object sender, EventArgs e)
        {
            try
            {
                GetItems.GetList(base.GARRERIAMain, "SYS_FORM", txtFormNames.Textbox);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After the base layout runs, the client area is set to 346×160, replacing the designer's
        /// 461×187.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.ClientSize = new System.Drawing.Size(346, 160);
        }

        /// <summary>
        /// Fills the transaction box from the SYS_TRAN lookup. Its EditValue is later split on
        /// commas by MoveData.
        /// </summary>
        private void cmdTranIDs_Click(object sender, EventArgs e)
        {
            try
            {
                GetItems.GetList(base.GARRERIAMain, "SYS_TRAN", txtTranIDs.Textbox);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets a localized title and shows the dialog. The result is not read here: the text box
        /// changes only in saveFile_FileOk, which fires when the user confirms a file.
        /// </summary>
        private void cmdFileName_Click_1(object sender, EventArgs e)
        {
            saveFile.Title = GARRERIAMain.MsgManager.Localize("MSG_REPORTEXPORT_FILE");
            saveFile.ShowDialog();
        }

        /// <summary>
        /// Runs at confirmation, not at export time. An existing file at the chosen path is deleted
        /// at once, and only then is the path copied into the text box. If the delete throws, the
        /// exception manager reports it and the box keeps its earlier value.
        /// </summary>
        private void saveFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(saveFile.FileName))
                {
                    System.IO.File.Delete(saveFile.FileName) ;
                }

                txtFileName.Textbox.Text = saveFile.FileName;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        private DataTable LoadRowsIn(string tableName, string columnName, string values)
        {
            string[] items = values.Split(',');
            string[] names = new string[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                names[i] = "@p" + i;
            }
            // The table and column names go into the text as written; only the values are
            // parameterised.
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand("select * from " + tableName + " WHERE " + columnName + " IN (" + string.Join(",", names) + ")");
            for (int i = 0; i < items.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = names[i];
                parameter.DbType = DbType.String;
                parameter.Value = items[i];
                command.Parameters.Add(parameter);
            }
            // The returned table carries tableName as its name. MoveData depends on this, because
            // DataSet.Tables.Add rejects a second table with the same name.
            return GARRERIAMain.DbMain.LoadDataTable(command, tableName);
        }

        /// <summary>
        /// Collects everything into one DataSet, one table per configuration table, in the order
        /// added, which is the order in the XML. It reads both inputs' EditValue and calls ToString
        /// on it, so both must be non-null before OK is pressed.
        /// </summary>
        private void MoveData()
        {
            DataSet decisionSupportDataSet = new DataSet();
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            list.Add("SYSTABLE");
            list.Add("SYS_SYSTEMVAR");
            list.Add("SYS_TABLE");
            list.Add("SYS_TRAN_DEFAULT");
            list.Add("SYS_TRAN_CONFIG");
            list.Add("SYS_TRAN_CLASS");
            list.Add("SYS_TRAN_CALCULATION");
            list.Add("SYS_TRAN");
            list.Add("SYS_RESOURCE");
            list.Add("SYS_RESOURCE_EN");
            list.Add("SYS_RESOURCE_JP");
            list.Add("SYS_RESOURCE_KR");
            list.Add("SYS_RESOURCE_LAOS");
            list.Add("SYS_RESOURCE_CN");
            list.Add("SYS_GRIDINFO");
            list.Add("SYS_FORMINFO");
            list.Add("SYS_FORM");
            list.Add("SYS_FIELD");
            list.Add("SYS_REPORT_GROUP");
            list.Add("SYS_MENU");
            list.Add("SYS_MENU_MAPPING");

            // SYS_FORM
            DataTable dt = LoadRowsIn("SYS_FORM", "FORM_NAME", txtFormNames.Textbox.EditValue.ToString());
            // Each table is added right after loading; dt is then reused for the next table.
            decisionSupportDataSet.Tables.Add(dt);

            // SYS_FORMINFO
            dt = LoadRowsIn("SYS_FORMINFO", "FORM_NAME", txtFormNames.Textbox.EditValue.ToString());
            decisionSupportDataSet.Tables.Add(dt);

            // SYS_GRIDINFO
            dt = LoadRowsIn("SYS_GRIDINFO", "FORM_NAME", txtFormNames.Textbox.EditValue.ToString());
            decisionSupportDataSet.Tables.Add(dt);


            // SYS_TRAN
            dt = LoadRowsIn("SYS_TRAN", "TRAN_ID", txtTranIDs.Textbox.EditValue.ToString());
            // The transaction tables from here on are filtered by TRAN_ID, using the transaction
            // box.
            decisionSupportDataSet.Tables.Add(dt);

            // SYS_TRAN_CLASS
            string sql = "select * from SYS_TRAN_CLASS" ;
            // SYS_TRAN_CLASS is copied whole, with no filter, whatever the user picked.
            dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "SYS_TRAN_CLASS");
            decisionSupportDataSet.Tables.Add(dt);

            // SYS_TRAN_CONFIG
            dt = LoadRowsIn("SYS_TRAN_CONFIG", "TRAN_ID", txtTranIDs.Textbox.EditValue.ToString());
            decisionSupportDataSet.Tables.Add(dt);

            // SYS_TRAN_DEFAULT
            dt = LoadRowsIn("SYS_TRAN_DEFAULT", "TRAN_ID", txtTranIDs.Textbox.EditValue.ToString());
            decisionSupportDataSet.Tables.Add(dt);

            // SYS_TRAN_CALCULATION
            dt = LoadRowsIn("SYS_TRAN_CALCULATION", "TRAN_ID", txtTranIDs.Textbox.EditValue.ToString());
            decisionSupportDataSet.Tables.Add(dt);
            
            // SYS_TRAN_OUTPUT
            dt = LoadRowsIn("SYS_TRAN_OUTPUT", "TRAN_ID", txtTranIDs.Textbox.EditValue.ToString());
            // SYS_TRAN_OUTPUT is filtered the same way and added as its own table.
            decisionSupportDataSet.Tables.Add(dt);

            // SYS_RESOURCE
            string tableName = "SYS_RESOURCE";
            // WHERE 1=0 returns no rows but gives an empty table with the real column schema,
            // ready to receive the rows copied from the per-form queries.
            sql = "select * from " + tableName + " WHERE 1=0";
            dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
            decisionSupportDataSet.Tables.Add(dt);

            // The form names are split once and reused for all six resource tables.
            string[] arr = txtFormNames.Textbox.EditValue.ToString().Split(',');
            for (int i = 0; i < arr.Length; i++)
            {
                // Doubling each single quote keeps a name inside the SQL string literal below; O'X
                // becomes O''X.
                arr[i] = arr[i].Replace("'", "''");
            }
            for (int i = 0; i < arr.Length; i++)
            {
                // In a LIKE pattern, [_] matches a literal underscore rather than any one
                // character. For form INV, 'FRM[_]INV[_]%' matches FRM_INV_TITLE but not
                // FRM_INVOICE_X or FRMXINVX.
                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'FRM[_]" + arr[i] + "[_]%'";
                DataTable temp = GARRERIAMain.DbMain.LoadDataTable( GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp.Rows)
                {
                    DataRow row = dt.NewRow();
                    // A DataRow belongs to one table, so each fetched row is rebuilt in dt from a
                    // copy of its values. Repeating a form name in the input adds its rows twice.
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }

                // The same copy is made for grid resources, whose keys start with GRID_ followed
                // by the form name.
                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'GRID[_]" + arr[i] + "[_]%'";
                DataTable temp_grid = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp_grid.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }
            }

            // Marks the appended rows Unchanged, as if they had been loaded directly.
            dt.AcceptChanges();

            // SYS_RESOURCE_EN
            tableName = "SYS_RESOURCE_EN";
            // Same empty-schema-then-append pattern for the English resources, reusing the already
            // escaped names.
            sql = "select * from " + tableName + " WHERE 1=0";
            dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
            decisionSupportDataSet.Tables.Add(dt);

            for (int i = 0; i < arr.Length; i++)
            {
                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'FRM[_]" + arr[i] + "[_]%'";
                DataTable temp = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }

                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'GRID[_]" + arr[i] + "[_]%'";
                DataTable temp_grid = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp_grid.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }
            }

            dt.AcceptChanges();

            // SYS_RESOURCE_KR
            tableName = "SYS_RESOURCE_KR";
            // Korean resources, same FRM_ and GRID_ prefix queries per form.
            sql = "select * from " + tableName + " WHERE 1=0";
            dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
            decisionSupportDataSet.Tables.Add(dt);

            for (int i = 0; i < arr.Length; i++)
            {
                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'FRM[_]" + arr[i] + "[_]%'";
                DataTable temp = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }

                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'GRID[_]" + arr[i] + "[_]%'";
                DataTable temp_grid = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp_grid.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }
            }

            dt.AcceptChanges();

            // SYS_RESOURCE_JP
            tableName = "SYS_RESOURCE_JP";
            // Japanese resources, same pattern.
            sql = "select * from " + tableName + " WHERE 1=0";
            dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
            decisionSupportDataSet.Tables.Add(dt);

            for (int i = 0; i < arr.Length; i++)
            {
                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'FRM[_]" + arr[i] + "[_]%'";
                DataTable temp = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }

                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'GRID[_]" + arr[i] + "[_]%'";
                DataTable temp_grid = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp_grid.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }
            }
            dt.AcceptChanges();

            // SYS_RESOURCE_LAOS
            tableName = "SYS_RESOURCE_LAOS";
            sql = "select * from " + tableName + " WHERE 1=0";
            // Lao resources, same pattern.
            dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
            decisionSupportDataSet.Tables.Add(dt);

            for (int i = 0; i < arr.Length; i++)
            {
                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'FRM[_]" + arr[i] + "[_]%'";
                DataTable temp = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }

                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'GRID[_]" + arr[i] + "[_]%'";
                DataTable temp_grid = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp_grid.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }
            }

            dt.AcceptChanges();

            // SYS_RESOURCE_CN
            tableName = "SYS_RESOURCE_CN";
            sql = "select * from " + tableName + " WHERE 1=0";
            // Chinese resources, the last table added to the DataSet.
            dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
            decisionSupportDataSet.Tables.Add(dt);

            for (int i = 0; i < arr.Length; i++)
            {
                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'FRM[_]" + arr[i] + "[_]%'";
                DataTable temp = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }

                sql = "select * from " + tableName + " WHERE RES_ID LIKE 'GRID[_]" + arr[i] + "[_]%'";
                DataTable temp_grid = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), tableName);
                foreach (DataRow r in temp_grid.Rows)
                {
                    DataRow row = dt.NewRow();
                    row.ItemArray = (object[])r.ItemArray.Clone();
                    dt.Rows.Add(row);
                }
            }

            dt.AcceptChanges();

            // Both file names in the temp folder are fixed, so every export overwrites the same
            // two files.
            string tempDir = Path.GetTempPath();
            string xmlFileName = tempDir + "AccTemp.xml";
            string schemaFileName = tempDir + "AccTemp.dst";
            // WriteXml writes the current row values. The schema goes to a separate .dst file
            // beside it.
            decisionSupportDataSet.WriteXml(xmlFileName);
            decisionSupportDataSet.WriteXmlSchema(schemaFileName);
            // Add data to file

            GARRERIA.Base.Utilities.GARRERIAZip.AddFilesToZip(txtFileName.Textbox.Text.Trim(), xmlFileName, "AccTemp.xml");

            // Only the XML file is removed after zipping. A failure to delete it is ignored, so
            // the export is still reported as finished.
            try
            {
                System.IO.File.Delete(xmlFileName);
            }
            catch (Exception)
            {
            }
        }
    }
}
