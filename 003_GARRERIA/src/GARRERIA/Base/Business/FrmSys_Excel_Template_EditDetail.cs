/*
 * Edit form for one Excel template record, backed by a Sys_Excel_Template data object whose
 * DataSet feeds the bound controls. The constructor sets the new-or-existing state, builds, lays
 * out and binds the controls, stamps the owner form name onto the data object, and then either
 * starts a new record or loads the record by id. The Load button stores the bytes of a chosen .xls
 * or .xlsx file in the record. The Config button opens a column layout dialog seeded from the
 * stored JSON and writes the result back. Both handlers work directly on row 0 of the DataTable,
 * so that row must exist, and any exception goes to the main form's ExceptionManager.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;


namespace GARRERIA.Base.Business
{
    public class FrmSys_Excel_Template_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private IContainer components;
        private GARRERIA.Base.Controls.GARRERIATextCom ftstextcom_Name;
        private GARRERIA.Base.Controls.GARRERIAButton ftsbutton_Config_layout;
        private GARRERIA.Base.Controls.GARRERIACheckCom ftscheckcom_Required_define;
        private GARRERIA.Base.Controls.GARRERIAButton ftsbutton_load_file;
        private GARRERIA.Base.Controls.GARRERIACheckCom ftscheckcom_using_defined;
        private GARRERIA.Base.Controls.GARRERIAMemoCom ftscheckcom_Sheet_name;
        /// <summary>
        /// Public and starts empty. Config passes it as the dialog's list of available columns.
        /// </summary>
        public List<ExcelTemplateConfig> List_Columns = new List<ExcelTemplateConfig>();
        /// <summary>
        /// Holds the formName constructor argument until it is copied to the data object's
        /// ID_Owner.
        /// </summary>
        string idowner = string.Empty;

        public FrmSys_Excel_Template_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string formName)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            idowner = formName;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            (DataObject as Sys_Excel_Template).ID_Owner = idowner;
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        public override void BinControls()
        {
            ftstextcom_Name.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Name");
            ftscheckcom_Sheet_name.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Sheet_name");
            // The two flag checkboxes bind their EditValue to the flag columns.
            ftscheckcom_using_defined.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".is_using_define_sheet");
            ftscheckcom_Required_define.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".required_define");
        }

        public override void LoadData()
        {
            // The data object uses the main form's ValidConn as its connection.
            DataObject = new Sys_Excel_Template(GARRERIAMain, GARRERIAMain.ValidConn);
        }

        public override void SetControls()
        {
            FocusControl = ftstextcom_Name;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A new record hides the save-new toolbar item, while an existing record always shows
            // it.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }


        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        void ftsbutton_load_file_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
                {

                    openFileDialog1.Filter = "Excel files |*.xls;*.xlsx;";
                    if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                        return;

                    // The whole file is read into memory and stored as a byte array in the
                    // File_type column. File_ext is set to the fixed value 1.
                    byte[] dataBytes = File.ReadAllBytes(openFileDialog1.FileName);

                    DataObject.DataTable.Rows[0]["File_type"] = dataBytes;
                    DataObject.DataTable.Rows[0]["File_ext"] = 1;
                    // Ticks the using-defined checkbox so the screen shows the template now has
                    // its own sheet file.
                    ftscheckcom_using_defined.CheckBox.Checked = true;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        void ftsbutton_Config_layout_Click(object sender, EventArgs e)
        {

            try
            {
                // A DBNull value turns into an empty string through ToString, so a record without
                // a stored config takes the empty-list branch.
                string configjs = DataObject.DataTable.Rows[0]["Temp_json_config"].ToString();
                FrmSys_Excel_Template_Config frmtemp;
                if (configjs == string.Empty)
                {
                    frmtemp = new FrmSys_Excel_Template_Config(GARRERIAMain, List_Columns, new List<ExcelTemplateConfig>());
                }
                else
                {
                    // Invalid JSON throws here and is handled by the catch block below.
                    frmtemp = new FrmSys_Excel_Template_Config(GARRERIAMain, List_Columns, JsonConvert.DeserializeObject<List<ExcelTemplateConfig>>(configjs));
                }
                DialogResult ret = frmtemp.ShowDialog(this);
                // A cancelled dialog leaves the stored config and flags unchanged.
                if (frmtemp.DialogResult == DialogResult.OK)
                {
                    // The dialog's retRows replace the stored JSON, is_custom_fix_col is set to 1,
                    // and the required checkbox is ticked.
                    DataObject.DataTable.Rows[0]["Temp_json_config"] = JsonConvert.SerializeObject(frmtemp.retRows);
                    DataObject.DataTable.Rows[0]["is_custom_fix_col"] = 1;
                    ftscheckcom_Required_define.CheckBox.Checked = true;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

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

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Designer code that creates the six controls, adds them to palMain and wires the two
        /// button Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSys_Excel_Template_EditDetail));
            this.ftstextcom_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftscheckcom_Sheet_name = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ftscheckcom_using_defined = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ftsbutton_load_file = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ftscheckcom_Required_define = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ftsbutton_Config_layout = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(500, 29);
            this.palMain.Controls.Add(this.ftsbutton_Config_layout);
            this.palMain.Controls.Add(this.ftscheckcom_Required_define);
            this.palMain.Controls.Add(this.ftsbutton_load_file);
            this.palMain.Controls.Add(this.ftscheckcom_using_defined);
            this.palMain.Controls.Add(this.ftscheckcom_Sheet_name);
            this.palMain.Controls.Add(this.ftstextcom_Name);
            this.palMain.Size = new System.Drawing.Size(500, 155);
            // 
            // ftstextcom_Name
            // 
            this.ftstextcom_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftstextcom_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftstextcom_Name.HelpText = "";
            this.ftstextcom_Name.LabelLength = 111;
            this.ftstextcom_Name.LabelText = "Khuôn mẫu";
            this.ftstextcom_Name.Location = new System.Drawing.Point(5, 6);
            this.ftstextcom_Name.Name = "ftstextcom_Name";
            this.ftstextcom_Name.Size = new System.Drawing.Size(431, 42);
            this.ftstextcom_Name.TabIndex = 0;
            this.ftstextcom_Name.Text = "Khuôn mẫu";
            // 
            // ftscheckcom_Sheet_name
            // 
            this.ftscheckcom_Sheet_name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftscheckcom_Sheet_name.HelpText = "";
            this.ftscheckcom_Sheet_name.LabelLength = 111;
            this.ftscheckcom_Sheet_name.LabelText = "Sheet";
            this.ftscheckcom_Sheet_name.Location = new System.Drawing.Point(5, 53);
            this.ftscheckcom_Sheet_name.Name = "ftscheckcom_Sheet_name";
            this.ftscheckcom_Sheet_name.Size = new System.Drawing.Size(431, 55);
            this.ftscheckcom_Sheet_name.TabIndex = 1;
            this.ftscheckcom_Sheet_name.Text = "Sheet";
            // 
            // ftscheckcom_using_defined
            // 
            this.ftscheckcom_using_defined.HelpText = "";
            this.ftscheckcom_using_defined.LabelLenght = 111;
            this.ftscheckcom_using_defined.LabelText = "Dùng cho sheet riêng";
            this.ftscheckcom_using_defined.Location = new System.Drawing.Point(5, 111);
            this.ftscheckcom_using_defined.Name = "ftscheckcom_using_defined";
            this.ftscheckcom_using_defined.Size = new System.Drawing.Size(431, 42);
            this.ftscheckcom_using_defined.TabIndex = 2;
            this.ftscheckcom_using_defined.Text = "Dùng cho sheet riêng";
            // 
            // ftsbutton_load_file
            // 
            this.ftsbutton_load_file.Appearance.Options.UseTextOptions = true;
            this.ftsbutton_load_file.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ftsbutton_load_file.HelpText = "";
            this.ftsbutton_load_file.Image = ((System.Drawing.Image)(resources.GetObject("ftsbutton_load_file.Image")));
            this.ftsbutton_load_file.Location = new System.Drawing.Point(439, 6);
            this.ftsbutton_load_file.Name = "ftsbutton_load_file";
            this.ftsbutton_load_file.Size = new System.Drawing.Size(55, 42);
            this.ftsbutton_load_file.TabIndex = 4;
            this.ftsbutton_load_file.Text = "Load";
            this.ftsbutton_load_file.Click += new System.EventHandler(this.ftsbutton_load_file_Click);
            // 
            // ftscheckcom_Required_define
            // 
            this.ftscheckcom_Required_define.HelpText = "";
            this.ftscheckcom_Required_define.LabelLenght = 111;
            this.ftscheckcom_Required_define.LabelText = "Bắt buộc dùng cho sheet riêng";
            this.ftscheckcom_Required_define.Location = new System.Drawing.Point(5, 159);
            this.ftscheckcom_Required_define.Name = "ftscheckcom_Required_define";
            this.ftscheckcom_Required_define.Size = new System.Drawing.Size(431, 42);
            this.ftscheckcom_Required_define.TabIndex = 5;
            this.ftscheckcom_Required_define.Text = "Bắt buộc dùng cho sheet riêng";
            // 
            // ftsbutton_Config_layout
            // 
            this.ftsbutton_Config_layout.Appearance.Options.UseTextOptions = true;
            this.ftsbutton_Config_layout.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ftsbutton_Config_layout.HelpText = "";
            this.ftsbutton_Config_layout.Image = ((System.Drawing.Image)(resources.GetObject("ftsbutton_Config_layout.Image")));
            this.ftsbutton_Config_layout.Location = new System.Drawing.Point(439, 159);
            this.ftsbutton_Config_layout.Name = "ftsbutton_Config_layout";
            this.ftsbutton_Config_layout.Size = new System.Drawing.Size(55, 42);
            this.ftsbutton_Config_layout.TabIndex = 6;
            this.ftsbutton_Config_layout.Text = "Config";
            this.ftsbutton_Config_layout.Click += new System.EventHandler(this.ftsbutton_Config_layout_Click);
            // 
            // FrmSys_Excel_Template_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 187);
            this.Name = "FrmSys_Excel_Template_EditDetail";
            this.Text = "FrmSys_Excel_Template_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
