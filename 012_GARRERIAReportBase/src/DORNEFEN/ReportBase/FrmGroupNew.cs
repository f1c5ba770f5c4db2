/*
 * Edits up to five grouping levels of a report object that the caller passes in and keeps a
 * reference to. The constructor builds the controls, then LoadData fills the field, number-format
 * and table combos and copies the report's Group_Field, Group_IDVisible, Group_FormatNum and
 * Group_Table arrays into them, one row of controls per array index. Pressing OK runs SaveData,
 * which overwrites those same arrays in place, then returns DialogResult OK. Cancel returns
 * without writing anything, and LoadData only reads the report, so a cancelled dialog leaves the
 * report as it was. The caller reads the edited arrays from its own report reference after the
 * dialog closes.
 */
namespace DORNEFEN.ReportBase
{
    public class FrmGroupNew : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// The shared report. Index 0 to 4 of each of its four Group_* arrays belongs to the
        /// control row numbered 1 to 5, so Group_Field[2] pairs with chkGroup3, cboField3,
        /// txtIDVisible3, cboFormat3 and cboTable3.
        /// </summary>
        private GARRERIA.ReportBase.GARRERIAReport _report;

        /// <summary>
        /// Builds the controls only. No report is given, so _report stays null and LoadData is not
        /// run.
        /// </summary>
        public FrmGroupNew()
        {
            InitializeComponent();
        }

        public FrmGroupNew(GARRERIA.ReportBase.GARRERIAReport report, GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            _report = report;

            // InitializeComponent must come first because LoadData assigns data sources and values
            // to the controls it creates. LoadLayout runs only after the data is in place.
            InitializeComponent();
            LoadData();
            base.LoadLayout();
        }

