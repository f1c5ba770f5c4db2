/*
 * Provides a dialog for creating or editing one salary configuration record through the
 * FrmDataEditDetail base form. The constructor creates the controls, runs the base layout and
 * binding steps, and then either starts a new record or loads an existing one by its id. Every
 * field control is bound to a column of the DataObject's DataSet, so loading and saving go through
 * that business object. The column name passed in only controls which parts of the form are
 * usable: it decides whether the auto checkbox is visible and whether the content memo can be
 * edited. Ticking the auto checkbox clears and locks the position type combo.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Salary_Config_V1_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Typed reference to the same object as DataObject. Only LoadData assigns it, and
        /// SetControls reads it, so LoadData must run before SetControls.
        /// </summary>
        private Pr_Employee_Salary_Config_V1 _dataObject;
        private System.ComponentModel.IContainer components;
        private GARRERIATextCom ftstxtCom_Pr_Employee_Salary_Config_V1_Name;
        private GARRERIAMemoCom ftsmemoCom_Pr_Employee_Salary_Config_V1_Content;
        private GARRERIATextCom ftstxtCom_Pr_Employee_Salary_Config_V1_Code;
        private GARRERIANumericCom ftsnumCom_Pr_Employee_Salary_Config_V1_No;
        private GARRERIAColorCom ftscolCom_Pr_Employee_Salary_Config_V1_BackColor;
        private GARRERIAComboCom ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name;
        private GARRERIAComboCom ftscbbCom_Pr_Employee_Salary_Config_V1_Type;
        private GARRERIACheckCom ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto;
        private GARRERIAMemoCom ftsmemoCom_Pr_Employee_Salary_Config_V1_Description;
        private GARRERIACheckCom ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate;
        private GARRERIACheckCom ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas;
        private GARRERIANumericCom ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max;
        private GARRERIAShadowPanel ftspanShadow_Main;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Name of the salary column this config belongs to. Its prefix is matched against the
        /// field name constants in the constructor.
        /// </summary>
        private string _column_name = string.Empty;

        public FrmPr_Employee_Salary_Config_V1_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller must pass a non-null column name, because StartsWith is called on it below.
        /// </summary>
        public FrmPr_Employee_Salary_Config_V1_EditDetail(GARRERIAMain ftsmain, bool isnew, bool SaveandClose, object id, string condition, string _column_name)
            : base(ftsmain, SaveandClose, condition)
        {
            this._column_name = string.Empty;

            this.FlagNew = isnew;
            this._column_name = _column_name;

            IdValue = id;

            // The controls are created here, so this call must come before the layout, binding and
            // control setup calls that use them.
            InitializeComponent();

            this.LoadLayout();

            this.LayoutItems();
            this.BinControls();
            this.SetControls();

            // Save-and-new is offered only for new records and is hidden again when an existing
            // record is opened.
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            if (FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                // The bindings are already in place at this point, so the loaded row appears in
                // the controls.
                this.DataObject.LoadDataByID(IdValue);
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // For example, a column name that starts with the per-day prefix shows the auto
            // checkbox, and any other name hides it.
            if (this._column_name.StartsWith(Pr_Config_Column_V1_Field_Name.FIELD_NAME_PR_BASED_ON_PER_DAY_))
            {
                ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.Visible = true;
            }
            else
            {
                ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.Visible = false;
            }

            // Content can be edited only for inputted, calculated, progressive or final value
            // columns. For every other prefix it stays disabled.
            if (this._column_name.StartsWith(Pr_Config_Column_V1_Field_Name.FIELD_NAME_PR_INPUTTED_VALUE_)
                || this._column_name.StartsWith(Pr_Config_Column_V1_Field_Name.FIELD_NAME_PR_CALCULATED_VALUE_)
                || this._column_name.StartsWith(Pr_Config_Column_V1_Field_Name.FIELD_NAME_PR_PROGRESSIVE_VALUE_)
                || this._column_name.StartsWith(Pr_Config_Column_V1_Field_Name.FIELD_NAME_PR_FINAL_VALUE_))
            {
                ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.Enabled = true;
            }
            else
            {
                ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.Enabled = false;
            }
        }

        /// <summary>
        /// Binds each control's EditValue to a column path of the form TableName.Field in
        /// DataObject.DataSet, so a row loaded or created by the business object appears in these
        /// controls.
        /// </summary>
        public override void BinControls()
        {
            Binding bp = ftstxtCom_Pr_Employee_Salary_Config_V1_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_Name.All);

            Binding bz = ftstxtCom_Pr_Employee_Salary_Config_V1_Code.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_Code.All);

            Binding cj = ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_Content.All);

            Binding ct = ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_Description.All);

            Binding dd = ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_IsUseAuto.All);

            Binding dn = ftscbbCom_Pr_Employee_Salary_Config_V1_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_Type.All);

            Binding dx = ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.ColorEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_BackColor.All);

            Binding eh = ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.All);

            Binding er = ftsnumCom_Pr_Employee_Salary_Config_V1_No.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_No.All);

            Binding fb = ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_IsLockFormulas.All);

            Binding fl = ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_IsCalculate.All);

            Binding fv = ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Pr_Employee_Salary_Config_V1_Amount_Rate_Max.All);
        }

        /// <summary>
        /// The first call creates the business object and keeps a typed copy of it. Later calls
        /// keep the same object and only reload its data.
        /// </summary>
        public override void LoadData()
        {
            if (_dataObject == null)
            {
                this.DataObject = new Pr_Employee_Salary_Config_V1(GARRERIAMain, false);
                _dataObject = (Pr_Employee_Salary_Config_V1)DataObject;
            }
            else _dataObject.LoadData();
        }

        /// <summary>
        /// The type combo is filled from its list in the current language and shows names only. The
        /// position type combo takes its items from GetPrCalculatePositionType.
        /// </summary>
        public override void SetControls()
        {
            ftstxtCom_Pr_Employee_Salary_Config_V1_Name.SetCase(false);

            ftscbbCom_Pr_Employee_Salary_Config_V1_Type.Set(this.GARRERIAMain, Pr_Employee_Salary_Config_V1_Type.List, _dataObject.DataSet, Pr_Employee_Salary_Config_V1_Type.All, Commons.GetLanguage(), ComboComType.NameOnly, false);

            ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.Set(Pr_Calculate_Position_Type.GetPrCalculatePositionType(GARRERIAMain));
        }

        /// <summary>
        /// Keeps the code field read-only on this form after the base layout has been applied.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.Enabled = false;
        }

        /// <summary>
        /// When checked, any real position type value is reported to the user before it is removed.
        /// For example, if the combo holds a value other than blank or NONE, a message shows that
        /// old value, and the combo is then emptied and disabled. Unchecking only re-enables the
        /// combo and does not restore the old value.
        /// </summary>
        private void ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.CheckBox.Checked)
            {
                // Guards the ToString calls below when the combo has no value.
                if (ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.ComboBox.EditValue != null)
                {
                    if ((ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.ComboBox.EditValue.ToString().Trim() != string.Empty)
                        && (ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.ComboBox.EditValue.ToString().Trim() != Pr_Calculate_Position_Type.NONE))
                    {
                        GARRERIAMessageBox.ShowInfoMessage("Auto mode clears the field " + ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.Text + ", old value: " + ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.ComboBox.EditValue.ToString());
                    }
                }
                // This runs even when no message was shown, so a NONE value is also replaced with
                // an empty string.
                ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.ComboBox.EditValue = string.Empty;
                ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.Enabled = false;
            }
            else
            {
                ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container and then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form. The field controls sit on palMain. The content and description memos
        /// are stacked in a horizontal split inside the shadow panel, with the content memo in the
        /// upper pane. The auto checkbox's CheckedChanged handler is also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ftspanShadow_Main = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ftspanShadow_Main)).BeginInit();
            this.ftspanShadow_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(654, 34);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name);
            this.palMain.Controls.Add(this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code);
            this.palMain.Controls.Add(this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max);
            this.palMain.Controls.Add(this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate);
            this.palMain.Controls.Add(this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas);
            this.palMain.Controls.Add(this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name);
            this.palMain.Controls.Add(this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type);
            this.palMain.Controls.Add(this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto);
            this.palMain.Controls.Add(this.ftsnumCom_Pr_Employee_Salary_Config_V1_No);
            this.palMain.Controls.Add(this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(654, 408);
            // 
            // ftstxtCom_Pr_Employee_Salary_Config_V1_Name
            // 
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.BackColor = System.Drawing.Color.Transparent;
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.HelpText = "";
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.LabelText = "Tên";
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.Location = new System.Drawing.Point(20, 48);
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.Name = "ftstxtCom_Pr_Employee_Salary_Config_V1_Name";
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.Size = new System.Drawing.Size(140, 19);
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.TabIndex = 1;
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Name.Text = "Tên";
            // 
            // ftstxtCom_Pr_Employee_Salary_Config_V1_Code
            // 
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.BackColor = System.Drawing.Color.Transparent;
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.HelpText = "";
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.LabelText = "Mã";
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.Location = new System.Drawing.Point(20, 15);
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.Name = "ftstxtCom_Pr_Employee_Salary_Config_V1_Code";
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.Size = new System.Drawing.Size(140, 19);
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.TabIndex = 0;
            this.ftstxtCom_Pr_Employee_Salary_Config_V1_Code.Text = "Mã";
            // 
            // ftsmemoCom_Pr_Employee_Salary_Config_V1_Content
            // 
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.BackColor = System.Drawing.Color.Aqua;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.HelpText = "";
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.LabelLength = 100;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.LabelText = "Nội dung";
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.Location = new System.Drawing.Point(2, 2);
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.Name = "ftsmemoCom_Pr_Employee_Salary_Config_V1_Content";
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.Size = new System.Drawing.Size(650, 50);
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.TabIndex = 0;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content.Text = "Nội dung";
            // 
            // ftsmemoCom_Pr_Employee_Salary_Config_V1_Description
            // 
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.BackColor = System.Drawing.Color.Magenta;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.HelpText = "";
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.IsEnterBreakLine = false;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.LabelLength = 100;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.LabelText = "Mô tả";
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.Location = new System.Drawing.Point(2, 2);
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.Name = "ftsmemoCom_Pr_Employee_Salary_Config_V1_Description";
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.Size = new System.Drawing.Size(650, 348);
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.TabIndex = 0;
            this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description.Text = "Mô tả";
            // 
            // ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto
            // 
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.BackColor = System.Drawing.Color.Transparent;
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.HelpText = "";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.LabelLenght = 100;
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.LabelText = "Sử dụng tự động";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.Location = new System.Drawing.Point(20, 209);
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.Name = "ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.Size = new System.Drawing.Size(120, 19);
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.TabIndex = 7;
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.Text = "Sử dụng tự động";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto.CheckedChanged += new System.EventHandler(this.ftschkCom_Pr_Employee_Salary_Config_V1_IsUseAuto_CheckedChanged);
            // 
            // ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name
            // 
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.BackColor = System.Drawing.Color.Transparent;
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.HelpText = "";
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.IsChanged = false;
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.LabelText = "Loại thu nhập cố định";
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.Location = new System.Drawing.Point(20, 182);
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.Name = "ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name";
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.Size = new System.Drawing.Size(180, 19);
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.TabIndex = 6;
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Pr_Calculate_Position_Type_Column_Name.Text = "Loại thu nhập cố định";
            // 
            // ftscolCom_Pr_Employee_Salary_Config_V1_BackColor
            // 
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.BackColor = System.Drawing.Color.Transparent;
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.IsChanged = false;
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.LabelLength = 100;
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.LabelText = "Màu thể hiện";
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.Location = new System.Drawing.Point(20, 150);
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.Name = "ftscolCom_Pr_Employee_Salary_Config_V1_BackColor";
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.Size = new System.Drawing.Size(180, 19);
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.TabIndex = 5;
            this.ftscolCom_Pr_Employee_Salary_Config_V1_BackColor.Text = "Màu thể hiện";
            // 
            // ftscbbCom_Pr_Employee_Salary_Config_V1_Type
            // 
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.BackColor = System.Drawing.Color.Transparent;
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.HelpText = "";
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.IsChanged = false;
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.LabelText = "Loại lương";
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.Location = new System.Drawing.Point(20, 117);
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.Name = "ftscbbCom_Pr_Employee_Salary_Config_V1_Type";
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.Size = new System.Drawing.Size(180, 19);
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.TabIndex = 4;
            this.ftscbbCom_Pr_Employee_Salary_Config_V1_Type.Text = "Loại lương";
            // 
            // ftsnumCom_Pr_Employee_Salary_Config_V1_No
            // 
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.BackColor = System.Drawing.Color.Transparent;
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.HelpText = "";
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.IsChanged = false;
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.LabelText = "Số thự tự";
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.Location = new System.Drawing.Point(20, 85);
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.Max = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.Min = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.Name = "ftsnumCom_Pr_Employee_Salary_Config_V1_No";
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.Size = new System.Drawing.Size(180, 19);
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.TabIndex = 3;
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_No.Text = "Số thự tự";
            // 
            // ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas
            // 
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.BackColor = System.Drawing.Color.Transparent;
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.HelpText = "";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.LabelLenght = 100;
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.LabelText = "Khóa cấu trúc bảng";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.Location = new System.Drawing.Point(20, 305);
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.Name = "ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.Size = new System.Drawing.Size(160, 19);
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.TabIndex = 9;
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsLockFormulas.Text = "Khóa cấu trúc bảng";
            // 
            // ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate
            // 
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.BackColor = System.Drawing.Color.Transparent;
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.HelpText = "";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.LabelLenght = 100;
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.LabelText = "Tính vào tổng thu nhập";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.Location = new System.Drawing.Point(20, 273);
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.Name = "ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate";
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.Size = new System.Drawing.Size(160, 19);
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.TabIndex = 8;
            this.ftschkCom_Pr_Employee_Salary_Config_V1_IsCalculate.Text = "Tính vào tổng thu nhập";
            // 
            // ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max
            // 
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.BackColor = System.Drawing.Color.Transparent;
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.HelpText = "";
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.IsChanged = false;
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.LabelText = "Số tiền/ tỷ lệ Max";
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.Location = new System.Drawing.Point(20, 240);
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.Min = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.Name = "ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max";
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.Size = new System.Drawing.Size(180, 19);
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.TabIndex = 8;
            this.ftsnumCom_Pr_Employee_Salary_Config_V1_Amount_Rate_Max.Text = "Số tiền/ tỷ lệ Max";
            // 
            // ftspanShadow_Main
            // 
            this.ftspanShadow_Main.BorderColor = System.Drawing.Color.Empty;
            this.ftspanShadow_Main.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ftspanShadow_Main.Controls.Add(this.splitContainer1);
            this.ftspanShadow_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftspanShadow_Main.Location = new System.Drawing.Point(0, 34);
            this.ftspanShadow_Main.Name = "ftspanShadow_Main";
            this.ftspanShadow_Main.NoBorderColor = false;
            this.ftspanShadow_Main.ShowCaption = false;
            this.ftspanShadow_Main.Size = new System.Drawing.Size(654, 408);
            this.ftspanShadow_Main.SkinBackColor = System.Drawing.SystemColors.Control;
            this.ftspanShadow_Main.TabIndex = 2;
            this.ftspanShadow_Main.Text = "ftspanShadow_Main";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Content);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ftsmemoCom_Pr_Employee_Salary_Config_V1_Description);
            this.splitContainer1.Size = new System.Drawing.Size(650, 404);
            this.splitContainer1.SplitterDistance = 54;
            this.splitContainer1.TabIndex = 0;
            // 
            // FrmPr_Employee_Salary_Config_V1_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 442);
            this.Controls.Add(this.ftspanShadow_Main);
            this.Name = "FrmPr_Employee_Salary_Config_V1_EditDetail";
            this.Text = "Cấu hình Tính lương";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.ftspanShadow_Main, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ftspanShadow_Main)).EndInit();
            this.ftspanShadow_Main.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
