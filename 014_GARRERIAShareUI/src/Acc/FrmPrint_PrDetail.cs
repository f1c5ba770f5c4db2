/*
 * Lets the user keep report layout files as binary rows in ST_INCFILE and print a detail report
 * from one of them. The constructor fills a list box with the rows visible to the user's
 * organization or its independent parent. The selected row then drives every action: preview, copy
 * to a new row, save to disk, and delete. Preview writes the row's bytes to a temporary file and
 * hands that path to Rpt_PrDetail. After the output dialog closes, a changed timestamp on the file
 * causes the bytes to be written back to the same row. Adding a row from disk, copying and saving
 * all go through the same byte-array read and write pattern, and every path that changes rows ends
 * with RefreshList1.
 */
namespace GARRERIA.ShareUI.Acc
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.UI;
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareBusiness.Acc;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Form whose list items are FrmTranPrint.TransactionOutputObject instances built from
    /// ST_INCFILE rows; the handlers read lbx_Datas.SelectedItem rather than keeping their own copy
    /// of the current row.
    /// </summary>
    public class FrmPrint_PrDetail : FrmBaseForm
    {
        private GARRERIAGroupBox grp_Datas;
        private GARRERIAListBox lbx_Datas;
        private GARRERIAShadowPanel GroupBox1;
        private GARRERIAComboCom cbx_Type;
        private GARRERIAButton btn_Preview;
        private GARRERIAButton btn_Export;
        private GARRERIAButton btn_Import;
        private GARRERIAButton btn_ExportReportFile;
        private GARRERIAButton btn_Delete;
        /// <summary>
        /// Identifier received from the caller; btn_Preview_Click passes it to Rpt_PrDetail.SetData
        /// in two argument positions.
        /// </summary>
        private string m_PrDetailID;
        /// <summary>
        /// Name received from the caller and passed unchanged to Rpt_PrDetail.SetData.
        /// </summary>
        private string m_PrDetailName;
        private GARRERIADateCom dat_Date;
        /// <summary>
        /// Stays null in the code shown; Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Stores the caller's values before building controls, then sets defaults and loads the
        /// list. The barcode type defaults to EAN13 and the date to now, so btn_Preview_Click finds
        /// a value to call ToString on. RefreshList1 runs last because it needs the list box to
        /// exist and selects the first row.
        /// </summary>
        public FrmPrint_PrDetail(GARRERIAMain ftsmain, string prdetailid, string prdetailname)
            : base(ftsmain)
        {
            this.m_PrDetailID = prdetailid;
            this.m_PrDetailName = prdetailname;

            InitializeComponent();

            this.LoadLayout();

            this.cbx_Type.Set(BarcodeType.GetBarcodeTypeList(this.GARRERIAMain));
            this.cbx_Type.ComboBox.EditValue = BarcodeType.EAN13;
            this.dat_Date.DateTime.EditValue = DateTime.Now;

            this.RefreshType();
            this.RefreshList1();
        }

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Docks the button panel at the top with a height of 155 and lets lbx_Datas fill the rest.
        /// It wires the five buttons and the list's selection change to the handlers below;
        /// groupBox comes from the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_Datas = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.lbx_Datas = new GARRERIA.Base.Controls.GARRERIAListBox();
            this.GroupBox1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cbx_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btn_Preview = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_ExportReportFile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Delete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Import = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Export = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dat_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grp_Datas)).BeginInit();
            this.grp_Datas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.grp_Datas);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Metropolis";
            this.groupBox.Size = new System.Drawing.Size(454, 370);
            // 
            // grp_Datas
            // 
            this.grp_Datas.Controls.Add(this.lbx_Datas);
            this.grp_Datas.Controls.Add(this.GroupBox1);
            this.grp_Datas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Datas.Location = new System.Drawing.Point(0, 0);
            this.grp_Datas.Name = "grp_Datas";
            this.grp_Datas.Size = new System.Drawing.Size(454, 370);
            this.grp_Datas.TabIndex = 0;
            this.grp_Datas.Text = "grp_Datas";
            // 
            // lbx_Datas
            // 
            this.lbx_Datas.BackColor = System.Drawing.Color.Snow;
            this.lbx_Datas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbx_Datas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbx_Datas.FormattingEnabled = true;
            this.lbx_Datas.Location = new System.Drawing.Point(0, 155);
            this.lbx_Datas.Name = "lbx_Datas";
            this.lbx_Datas.Size = new System.Drawing.Size(454, 215);
            this.lbx_Datas.TabIndex = 0;
            this.lbx_Datas.SelectedIndexChanged += new System.EventHandler(this.lbx_Datas_SelectedIndexChanged);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBox1.Appearance.BorderColor = System.Drawing.Color.OldLace;
            this.GroupBox1.Appearance.Options.UseBackColor = true;
            this.GroupBox1.Appearance.Options.UseBorderColor = true;
            this.GroupBox1.BorderColor = System.Drawing.Color.Empty;
            this.GroupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.GroupBox1.Controls.Add(this.dat_Date);
            this.GroupBox1.Controls.Add(this.cbx_Type);
            this.GroupBox1.Controls.Add(this.btn_Preview);
            this.GroupBox1.Controls.Add(this.btn_ExportReportFile);
            this.GroupBox1.Controls.Add(this.btn_Delete);
            this.GroupBox1.Controls.Add(this.btn_Import);
            this.GroupBox1.Controls.Add(this.btn_Export);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox1.Location = new System.Drawing.Point(0, 0);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.NoBorderColor = false;
            this.GroupBox1.ShowCaption = false;
            this.GroupBox1.Size = new System.Drawing.Size(454, 155);
            this.GroupBox1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.GroupBox1.TabIndex = 5;
            // 
            // cbx_Type
            // 
            this.cbx_Type.BackColor = System.Drawing.Color.Transparent;
            this.cbx_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbx_Type.HelpText = "";
            this.cbx_Type.IsChanged = false;
            this.cbx_Type.LabelLength = 80;
            this.cbx_Type.LabelText = "";
            this.cbx_Type.Location = new System.Drawing.Point(10, 7);
            this.cbx_Type.Name = "cbx_Type";
            this.cbx_Type.Size = new System.Drawing.Size(231, 25);
            this.cbx_Type.TabIndex = 0;
            this.cbx_Type.Text = "";
            // 
            // btn_Preview
            // 
            this.btn_Preview.HelpText = "";
            this.btn_Preview.Location = new System.Drawing.Point(298, 6);
            this.btn_Preview.Name = "btn_Preview";
            this.btn_Preview.Size = new System.Drawing.Size(92, 25);
            this.btn_Preview.TabIndex = 2;
            this.btn_Preview.Text = "btn_Preview";
            this.btn_Preview.Click += new System.EventHandler(this.btn_Preview_Click);
            // 
            // btn_ExportReportFile
            // 
            this.btn_ExportReportFile.HelpText = "";
            this.btn_ExportReportFile.Location = new System.Drawing.Point(298, 93);
            this.btn_ExportReportFile.Name = "btn_ExportReportFile";
            this.btn_ExportReportFile.Size = new System.Drawing.Size(129, 25);
            this.btn_ExportReportFile.TabIndex = 5;
            this.btn_ExportReportFile.Text = "btn_ExportReportFile";
            this.btn_ExportReportFile.Click += new System.EventHandler(this.btn_ExportReportFile_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.HelpText = "";
            this.btn_Delete.Location = new System.Drawing.Point(298, 122);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(129, 25);
            this.btn_Delete.TabIndex = 6;
            this.btn_Delete.Text = "btn_Delete";
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Import
            // 
            this.btn_Import.HelpText = "";
            this.btn_Import.Location = new System.Drawing.Point(298, 64);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(129, 25);
            this.btn_Import.TabIndex = 4;
            this.btn_Import.Text = "btn_Import";
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.HelpText = "";
            this.btn_Export.Location = new System.Drawing.Point(298, 35);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(129, 25);
            this.btn_Export.TabIndex = 3;
            this.btn_Export.Text = "Export";
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // dat_Date
            // 
            this.dat_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dat_Date.HelpText = "";
            this.dat_Date.IsChanged = false;
            this.dat_Date.LabelLength = 80;
            this.dat_Date.LabelText = "";
            this.dat_Date.Location = new System.Drawing.Point(10, 35);
            this.dat_Date.Name = "dat_Date";
            this.dat_Date.Size = new System.Drawing.Size(231, 25);
            this.dat_Date.TabIndex = 1;
            this.dat_Date.Text = "";
            // 
            // FrmPrint_PrDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(454, 370);
            this.Name = "FrmPrint_PrDetail";
            this.Text = "FrmPrint_PrDetail";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grp_Datas)).EndInit();
            this.grp_Datas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Override Function
        /// <summary>
        /// Returns whatever GetTypeDic.GetTypeEditList maps the table name to, unchanged.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        #endregion

        /// <summary>
        /// Queries dm_type rows whose expire_flag matches the bound value.
        /// </summary>
        private void RefreshType()
        {
            // The placeholder text comes from BuildParameterName while AddInParameter receives the
            // bare name, the same pairing every query in this form uses.
            string type_sql = "select pr_key,code,descr from dm_type where expire_flag=" + DbMain.BuildParameterName("expireflag");
            DbCommand dbCmd = DbMain.GetSqlStringCommand(type_sql);
            DbMain.AddInParameter(dbCmd, "expireflag", DbType.Int64, "0");

            DataTable dt = DbMain.LoadDataTable(dbCmd, "dm_type");
        }

        /// <summary>
        /// Rebuilds the list from scratch so that inserts and deletes show up immediately.
        /// </summary>
        private void RefreshList1()
        {
            this.lbx_Datas.Items.Clear();

            // The parent organization is resolved from the localized dm_type definition and the
            // user's organization; the query below matches either one.
            string parent_organization = Dm_Organization.GetIndependantParentOrganization(GARRERIAMain.TableManager.LoadLocalizedTableDefinition("dm_type", "Sell", "pr_key"), GARRERIAMain.UserInfo.OrganizationID);

            string[] commandparams = new String[5];
            // Result: rows with EXPIRE_FLAG 0 whose organization is the user's own or that parent.
            // If the parent equals the user's organization, the OR simply matches the same rows
            // twice over without duplicating them.
            commandparams[0] = @"SELECT TY.TYPE_PR_KEY,TY.PR_KEY,TY.FILENAME, TY.ORGANIZATION_PR_KEY, TY.ADDFILE1,TY.PR_USERS_PR_KEY
	                                    FROM ST_INCFILE TY 
	                                    WHERE TY.EXPIRE_FLAG =0 AND (TY.ORGANIZATION_PR_KEY=";
            commandparams[1] = DbMain.BuildParameterName("organization_pr_key");
            commandparams[2] = " OR TY.ORGANIZATION_PR_KEY=";
            commandparams[3] = DbMain.BuildParameterName("parent_organization_pr_key");
            commandparams[4] = ")";

            // The five pieces concatenate into one SQL string whose two placeholders are bound by
            // name just below.
            string typesql = string.Concat(commandparams);

            DbCommand dbCmd = DbMain.GetSqlStringCommand(typesql);
            DbMain.AddInParameter(dbCmd, "organization_pr_key", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            DbMain.AddInParameter(dbCmd, "parent_organization_pr_key", DbType.String, parent_organization);

            foreach (DataRow row in DbMain.LoadDataTable(dbCmd, "dm_type").Rows)
            {
                // pr_key, filename and type_pr_key feed the list object; a type_pr_key outside the
                // Int16 range makes Convert.ToInt16 throw and aborts the whole refresh.
                FrmTranPrint.TransactionOutputObject obj = new FrmTranPrint.TransactionOutputObject(ConvertTool.ToDecimal(row["pr_key"]), row["filename"].ToString(), Convert.ToInt16(row["type_pr_key"]));

                this.lbx_Datas.Items.Add(obj);
            }

            // Selecting index 0 fires lbx_Datas_SelectedIndexChanged, which sets the Import and
            // Delete button states for that row.
            if (this.lbx_Datas.Items.Count > 0)
                this.lbx_Datas.SelectedIndex = 0;
        }

        #region lbx_Datas Process
        /// <summary>
        /// Copies the selected row's stored file into a new ST_INCFILE row under a name the user
        /// types. The bytes go out to a temporary file via GetFile and are read back before the
        /// insert.
        /// </summary>
        private void btn_Import_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmTranPrint.TransactionOutputObject objectOutput = this.lbx_Datas.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (objectOutput != null)
                {

                    // Cancelling this prompt skips everything, so no key is taken and no temporary
                    // file is written.
                    FrmGetString fGetString = new FrmGetString(this.GARRERIAMain.MsgManager.Localize("TYPE_NAME"), this.GARRERIAMain.MsgManager.Localize("ADDNEWPRTYPE"));
                    if (fGetString.ShowDialog() == DialogResult.OK)
                    {
                        // The returned decimal becomes the new row's PR_KEY and also the number
                        // inside its CODE value.
                        decimal new_pr_key = Dm_Organization.GetCurrentChildOrganization("dm_type", this.GARRERIAMain);
                        // If the row's ADDFILE1 is null, GetFile returns an empty string and
                        // File.OpenRead throws; the catch below then passes the exception to the
                        // exception manager.
                        string reportfile = this.GetFile(objectOutput.Pr_Key);
                        FileStream fStream = File.OpenRead(reportfile);
                        try
                        {
                            // The buffer is sized from the stream length; Convert.ToInt32 throws
                            // for files longer than Int32.MaxValue bytes.
                            byte[] content = new byte[fStream.Length];
                            int read;
                            read = fStream.Read(content, 0, Convert.ToInt32(fStream.Length));
                            fStream.Close();

                            // Nineteen pieces: the column list, nine placeholders and the commas
                            // and closing parenthesis between them.
                            string[] commandparams = new String[19];
                            commandparams[0] = @"INSERT INTO ST_INCFILE(PR_KEY,EXPIRE_FLAG,FILENAME,ADDFILE1,TYPE_PR_KEY,PAGE,CODE,ORGANIZATION_PR_KEY,PR_USERS_PR_KEY) VALUES(";
                            commandparams[1] = DbMain.BuildParameterName("pr_key");
                            commandparams[2] = ",";
                            commandparams[3] = DbMain.BuildParameterName("expireflag");
                            commandparams[4] = ",";
                            commandparams[5] = DbMain.BuildParameterName("filename");
                            commandparams[6] = ",";
                            commandparams[7] = DbMain.BuildParameterName("ADDFILE1");
                            commandparams[8] = ",";
                            commandparams[9] = DbMain.BuildParameterName("type_pr_key");
                            commandparams[10] = ",";
                            commandparams[11] = DbMain.BuildParameterName("page");
                            commandparams[12] = ",";
                            commandparams[13] = DbMain.BuildParameterName("code");
                            commandparams[14] = ",";
                            commandparams[15] = DbMain.BuildParameterName("organization_pr_key");
                            commandparams[16] = ",";
                            commandparams[17] = DbMain.BuildParameterName("pr_user");
                            commandparams[18] = ")";
                            string typesql = string.Concat(commandparams);
                            DbCommand dbCmd = DbMain.GetSqlStringCommand(typesql);

                            DbMain.AddInParameter(dbCmd, "pr_key", DbType.Decimal, new_pr_key);
                            DbMain.AddInParameter(dbCmd, "expireflag", DbType.String, "0");
                            DbMain.AddInParameter(dbCmd, "filename", DbType.String, fGetString.RetVal);
                            DbMain.AddInParameter(dbCmd, "ADDFILE1", DbType.Binary, content);
                            // The new row gets type_pr_key 0 and page 0 whatever values the source
                            // row had.
                            DbMain.AddInParameter(dbCmd, "type_pr_key", DbType.Int32, 0);
                            DbMain.AddInParameter(dbCmd, "page", DbType.Int32, 0);
                            // The code is "INC" plus the key as a whole number, e.g. key 1205
                            // gives "INC1205"; Convert.ToInt64 rounds any fractional part away.
                            DbMain.AddInParameter(dbCmd, "code", DbType.String, "INC" + Convert.ToInt64(new_pr_key).ToString());
                            // The owner is the current user's organization, not the source row's,
                            // so the copy is listed for this user even if the original came from
                            // the parent organization.
                            DbMain.AddInParameter(dbCmd, "organization_pr_key", DbType.Decimal, GARRERIAMain.UserInfo.OrganizationID);
                            DbMain.AddInParameter(dbCmd, "pr_user", DbType.Decimal, GARRERIAMain.UserInfo.UserID);
                            int inResult = DbMain.ExecuteNonQuery(dbCmd);

                            this.RefreshList1();
                        }
                        finally
                        {
                            fStream.Close();
                        }
                        // Deletes the temporary file; this is reached only when the block above
                        // completes without throwing.
                        Functions.FileDelete(reportfile);
                    }
                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Enables Import whenever a row is selected, and enables Delete only for rows whose
        /// Is_Copy is 0; with no selection, both buttons are disabled.
        /// </summary>
        private void lbx_Datas_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {

                FrmTranPrint.TransactionOutputObject objectOutput = this.lbx_Datas.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (objectOutput != null)
                {

                    this.btn_Import.Enabled = true;

                    if (objectOutput.Is_Copy == 0)
                        this.btn_Delete.Enabled = true;
                    else
                        this.btn_Delete.Enabled = false;
                }
                else
                {

                    this.btn_Import.Enabled = false;
                    this.btn_Delete.Enabled = false;

                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Deletes the selected row after checking admin rights and asking for confirmation, then
        /// reloads the list.
        /// </summary>
        private void btn_Delete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Throwing here sends the refusal through the same catch and exception manager as
                // any database error.
                if (!Functions.IsAdmin(GARRERIAMain))
                    throw new GARRERIAException("Admin privilege required");


                FrmTranPrint.TransactionOutputObject objectOutput = this.lbx_Datas.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (objectOutput != null)
                {
                    // Rows with a nonzero Is_Copy are silently ignored here as well, which repeats
                    // the rule the selection handler applies to the button.
                    if (objectOutput.Is_Copy == 0)
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("DelAsk")) == DialogResult.Yes)
                        {
                            string typesql = "delete from ST_INCFILE where pr_key=" + DbMain.BuildParameterName("pr_key");
                            DbCommand dbCmd = DbMain.GetSqlStringCommand(typesql);
                            DbMain.AddInParameter(dbCmd, "pr_key", DbType.Decimal, objectOutput.Pr_Key);
                            int inResult = DbMain.ExecuteNonQuery(dbCmd);
                            // The reload selects the first remaining row, or nothing if the list
                            // is now empty.
                            this.RefreshList1();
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
        /// Writes the row's ADDFILE1 bytes to a new temporary file with a .prn extension and
        /// returns its path. If the row is missing or the column is null it returns an empty
        /// string, which callers pass straight on as a path.
        /// </summary>
        public string GetFile(decimal pr_key)
        {
            string typesql = "select ADDFILE1 from ST_INCFILE WHERE pr_key =" + DbMain.BuildParameterName("pr_key");
            DbCommand dbCmd = DbMain.GetSqlStringCommand(typesql);
            DbMain.AddInParameter(dbCmd, "pr_key", DbType.Decimal, pr_key);
            // ExecuteScalar yields null when no row matches and DBNull.Value when the column is
            // null; both checks below are needed to tell these apart from real bytes.
            object fileContent = DbMain.ExecuteScalar(dbCmd);
            if (fileContent != null)
            {
                if (fileContent != DBNull.Value)
                {
                    byte[] buffer = (byte[])fileContent;
                    string str = Functions.GetTempFilePathWithExtension("prn");
                    // OpenOrCreate does not truncate, which matters only if a file already exists
                    // at the generated temporary path.
                    FileStream fileStream = new FileStream(str, FileMode.OpenOrCreate, FileAccess.Write);
                    fileStream.Write(buffer, 0, buffer.Length);
                    fileStream.Close();
                    return str;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes the row's ADDFILE1 bytes to the caller's path and does nothing when the row or
        /// blob is absent. Because OpenOrCreate does not truncate, a longer existing file would
        /// keep its trailing bytes, which is why saveFileDialog1_FileOk deletes the target first.
        /// </summary>
        public void GetFile(decimal pr_key, string filename)
        {
            string typesql = "select ADDFILE1 from ST_INCFILE WHERE pr_key =" + DbMain.BuildParameterName("pr_key");
            DbCommand dbCmd = DbMain.GetSqlStringCommand(typesql);

            DbMain.AddInParameter(dbCmd, "pr_key", DbType.Decimal, pr_key);
            object fileContent = DbMain.ExecuteScalar(dbCmd);
            if (fileContent != null)
            {
                if (fileContent != DBNull.Value)
                {

                    byte[] buffer = (byte[])fileContent;
                    FileStream fileStream = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write);
                    fileStream.Write(buffer, 0, buffer.Length);
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// Despite the button's name, this reads a file from disk into a new row; the work happens
        /// in openFileDialog1_FileOk.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // The insert runs inside the FileOk event, so it completes before ShowDialog
                // returns; the returned result is not used.
                openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog1_FileOk);
                DialogResult dr = openFileDialog1.ShowDialog();

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);

            }
        }

        /// <summary>
        /// Saves the selected row's stored bytes to a .repx file the user chooses; with no row
        /// selected, no dialog appears.
        /// </summary>
        private void btn_ExportReportFile_Click(object sender, EventArgs e)
        {
            if (this.lbx_Datas.SelectedItem is FrmTranPrint.TransactionOutputObject)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                // The default name is "Report", and the filter limits the choice to .repx files.
                saveFileDialog1.FileName = "Report";
                saveFileDialog1.Filter = @"Report File(*.repx)|*.repx";

                saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialog1_FileOk);

                saveFileDialog1.Title = this.GARRERIAMain.MsgManager.Localize("SAVEAS");

                DialogResult dr = saveFileDialog1.ShowDialog();
            }
        }

        /// <summary>
        /// Prompts for a name, then inserts the chosen file's bytes as a new ST_INCFILE row. The
        /// insert matches the one in btn_Import_Click, including the key, the CODE format, type 0,
        /// page 0 and the current user's organization.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            try
            {

                // Checking the path again inside FileOk means a missing file does nothing rather
                // than opening the name prompt.
                if (Functions.FileExists(((OpenFileDialog)sender).FileName))
                {
                    FrmGetString fGetString = new FrmGetString(this.GARRERIAMain.MsgManager.Localize("TYPE_NAME"), this.GARRERIAMain.MsgManager.Localize("ADDNEWPRTYPE"));
                    if (fGetString.ShowDialog() == DialogResult.OK)
                    {
                        decimal new_pr_key = Dm_Organization.GetCurrentChildOrganization("dm_type", this.GARRERIAMain);

                        FileStream fStream = File.OpenRead(((OpenFileDialog)sender).FileName);
                        try
                        {
                            byte[] content = new byte[fStream.Length];
                            int read;
                            read = fStream.Read(content, 0, Convert.ToInt32(fStream.Length));
                            fStream.Close();

                            string[] commandparams = new String[19];
                            commandparams[0] = @"INSERT INTO ST_INCFILE(PR_KEY,EXPIRE_FLAG,FILENAME,ADDFILE1,TYPE_PR_KEY,PAGE,CODE,ORGANIZATION_PR_KEY,PR_USERS_PR_KEY) VALUES(";
                            commandparams[1] = DbMain.BuildParameterName("pr_key");
                            commandparams[2] = ",";
                            commandparams[3] = DbMain.BuildParameterName("expireflag");
                            commandparams[4] = ",";
                            commandparams[5] = DbMain.BuildParameterName("filename");
                            commandparams[6] = ",";
                            commandparams[7] = DbMain.BuildParameterName("ADDFILE1");
                            commandparams[8] = ",";
                            commandparams[9] = DbMain.BuildParameterName("type_pr_key");
                            commandparams[10] = ",";
                            commandparams[11] = DbMain.BuildParameterName("page");
                            commandparams[12] = ",";
                            commandparams[13] = DbMain.BuildParameterName("code");
                            commandparams[14] = ",";
                            commandparams[15] = DbMain.BuildParameterName("organization_pr_key");
                            commandparams[16] = ",";
                            commandparams[17] = DbMain.BuildParameterName("pr_user");
                            commandparams[18] = ")";
                            string typesql = string.Concat(commandparams);

                            DbCommand dbCmd = DbMain.GetSqlStringCommand(typesql);

                            DbMain.AddInParameter(dbCmd, "pr_key", DbType.Decimal, new_pr_key);
                            DbMain.AddInParameter(dbCmd, "expireflag", DbType.String, "0");
                            DbMain.AddInParameter(dbCmd, "filename", DbType.String, fGetString.RetVal);
                            DbMain.AddInParameter(dbCmd, "ADDFILE1", DbType.Binary, content);
                            DbMain.AddInParameter(dbCmd, "type_pr_key", DbType.Int32, 0);
                            DbMain.AddInParameter(dbCmd, "page", DbType.Int32, 0);
                            // Same CODE rule as in the copy path: "INC" followed by the new key
                            // rounded to a whole number.
                            DbMain.AddInParameter(dbCmd, "code", DbType.String, "INC" + Convert.ToInt64(new_pr_key).ToString());
                            DbMain.AddInParameter(dbCmd, "organization_pr_key", DbType.Decimal, GARRERIAMain.UserInfo.OrganizationID);
                            DbMain.AddInParameter(dbCmd, "pr_user", DbType.Decimal, GARRERIAMain.UserInfo.UserID);
                            int inResult = DbMain.ExecuteNonQuery(dbCmd);

                            // Reloading selects the first row, which need not be the row just
                            // added.
                            this.RefreshList1();
                        }
                        finally
                        {
                            fStream.Close();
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
        /// Writes the selected row's bytes to the chosen path after removing any existing file
        /// there.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                FrmTranPrint.TransactionOutputObject objectOutput = this.lbx_Datas.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (objectOutput != null)
                {


                    if (File.Exists(((SaveFileDialog)sender).FileName))
                    {
                        // The delete is required because GetFile(decimal, string) opens with
                        // OpenOrCreate, which would otherwise leave the old file's extra bytes
                        // past the new content.
                        File.Delete(((SaveFileDialog)sender).FileName);
                    }
                    this.GetFile(objectOutput.Pr_Key, ((SaveFileDialog)sender).FileName);
                }


            }
            catch (Exception ex)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Replaces ADDFILE1 of the given row with the file's current bytes; a path that does not
        /// exist leaves the row untouched.
        /// </summary>
        public void StoreReportFile(decimal pr_key, string filename)
        {
            if (Functions.FileExists(filename))
            {

                FileStream fStream = File.OpenRead(filename);
                try
                {
                    byte[] content = new byte[fStream.Length];
                    int read;
                    // Reads the whole file in one call into a buffer sized from the stream length.
                    read = fStream.Read(content, 0, Convert.ToInt32(fStream.Length));
                    fStream.Close();
                    // Only ADDFILE1 changes; the name, code and ownership of the row stay as they
                    // were.
                    string typesql = "update st_incfile set ADDFILE1=" + DbMain.BuildParameterName("ADDFILE1") + " where pr_key=" + DbMain.BuildParameterName("pr_key");
                    DbCommand dbCmd = DbMain.GetSqlStringCommand(typesql);
                    DbMain.AddInParameter(dbCmd, "ADDFILE1", DbType.Binary, content);
                    DbMain.AddInParameter(dbCmd, "pr_key", DbType.Decimal, pr_key);
                    int ln = DbMain.ExecuteNonQuery(dbCmd);
                }
                finally
                {
                    fStream.Close();
                }
            }
        }

        #endregion
        #region Report

        /// <summary>
        /// Previews the selected layout with the chosen barcode type and date. Any change made to
        /// the temporary file during the output dialog is written back to the database row.
        /// </summary>
        private void btn_Preview_Click(object sender, EventArgs e)
        {
            try
            {
                FrmTranPrint.TransactionOutputObject objectOutput = this.lbx_Datas.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (objectOutput != null)
                {

                    string reportfile = GetFile(objectOutput.Pr_Key);
                    // This UTC timestamp, taken before the report sees the file, is the baseline
                    // for detecting edits made while the dialog is open.
                    DateTime LastWriteDateTime = File.GetLastWriteTimeUtc(reportfile);

                    Rpt_PrDetail rpt = new Rpt_PrDetail(GARRERIAMain,reportfile);

                    // The barcode type is passed as the string form of the combo value and the
                    // date through ConvertTool; the fourth argument is always zero.
                    rpt.SetData(m_PrDetailID, m_PrDetailName, m_PrDetailID, decimal.Zero, this.cbx_Type.ComboBox.EditValue.ToString(), ConvertTool.ToDateTime(this.dat_Date.DateTime.EditValue));


                    rpt.SetDataSource();

                    FrmTranPrintOutput fReport = new FrmTranPrintOutput(GARRERIAMain, rpt);
                    DialogResult dr = fReport.ShowDialog();

                    // Any difference in the write time, in either direction, counts as an edit and
                    // triggers StoreReportFile for the same key.
                    if (DateTime.Compare(LastWriteDateTime, File.GetLastWriteTimeUtc(reportfile)) != 0)
                    {
                        StoreReportFile(objectOutput.Pr_Key, reportfile);
                    }

                    // The temporary copy is removed after the optional write-back, so the stored
                    // row is the only place an edit is kept.
                    Functions.FileDelete(reportfile);
                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion


    }
}