        #region [ Custom Method ]
        private void LoadData()
        {
            System.Data.DataSet ds = new System.Data.DataSet("Table");
            // The report ID goes in as a named parameter from BuildParameterName rather than as
            // text in the SQL. Ordering by Field_Masterkey fixes the order of the choices in the
            // five field combos.
            string sql = string.Concat("SELECT * FROM Group_Field WHERE Report_ID = ", GARRERIAMain.BuildParameterName("v_report_id"), " ORDER BY Field_Masterkey");
            System.Data.DataTable dt = new System.Data.DataTable();

            System.Data.Common.DbCommand sCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(sCmd, "v_report_id", System.Data.DbType.String, _report.Report_ID);
            // The rows land in a table named "dtTmp" inside ds. The combo Set calls below refer to
            // it by that name, so the name must match.
            GARRERIAMain.DbMain.LoadDataSet(sCmd, ds, "dtTmp");

            dt = ds.Tables["dtTmp"];
            foreach (System.Data.DataRow r in dt.Rows)
            {
                // Each row's Field_Name2 is replaced by the display name that ResourceManager
                // returns for this report ID and the row's Field_Masterkey. This happens before
                // any combo is bound, so every combo sees the replaced names.
                r["Field_Name2"] = GARRERIAMain.ResourceManager.GetFieldDisplayName(_report.Report_ID, r["Field_Masterkey"]);
            }
            // All five field combos bind to the same dtTmp table, with Field_Masterkey and
            // Field_Name2 as the two column arguments.
            cboField1.Set(base.GARRERIAMain, "dtTmp", ds, "Field_Masterkey", "Field_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);
            cboField2.Set(base.GARRERIAMain, "dtTmp", ds, "Field_Masterkey", "Field_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);
            cboField3.Set(base.GARRERIAMain, "dtTmp", ds, "Field_Masterkey", "Field_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);
            cboField4.Set(base.GARRERIAMain, "dtTmp", ds, "Field_Masterkey", "Field_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);
            cboField5.Set(base.GARRERIAMain, "dtTmp", ds, "Field_Masterkey", "Field_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);
            // Each format combo gets the result of its own GetGroupNumberStyleFormat call rather
            // than one shared list.
            cboFormat1.Set(GARRERIA.ReportBase.GroupReportNumberFormatType.GetGroupNumberStyleFormat(base.GARRERIAMain), false);
            cboFormat2.Set(GARRERIA.ReportBase.GroupReportNumberFormatType.GetGroupNumberStyleFormat(base.GARRERIAMain), false);
            cboFormat3.Set(GARRERIA.ReportBase.GroupReportNumberFormatType.GetGroupNumberStyleFormat(base.GARRERIAMain), false);
            cboFormat4.Set(GARRERIA.ReportBase.GroupReportNumberFormatType.GetGroupNumberStyleFormat(base.GARRERIAMain), false);
            cboFormat5.Set(GARRERIA.ReportBase.GroupReportNumberFormatType.GetGroupNumberStyleFormat(base.GARRERIAMain), false);

            // A level counts as set when its Group_Field entry differs from string.Empty. Its
            // field, ID-visible text and number format are then shown and its checkbox is ticked;
            // otherwise only the checkbox is cleared. For example, Group_Field {"A", "", "", "",
            // ""} ticks level 1 only.
            if (_report.Group_Field[0] != string.Empty)
            {
                chkGroup1.Checked = true;
                cboField1.ComboBox.EditValue = _report.Group_Field[0];
                txtIDVisible1.Textbox.EditValue = _report.Group_IDVisible[0];
                cboFormat1.ComboBox.EditValue = _report.Group_FormatNum[0];
            }
            else
            {
                chkGroup1.Checked = false;
            }

            if (_report.Group_Field[1] != string.Empty)
            {
                chkGroup2.Checked = true;
                cboField2.ComboBox.EditValue = _report.Group_Field[1];
                txtIDVisible2.Textbox.EditValue = _report.Group_IDVisible[1];
                cboFormat2.ComboBox.EditValue = _report.Group_FormatNum[1];
            }
            else
            {
                chkGroup2.Checked = false;
            }

            if (_report.Group_Field[2] != string.Empty)
            {
                chkGroup3.Checked = true;
                cboField3.ComboBox.EditValue = _report.Group_Field[2];
                txtIDVisible3.Textbox.EditValue = _report.Group_IDVisible[2];
                cboFormat3.ComboBox.EditValue = _report.Group_FormatNum[2];
            }
            else
            {
                chkGroup3.Checked = false;
            }

            if (_report.Group_Field[3] != string.Empty)
            {
                chkGroup4.Checked = true;
                cboField4.ComboBox.EditValue = _report.Group_Field[3];
                txtIDVisible4.Textbox.EditValue = _report.Group_IDVisible[3];
                cboFormat4.ComboBox.EditValue = _report.Group_FormatNum[3];
            }
            else
            {
                chkGroup4.Checked = false;
            }

            if (_report.Group_Field[4] != string.Empty)
            {
                chkGroup5.Checked = true;
                cboField5.ComboBox.EditValue = _report.Group_Field[4];
                txtIDVisible5.Textbox.EditValue = _report.Group_IDVisible[4];
                cboFormat5.ComboBox.EditValue = _report.Group_FormatNum[4];
            }
            else
            {
                chkGroup5.Checked = false;
            }

            GARRERIA.Base.Utilities.Functions.ClearTable(dt);

            // The second query puts every Group_Table row into "dtTmp2" in the same DataSet, so
            // the field and table lists live side by side in ds. dt now points to this new table.
            sql = "SELECT * FROM Group_Table";
            sCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(sCmd, ds, "dtTmp2");
            dt = ds.Tables["dtTmp2"];

            foreach (System.Data.DataRow r in dt.Rows)
            {
                // Table_Name2 is filled from LoadTableDefinition for the row's Table_Name, and
                // EndEdit then ends the row's edit.
                r["Table_Name2"] = GARRERIAMain.TableManager.LoadTableDefinition(r["Table_Name"].ToString());
                r.EndEdit();
            }

            // The table combos bind to dtTmp2, with Table_Name and Table_Name2 as the two column
            // arguments.
            cboTable1.Set(base.GARRERIAMain, "dtTmp2", ds, "Table_Name", "Table_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);
            cboTable2.Set(base.GARRERIAMain, "dtTmp2", ds, "Table_Name", "Table_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);
            cboTable3.Set(base.GARRERIAMain, "dtTmp2", ds, "Table_Name", "Table_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);
            cboTable4.Set(base.GARRERIAMain, "dtTmp2", ds, "Table_Name", "Table_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);
            cboTable5.Set(base.GARRERIAMain, "dtTmp2", ds, "Table_Name", "Table_Name2", GARRERIA.Base.Controls.ComboComType.IDOnly);

            // Table choices are restored by their own length check, apart from the checkbox logic
            // above. The check reads Length, so every Group_Table entry must be a non-null string,
            // and an empty entry leaves the combo unset.
            if (_report.Group_Table[0].Length > 0)
            {
                cboTable1.ComboBox.EditValue = _report.Group_Table[0];
            }

            if (_report.Group_Table[1].Length > 0)
            {
                cboTable2.ComboBox.EditValue = _report.Group_Table[1];
            }

            if (_report.Group_Table[2].Length > 0)
            {
                cboTable3.ComboBox.EditValue = _report.Group_Table[2];
            }

            if (_report.Group_Table[3].Length > 0)
            {
                cboTable4.ComboBox.EditValue = _report.Group_Table[3];
            }

            if (_report.Group_Table[4].Length > 0)
            {
                cboTable5.ComboBox.EditValue = _report.Group_Table[4];
            }

            GARRERIA.Base.Utilities.Functions.ClearTable(dt);
        }

        /// <summary>
        /// Copies the five rows back into the report. A level is kept only when its checkbox is
        /// ticked and its field combo has a value; otherwise its field, ID-visible and format
        /// entries all become string.Empty, which LoadData later treats as unused. For example, a
        /// ticked chkGroup2 with no field chosen empties Group_Field[1], Group_IDVisible[1] and
        /// Group_FormatNum[1].
        /// </summary>
        private void SaveData()
        {
            if (chkGroup1.Checked == true && cboField1.ComboBox.EditValue != null)
            {
                _report.Group_Field[0] = cboField1.ComboBox.EditValue.ToString();
                // The ID-visible text and the format value are read with ToString without their
                // own null check. Whenever the field check passes, both controls must hold a
                // value.
                _report.Group_IDVisible[0] = txtIDVisible1.Textbox.EditValue.ToString();
                _report.Group_FormatNum[0] = cboFormat1.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Field[0] = string.Empty;
                _report.Group_IDVisible[0] = string.Empty;
                _report.Group_FormatNum[0] = string.Empty;
            }

            if (chkGroup2.Checked == true && cboField2.ComboBox.EditValue != null)
            {
                _report.Group_Field[1] = cboField2.ComboBox.EditValue.ToString();
                _report.Group_IDVisible[1] = txtIDVisible2.Textbox.EditValue.ToString();
                _report.Group_FormatNum[1] = cboFormat2.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Field[1] = string.Empty;
                _report.Group_IDVisible[1] = string.Empty;
                _report.Group_FormatNum[1] = string.Empty;
            }

            if (chkGroup3.Checked == true && cboField3.ComboBox.EditValue != null)
            {
                _report.Group_Field[2] = cboField3.ComboBox.EditValue.ToString();
                _report.Group_IDVisible[2] = txtIDVisible3.Textbox.EditValue.ToString();
                _report.Group_FormatNum[2] = cboFormat3.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Field[2] = string.Empty;
                _report.Group_IDVisible[2] = string.Empty;
                _report.Group_FormatNum[2] = string.Empty;
            }

            if (chkGroup4.Checked == true && cboField4.ComboBox.EditValue != null)
            {
                _report.Group_Field[3] = cboField4.ComboBox.EditValue.ToString();
                _report.Group_IDVisible[3] = txtIDVisible4.Textbox.EditValue.ToString();
                _report.Group_FormatNum[3] = cboFormat4.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Field[3] = string.Empty;
                _report.Group_IDVisible[3] = string.Empty;
                _report.Group_FormatNum[3] = string.Empty;
            }

            if (chkGroup5.Checked == true && cboField5.ComboBox.EditValue != null)
            {
                _report.Group_Field[4] = cboField5.ComboBox.EditValue.ToString();
                _report.Group_IDVisible[4] = txtIDVisible5.Textbox.EditValue.ToString();
                _report.Group_FormatNum[4] = cboFormat5.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Field[4] = string.Empty;
                _report.Group_IDVisible[4] = string.Empty;
                _report.Group_FormatNum[4] = string.Empty;
            }

            // Table entries reuse each level's checkbox but test only the table combo for null. A
            // ticked level can therefore keep its field while its table is emptied, and an
            // unticked level always loses its table.
            if (chkGroup1.Checked == true && cboTable1.ComboBox.EditValue != null)
            {
                _report.Group_Table[0] = cboTable1.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Table[0] = string.Empty;
            }

            if (chkGroup2.Checked == true && cboTable2.ComboBox.EditValue != null)
            {
                _report.Group_Table[1] = cboTable2.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Table[1] = string.Empty;
            }

            if (chkGroup3.Checked == true && cboTable3.ComboBox.EditValue != null)
            {
                _report.Group_Table[2] = cboTable3.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Table[2] = string.Empty;
            }

            if (chkGroup4.Checked == true && cboTable4.ComboBox.EditValue != null)
            {
                _report.Group_Table[3] = cboTable4.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Table[3] = string.Empty;
            }

            if (chkGroup5.Checked == true && cboTable5.ComboBox.EditValue != null)
            {
                _report.Group_Table[4] = cboTable5.ComboBox.EditValue.ToString();
            }
            else
            {
                _report.Group_Table[4] = string.Empty;
            }
        }
        #endregion

        #region [ EventHandler ]
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // SaveData runs before DialogResult is set. Setting DialogResult on a modally shown
            // form closes it, so the caller sees OK only after the report arrays are updated.
            SaveData();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel skips SaveData, so none of the report's Group_* arrays change.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion

        #region [ Dispose ]
        // Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, that is, on a call from Dispose
            // rather than from a finalizer. base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region [ Private Variable ]
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The checkboxes turn each grouping level on or off. SaveData reads them to decide whether
        /// a level's values are kept or emptied.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkGroup5;

        private DevExpress.XtraEditors.CheckEdit chkGroup4;

        private DevExpress.XtraEditors.CheckEdit chkGroup3;

        private DevExpress.XtraEditors.CheckEdit chkGroup2;

        private DevExpress.XtraEditors.CheckEdit chkGroup1;

        /// <summary>
        /// The cboField, cboTable and cboFormat combos and the txtIDVisible boxes form five rows.
        /// Each row is laid out at the same vertical position as its checkbox, and numbers 1 to 5
        /// match array index 0 to 4.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom cboField1;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboTable5;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboTable4;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboTable3;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboTable2;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboTable1;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboField5;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboField4;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboField3;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboField2;

        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;

        private GARRERIA.Base.Controls.GARRERIAButton btnOK;

        private GARRERIA.Base.Controls.GARRERIATextCom txtIDVisible5;

        private GARRERIA.Base.Controls.GARRERIATextCom txtIDVisible4;

        private GARRERIA.Base.Controls.GARRERIATextCom txtIDVisible3;

        private GARRERIA.Base.Controls.GARRERIATextCom txtIDVisible2;

        private GARRERIA.Base.Controls.GARRERIATextCom txtIDVisible1;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboFormat5;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboFormat4;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboFormat3;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboFormat2;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboFormat1;
        #endregion

        #region [ Windows Form Designer generated code ]
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            chkGroup5 = new DevExpress.XtraEditors.CheckEdit();
            chkGroup4 = new DevExpress.XtraEditors.CheckEdit();
            chkGroup3 = new DevExpress.XtraEditors.CheckEdit();
            chkGroup2 = new DevExpress.XtraEditors.CheckEdit();
            chkGroup1 = new DevExpress.XtraEditors.CheckEdit();
            cboField1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboField2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboField3 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboField4 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboField5 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboTable1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboTable2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboTable3 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboTable4 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboTable5 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            txtIDVisible1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            txtIDVisible2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            txtIDVisible3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            txtIDVisible4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            txtIDVisible5 = new GARRERIA.Base.Controls.GARRERIATextCom();
            btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            cboFormat1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboFormat2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboFormat3 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboFormat4 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            cboFormat5 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cboFormat5);
            this.groupBox.Controls.Add(this.cboFormat4);
            this.groupBox.Controls.Add(this.cboFormat3);
            this.groupBox.Controls.Add(this.cboFormat2);
            this.groupBox.Controls.Add(this.cboFormat1);
            this.groupBox.Controls.Add(this.txtIDVisible5);
            this.groupBox.Controls.Add(this.txtIDVisible4);
            this.groupBox.Controls.Add(this.txtIDVisible3);
            this.groupBox.Controls.Add(this.txtIDVisible2);
            this.groupBox.Controls.Add(this.txtIDVisible1);
            this.groupBox.Controls.Add(this.cboTable5);
            this.groupBox.Controls.Add(this.cboTable4);
            this.groupBox.Controls.Add(this.cboTable3);
            this.groupBox.Controls.Add(this.cboTable2);
            this.groupBox.Controls.Add(this.cboTable1);
            this.groupBox.Controls.Add(this.cboField5);
            this.groupBox.Controls.Add(this.cboField4);
            this.groupBox.Controls.Add(this.cboField3);
            this.groupBox.Controls.Add(this.cboField2);
            this.groupBox.Controls.Add(this.cboField1);
            this.groupBox.Controls.Add(this.chkGroup5);
            this.groupBox.Controls.Add(this.chkGroup4);
            this.groupBox.Controls.Add(this.chkGroup3);
            this.groupBox.Controls.Add(this.chkGroup2);
            this.groupBox.Controls.Add(this.chkGroup1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Liquid Sky";
            this.groupBox.Margin = new System.Windows.Forms.Padding(3);
            this.groupBox.Size = new System.Drawing.Size(621, 418);
            // 
            // chkGroup5
            // 
            this.chkGroup5.Location = new System.Drawing.Point(21, 170);
            this.chkGroup5.Margin = new System.Windows.Forms.Padding(3);
            this.chkGroup5.Name = "chkGroup5";
            this.chkGroup5.Properties.Caption = "";
            this.chkGroup5.Size = new System.Drawing.Size(19, 19);
            this.chkGroup5.TabIndex = 564;
            // 
            // chkGroup4
            // 
            this.chkGroup4.Location = new System.Drawing.Point(21, 133);
            this.chkGroup4.Margin = new System.Windows.Forms.Padding(3);
            this.chkGroup4.Name = "chkGroup4";
            this.chkGroup4.Properties.Caption = "";
            this.chkGroup4.Size = new System.Drawing.Size(19, 19);
            this.chkGroup4.TabIndex = 563;
            // 
            // chkGroup3
            // 
            this.chkGroup3.Location = new System.Drawing.Point(21, 96);
            this.chkGroup3.Margin = new System.Windows.Forms.Padding(3);
            this.chkGroup3.Name = "chkGroup3";
            this.chkGroup3.Properties.Caption = "";
            this.chkGroup3.Size = new System.Drawing.Size(19, 19);
            this.chkGroup3.TabIndex = 562;
            // 
            // chkGroup2
            // 
            this.chkGroup2.Location = new System.Drawing.Point(21, 59);
            this.chkGroup2.Margin = new System.Windows.Forms.Padding(3);
            this.chkGroup2.Name = "chkGroup2";
            this.chkGroup2.Properties.Caption = "";
            this.chkGroup2.Size = new System.Drawing.Size(19, 19);
            this.chkGroup2.TabIndex = 561;
            // 
            // chkGroup1
            // 
            this.chkGroup1.Location = new System.Drawing.Point(21, 22);
            this.chkGroup1.Margin = new System.Windows.Forms.Padding(3);
            this.chkGroup1.Name = "chkGroup1";
            this.chkGroup1.Properties.Caption = "";
            this.chkGroup1.Size = new System.Drawing.Size(19, 19);
            this.chkGroup1.TabIndex = 560;
            // 
            // cboField1
            // 
            this.cboField1.BackColor = System.Drawing.Color.Transparent;
            this.cboField1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboField1.HelpText = "";
            this.cboField1.IsChanged = false;
            this.cboField1.LabelLength = 110;
            this.cboField1.LabelText = "";
            this.cboField1.Location = new System.Drawing.Point(45, 21);
            this.cboField1.Margin = new System.Windows.Forms.Padding(3);
            this.cboField1.Name = "cboField1";
            this.cboField1.Size = new System.Drawing.Size(181, 28);
            this.cboField1.TabIndex = 564;
            // 
            // cboField2
            // 
            this.cboField2.BackColor = System.Drawing.Color.Transparent;
            this.cboField2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboField2.HelpText = "";
            this.cboField2.IsChanged = false;
            this.cboField2.LabelLength = 110;
            this.cboField2.LabelText = "";
            this.cboField2.Location = new System.Drawing.Point(45, 58);
            this.cboField2.Margin = new System.Windows.Forms.Padding(3);
            this.cboField2.Name = "cboField2";
            this.cboField2.Size = new System.Drawing.Size(181, 28);
            this.cboField2.TabIndex = 566;
            // 
            // cboField3
            // 
            this.cboField3.BackColor = System.Drawing.Color.Transparent;
            this.cboField3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboField3.HelpText = "";
            this.cboField3.IsChanged = false;
            this.cboField3.LabelLength = 110;
            this.cboField3.LabelText = "";
            this.cboField3.Location = new System.Drawing.Point(45, 95);
            this.cboField3.Margin = new System.Windows.Forms.Padding(3);
            this.cboField3.Name = "cboField3";
            this.cboField3.Size = new System.Drawing.Size(181, 28);
            this.cboField3.TabIndex = 568;
            // 
            // cboField4
            // 
            this.cboField4.BackColor = System.Drawing.Color.Transparent;
            this.cboField4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboField4.HelpText = "";
            this.cboField4.IsChanged = false;
            this.cboField4.LabelLength = 110;
            this.cboField4.LabelText = "";
            this.cboField4.Location = new System.Drawing.Point(45, 132);
            this.cboField4.Margin = new System.Windows.Forms.Padding(3);
            this.cboField4.Name = "cboField4";
            this.cboField4.Size = new System.Drawing.Size(181, 28);
            this.cboField4.TabIndex = 570;
            // 
            // cboField5
            // 
            this.cboField5.BackColor = System.Drawing.Color.Transparent;
            this.cboField5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboField5.HelpText = "";
            this.cboField5.IsChanged = false;
            this.cboField5.LabelLength = 110;
            this.cboField5.LabelText = "";
            this.cboField5.Location = new System.Drawing.Point(45, 169);
            this.cboField5.Margin = new System.Windows.Forms.Padding(3);
            this.cboField5.Name = "cboField5";
            this.cboField5.Size = new System.Drawing.Size(181, 28);
            this.cboField5.TabIndex = 572;
            // 
            // cboTable1
            // 
            this.cboTable1.BackColor = System.Drawing.Color.Transparent;
            this.cboTable1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTable1.HelpText = "";
            this.cboTable1.IsChanged = false;
            this.cboTable1.LabelLength = 110;
            this.cboTable1.LabelText = "";
            this.cboTable1.Location = new System.Drawing.Point(322, 21);
            this.cboTable1.Margin = new System.Windows.Forms.Padding(3);
            this.cboTable1.Name = "cboTable1";
            this.cboTable1.Size = new System.Drawing.Size(280, 28);
            this.cboTable1.TabIndex = 574;
            // 
            // cboTable2
            // 
            this.cboTable2.BackColor = System.Drawing.Color.Transparent;
            this.cboTable2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTable2.HelpText = "";
            this.cboTable2.IsChanged = false;
            this.cboTable2.LabelLength = 110;
            this.cboTable2.LabelText = "";
            this.cboTable2.Location = new System.Drawing.Point(322, 58);
            this.cboTable2.Margin = new System.Windows.Forms.Padding(3);
            this.cboTable2.Name = "cboTable2";
            this.cboTable2.Size = new System.Drawing.Size(280, 28);
            this.cboTable2.TabIndex = 575;
            // 
            // cboTable3
            // 
            this.cboTable3.BackColor = System.Drawing.Color.Transparent;
            this.cboTable3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTable3.HelpText = "";
            this.cboTable3.IsChanged = false;
            this.cboTable3.LabelLength = 110;
            this.cboTable3.LabelText = "";
            this.cboTable3.Location = new System.Drawing.Point(322, 95);
            this.cboTable3.Margin = new System.Windows.Forms.Padding(3);
            this.cboTable3.Name = "cboTable3";
            this.cboTable3.Size = new System.Drawing.Size(280, 28);
            this.cboTable3.TabIndex = 576;
            // 
            // cboTable4
            // 
            this.cboTable4.BackColor = System.Drawing.Color.Transparent;
            this.cboTable4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTable4.HelpText = "";
            this.cboTable4.IsChanged = false;
            this.cboTable4.LabelLength = 110;
            this.cboTable4.LabelText = "";
            this.cboTable4.Location = new System.Drawing.Point(322, 132);
            this.cboTable4.Margin = new System.Windows.Forms.Padding(3);
            this.cboTable4.Name = "cboTable4";
            this.cboTable4.Size = new System.Drawing.Size(280, 28);
            this.cboTable4.TabIndex = 577;
            // 
            // cboTable5
            // 
            this.cboTable5.BackColor = System.Drawing.Color.Transparent;
            this.cboTable5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTable5.HelpText = "";
            this.cboTable5.IsChanged = false;
            this.cboTable5.LabelLength = 110;
            this.cboTable5.LabelText = "";
            this.cboTable5.Location = new System.Drawing.Point(322, 169);
            this.cboTable5.Margin = new System.Windows.Forms.Padding(3);
            this.cboTable5.Name = "cboTable5";
            this.cboTable5.Size = new System.Drawing.Size(280, 28);
            this.cboTable5.TabIndex = 578;
            // 
            // txtIDVisible1
            // 
            this.txtIDVisible1.BackColor = System.Drawing.Color.Transparent;
            this.txtIDVisible1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIDVisible1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIDVisible1.HelpText = "";
            this.txtIDVisible1.LabelLength = 110;
            this.txtIDVisible1.LabelText = "";
            this.txtIDVisible1.Location = new System.Drawing.Point(233, 21);
            this.txtIDVisible1.Margin = new System.Windows.Forms.Padding(3);
            this.txtIDVisible1.Name = "txtIDVisible1";
            this.txtIDVisible1.Size = new System.Drawing.Size(84, 28);
            this.txtIDVisible1.TabIndex = 581;
            // 
            // txtIDVisible2
            // 
            this.txtIDVisible2.BackColor = System.Drawing.Color.Transparent;
            this.txtIDVisible2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIDVisible2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIDVisible2.HelpText = "";
            this.txtIDVisible2.LabelLength = 110;
            this.txtIDVisible2.LabelText = "";
            this.txtIDVisible2.Location = new System.Drawing.Point(233, 58);
            this.txtIDVisible2.Margin = new System.Windows.Forms.Padding(3);
            this.txtIDVisible2.Name = "txtIDVisible2";
            this.txtIDVisible2.Size = new System.Drawing.Size(84, 28);
            this.txtIDVisible2.TabIndex = 582;
            // 
            // txtIDVisible3
            // 
            this.txtIDVisible3.BackColor = System.Drawing.Color.Transparent;
            this.txtIDVisible3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIDVisible3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIDVisible3.HelpText = "";
            this.txtIDVisible3.LabelLength = 110;
            this.txtIDVisible3.LabelText = "";
            this.txtIDVisible3.Location = new System.Drawing.Point(233, 95);
            this.txtIDVisible3.Margin = new System.Windows.Forms.Padding(3);
            this.txtIDVisible3.Name = "txtIDVisible3";
            this.txtIDVisible3.Size = new System.Drawing.Size(84, 28);
            this.txtIDVisible3.TabIndex = 583;
            // 
            // txtIDVisible4
            // 
            this.txtIDVisible4.BackColor = System.Drawing.Color.Transparent;
            this.txtIDVisible4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIDVisible4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIDVisible4.HelpText = "";
            this.txtIDVisible4.LabelLength = 110;
            this.txtIDVisible4.LabelText = "";
            this.txtIDVisible4.Location = new System.Drawing.Point(233, 132);
            this.txtIDVisible4.Margin = new System.Windows.Forms.Padding(3);
            this.txtIDVisible4.Name = "txtIDVisible4";
            this.txtIDVisible4.Size = new System.Drawing.Size(84, 28);
            this.txtIDVisible4.TabIndex = 584;
            // 
            // txtIDVisible5
            // 
            this.txtIDVisible5.BackColor = System.Drawing.Color.Transparent;
            this.txtIDVisible5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIDVisible5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIDVisible5.HelpText = "";
            this.txtIDVisible5.LabelLength = 110;
            this.txtIDVisible5.LabelText = "";
            this.txtIDVisible5.Location = new System.Drawing.Point(233, 169);
            this.txtIDVisible5.Margin = new System.Windows.Forms.Padding(3);
            this.txtIDVisible5.Name = "txtIDVisible5";
            this.txtIDVisible5.Size = new System.Drawing.Size(84, 28);
            this.txtIDVisible5.TabIndex = 585;
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = global::Support.ImageResources.cancel_32;
            this.btnCancel.Location = new System.Drawing.Point(312, 379);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(147, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Batal";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = global::Support.ImageResources.confirm_32;
            this.btnOK.Location = new System.Drawing.Point(159, 379);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(147, 32);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboFormat1
            // 
            this.cboFormat1.BackColor = System.Drawing.Color.Transparent;
            this.cboFormat1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboFormat1.HelpText = "";
            this.cboFormat1.IsChanged = false;
            this.cboFormat1.LabelLength = 110;
            this.cboFormat1.LabelText = "Format Angka";
            this.cboFormat1.Location = new System.Drawing.Point(446, 21);
            this.cboFormat1.Margin = new System.Windows.Forms.Padding(3);
            this.cboFormat1.Name = "cboFormat1";
            this.cboFormat1.Size = new System.Drawing.Size(156, 28);
            this.cboFormat1.TabIndex = 586;
            this.cboFormat1.Text = "Format Angka";
            // 
            // cboFormat2
            // 
            this.cboFormat2.BackColor = System.Drawing.Color.Transparent;
            this.cboFormat2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboFormat2.HelpText = "";
            this.cboFormat2.IsChanged = false;
            this.cboFormat2.LabelLength = 110;
            this.cboFormat2.LabelText = "Format Angka";
            this.cboFormat2.Location = new System.Drawing.Point(446, 58);
            this.cboFormat2.Margin = new System.Windows.Forms.Padding(3);
            this.cboFormat2.Name = "cboFormat2";
            this.cboFormat2.Size = new System.Drawing.Size(156, 28);
            this.cboFormat2.TabIndex = 587;
            this.cboFormat2.Text = "Format Angka";
            // 
            // cboFormat3
            // 
            this.cboFormat3.BackColor = System.Drawing.Color.Transparent;
            this.cboFormat3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboFormat3.HelpText = "";
            this.cboFormat3.IsChanged = false;
            this.cboFormat3.LabelLength = 110;
            this.cboFormat3.LabelText = "Format Angka";
            this.cboFormat3.Location = new System.Drawing.Point(446, 95);
            this.cboFormat3.Margin = new System.Windows.Forms.Padding(3);
            this.cboFormat3.Name = "cboFormat3";
            this.cboFormat3.Size = new System.Drawing.Size(156, 28);
            this.cboFormat3.TabIndex = 588;
            this.cboFormat3.Text = "Format Angka";
            // 
            // cboFormat4
            // 
            this.cboFormat4.BackColor = System.Drawing.Color.Transparent;
            this.cboFormat4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboFormat4.HelpText = "";
            this.cboFormat4.IsChanged = false;
            this.cboFormat4.LabelLength = 110;
            this.cboFormat4.LabelText = "Format Angka";
            this.cboFormat4.Location = new System.Drawing.Point(446, 132);
            this.cboFormat4.Margin = new System.Windows.Forms.Padding(3);
            this.cboFormat4.Name = "cboFormat4";
            this.cboFormat4.Size = new System.Drawing.Size(156, 28);
            this.cboFormat4.TabIndex = 589;
            this.cboFormat4.Text = "Format Angka";
            // 
            // cboFormat5
            // 
            this.cboFormat5.BackColor = System.Drawing.Color.Transparent;
            this.cboFormat5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboFormat5.HelpText = "";
            this.cboFormat5.IsChanged = false;
            this.cboFormat5.LabelLength = 110;
            this.cboFormat5.LabelText = "Format Angka";
            this.cboFormat5.Location = new System.Drawing.Point(446, 169);
            this.cboFormat5.Margin = new System.Windows.Forms.Padding(3);
            this.cboFormat5.Name = "cboFormat5";
            this.cboFormat5.Size = new System.Drawing.Size(156, 28);
            this.cboFormat5.TabIndex = 590;
            this.cboFormat5.Text = "Format Angka";
            // 
            // FrmGroupNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(642, 425);
            this.ControlBox = true;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGroupNew";
            this.Text = "Form Group";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroup1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
