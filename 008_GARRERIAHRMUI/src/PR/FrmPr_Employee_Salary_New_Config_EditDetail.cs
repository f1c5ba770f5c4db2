/*
 * A detail form for adding or editing one salary-configuration record, whose controls are bound to
 * columns of a business object's DataSet. The full constructor builds the controls, lays them out,
 * binds them and fills the combo lists; it then either starts a new record or loads one by id.
 * Last, it shows or hides the company-welfare checkbox and enables or disables the instruction
 * memo, based on the prefix of a column rule and the user's permissions. Ticking the welfare
 * checkbox clears and locks the included-in-calculation combo.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Salary_New_Config_EditDetail : global::GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom comTextCom_SalaryCode;
        private GARRERIA.Base.Controls.GARRERIAMemoCom comMemoCom_IntructionSalary;
        private GARRERIA.Base.Controls.GARRERIATextCom comTextCom_SalaryName;
        private GARRERIA.Base.Controls.GARRERIANumericCom ccnumfixedSalaryofGroup;
        private GARRERIA.Base.Controls.GARRERIAColorCom cccColorCom_SalaryColor;
        private GARRERIA.Base.Controls.GARRERIAComboCom cccmbIncludedInCalcSalaryColumn;
        private GARRERIA.Base.Controls.GARRERIAComboCom cccmbGroup;
        private GARRERIA.Base.Controls.GARRERIACheckCom cccComboCom_ConfigForCompanyWelfare;
        private GARRERIA.Base.Controls.GARRERIAMemoCom comMemoCom_SalaryConfig;
        private GARRERIA.Base.Controls.GARRERIACheckCom cccIsPrintThuNhapPlux;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkststrConNo;
        private GARRERIA.Base.Controls.GARRERIANumericCom cnumAdditionalSerialNumber;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanel;
        /// <summary>
        /// Hosts the instruction memo in its first panel and the salary-config memo in its second;
        /// it sits inside shadowPanel rather than palMain.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkbtnIsCode;
        /// <summary>
        /// Holds the column rule passed to the constructor; it is only tested by prefix against the
        /// ColumnPermission constants.
        /// </summary>
        private string columnEditRule = string.Empty;

        /// <summary>
        /// Builds the controls only, with no data object, bindings or permission rules.
        /// </summary>
        public FrmPr_Employee_Salary_New_Config_EditDetail()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// _column_name must not be null, because the constructor calls StartsWith on it. FlagNew
        /// and IdValue are set before the data steps below, which read them.
        /// </summary>
        public FrmPr_Employee_Salary_New_Config_EditDetail(GARRERIAMain ftsmain, bool isnew, bool SaveandClose, object id, string condition, string _column_name)
            : base(ftsmain, SaveandClose, condition)
        {
            columnEditRule = string.Empty;
            FlagNew = isnew;
            columnEditRule = _column_name;
            IdValue = id;
            InitializeComponent();

            //Load data
            LoadLayout();
            LayoutItems();
            // BinControls reads DataObject.DataSet, and SetControls reads
            // probjEmployee_Salary_New_Config.DataSet, so LoadData must have assigned the object
            // before these run.
            BinControls();
            //Dien data

            this.SetControls();

            if (FlagNew)
            {
                // On a new record, the save-and-new toolbar button is hidden before NewRecord
                // starts the record.
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID((object)this.IdValue);
            }

            // Under a PROTECTED rule, the checkbox shows only to users who hold
            // PermissionForUpdatePS; under any other rule, it shows only to users who lack it. For
            // example, a user with that permission sees it under PROTECTED and not under CHANGE.
            if (columnEditRule.StartsWith(GARRERIA.Base.Constants.ColumnPermission.PROTECTED))
            {
                cccComboCom_ConfigForCompanyWelfare.Visible = Permission(PermissionForUpdatePS); // cccComboCom_ConfigForCompanyWelfare
            }
            else
            {
                cccComboCom_ConfigForCompanyWelfare.Visible = !(Permission(PermissionForUpdatePS)); // cccComboCom_ConfigForCompanyWelfare
            }

            // Rules that start with CONSTANTS, CHANGE, BELONGTO or CALCULATE gate the instruction
            // memo on the coefficient-formula permission; every other rule uses the
            // condition-formula permission.
            if ( (columnEditRule.StartsWith(GARRERIA.Base.Constants.ColumnPermission.CONSTANTS))
                || (columnEditRule.StartsWith(GARRERIA.Base.Constants.ColumnPermission.CHANGE))
                || (columnEditRule.StartsWith(GARRERIA.Base.Constants.ColumnPermission.BELONGTO))
                || (columnEditRule.StartsWith(GARRERIA.Base.Constants.ColumnPermission.CALCULATE))
                )
            {
                comMemoCom_IntructionSalary.Enabled = Permission(PermissionForUpdateCoefficientFormula);
            }
            else
            {
                comMemoCom_IntructionSalary.Enabled = Permission(PermissionForUpdateConditionFormula);
            }
        }

        /// <summary>
        /// Typed alias of DataObject; it stays null until the first LoadData call.
        /// </summary>
        GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config probjEmployee_Salary_New_Config = null;
        /// <summary>
        /// The first call creates the business object and keeps a typed reference to it. Later
        /// calls reload through that same object instead of replacing DataObject, which the bound
        /// controls refer to.
        /// </summary>
        public override void LoadData()
        {
            if (probjEmployee_Salary_New_Config == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config(GARRERIAMain, IsNewRecord);
                probjEmployee_Salary_New_Config = (GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config)DataObject;
            }
            else
            {
                probjEmployee_Salary_New_Config.LoadData();
            }
        }

        /// <summary>
        /// Binds each control's editor on its EditValue property to a "TableName.Column" path in
        /// DataObject.DataSet. Each column constant must name a column of that table.
        /// </summary>
        public override void BinControls()
        {
            Binding bpcomTextCom_SalaryCode = this.comTextCom_SalaryCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_SALARY_CODE);
            Binding bpcomTextCom_SalaryName = this.comTextCom_SalaryName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_SALARY_NAME);
            Binding bpcomMemoCom_IntructionSalary = this.comMemoCom_IntructionSalary.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_INTRUCTION_SALARY);
            Binding bpcomMemoCom_SalaryConfig = this.comMemoCom_SalaryConfig.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_SALARY_CONFIG);
            Binding bpcomCheckCom_ConfigForCompanyWelfare = this.cccComboCom_ConfigForCompanyWelfare.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_CONFIGFORCOMPANYWELFARE);

            Binding bpcomCheckCom_IsCodeSalary = this.chkbtnIsCode.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_ISCODESALARY);
            Binding bpcomComboCom_PrSalaryGroup = this.cccmbGroup.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_PR_SALARY_GROUP_CODE);
            Binding bpcomColorCom_SalaryColor = this.cccColorCom_SalaryColor.ColorEdit.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_SALARY_COLOR);

            Binding bpcomComboCom_IncludedInCalcSalaryColumn = this.cccmbIncludedInCalcSalaryColumn.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_INCLUDEDINCALCSALARYCOLUMN);
            Binding bpcomNumericCom_FixedSalaryOfGroup = ccnumfixedSalaryofGroup.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_FIXEDSALARYOFGROUP);
            Binding bpcomCheckStringCom_IsConditionNo = this.chkststrConNo.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_ISCONDITIONNO);
            Binding bpcomCheckCom_IsPrintThuNhapPlux = this.cccIsPrintThuNhapPlux.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_IS_PRINT_THU_NHAP_PLUX);
            Binding bpcomNumericCom_AdditionalSerialNumber = cnumAdditionalSerialNumber.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Config.COLUMN_NAME_ADDITIONALSERIALNUMBER);

        }
        /// <summary>
        /// Fills the group combo from the group table in the business object's DataSet, with the
        /// code column as the value and the name column as the text, and fills the included-column
        /// combo from the calculate-position types.
        /// </summary>
        public override void SetControls()
        {
            comTextCom_SalaryCode.SetCase(false);
            cccmbGroup.Set(this.GARRERIAMain, Pr_Employee_Salary_New_Config_Group.TABLE_NAME, this.probjEmployee_Salary_New_Config.DataSet, Pr_Employee_Salary_New_Config_Group.COLUMN_NAME_CODE, Pr_Employee_Salary_New_Config_Group.COLUMN_NAME_NAME, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            cccmbIncludedInCalcSalaryColumn.Set(Pr_Calculate_Position_Type.GetPrCalculatePositionType(GARRERIAMain));
        }

        /// <summary>
        /// Runs the base layout first, then disables the salary code field for both new and
        /// existing records.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            comTextCom_SalaryCode.Enabled = false;
        }

        /// <summary>
        /// When the box is ticked, an info message appears only if the combo holds a value that is
        /// neither blank nor NONE. In every case the combo is then cleared to an empty string and
        /// disabled. For example, NONE is cleared silently, while any other value triggers the
        /// message before it is cleared. Unticking the box re-enables the combo but does not
        /// restore its old value.
        /// </summary>
        private void cccComboCom_ConfigForCompanyWelfare_CheckedChanged(object sender, EventArgs e)
        {
            if (cccComboCom_ConfigForCompanyWelfare.CheckBox.Checked)
            {
                // A null EditValue is checked first, because the next test calls ToString on it.
                if(cccmbIncludedInCalcSalaryColumn.ComboBox.EditValue!=null)
                {
                    if(cccmbIncludedInCalcSalaryColumn.ComboBox.EditValue.ToString().Trim() != string.Empty)
                    {
                        if (cccmbIncludedInCalcSalaryColumn.ComboBox.EditValue.ToString().Trim() != Pr_Calculate_Position_Type.NONE)
                        {                            
                            GARRERIAMessageBox.ShowInfoMessage("Lương [" + cccmbIncludedInCalcSalaryColumn.Text + "] không thể là [" +
                                        cccmbIncludedInCalcSalaryColumn.ComboBox.EditValue.ToString() + "], bạn phải chọn giá trị trong hàng 'Loại' là 'NONE' .");                     
                        }
                    }
                }
                cccmbIncludedInCalcSalaryColumn.ComboBox.EditValue = string.Empty;
                cccmbIncludedInCalcSalaryColumn.Enabled = false;
            }
            else
            {
                cccmbIncludedInCalcSalaryColumn.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose with disposing true, then
        /// always defers to the base form.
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
        /// Layout numbers and texts are read from IntConstants and StringTable by key, and each
        /// flag becomes a boolean by comparing the stored number with zero. Of these controls, only
        /// the welfare checkbox has an event handler attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.comTextCom_SalaryCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.comTextCom_SalaryName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.comMemoCom_IntructionSalary = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.comMemoCom_SalaryConfig = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.cccComboCom_ConfigForCompanyWelfare = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cccmbGroup = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cccColorCom_SalaryColor = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.cccmbIncludedInCalcSalaryColumn = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ccnumfixedSalaryofGroup = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.chkststrConNo = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cccIsPrintThuNhapPlux = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cnumAdditionalSerialNumber = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.chkbtnIsCode = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.shadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158408), IntConstants.Get(158412), IntConstants.Get(158416), IntConstants.Get(158420));
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(158424), IntConstants.Get(158428));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.Get(158432) != 0;
            this.palMain.Controls.Add(this.comTextCom_SalaryCode);
            this.palMain.Controls.Add(this.comTextCom_SalaryName);
            this.palMain.Controls.Add(this.chkbtnIsCode);
            this.palMain.Controls.Add(this.cccIsPrintThuNhapPlux);
            this.palMain.Controls.Add(this.chkststrConNo);
            this.palMain.Controls.Add(this.cccComboCom_ConfigForCompanyWelfare);
            this.palMain.Controls.Add(this.cccmbGroup);
            this.palMain.Controls.Add(this.cnumAdditionalSerialNumber);
            this.palMain.Controls.Add(this.cccmbIncludedInCalcSalaryColumn);
            this.palMain.Controls.Add(this.ccnumfixedSalaryofGroup);
            this.palMain.Controls.Add(this.cccColorCom_SalaryColor);
            this.palMain.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(158436);
            this.palMain.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158440));
            this.palMain.Size = new System.Drawing.Size(IntConstants.Get(158444), IntConstants.Get(158448));
            // 
            // comTextCom_SalaryCode
            // 
            this.comTextCom_SalaryCode.BackColor = System.Drawing.Color.Transparent;
            this.comTextCom_SalaryCode.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(158452);
            this.comTextCom_SalaryCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comTextCom_SalaryCode.HelpText = "";
            this.comTextCom_SalaryCode.LabelLength = IntConstants.Get(158456);
            this.comTextCom_SalaryCode.LabelText = StringTable.Get(406470);
            this.comTextCom_SalaryCode.Location = new System.Drawing.Point(IntConstants.Get(158460), IntConstants.Get(158464));
            this.comTextCom_SalaryCode.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158468));
            this.comTextCom_SalaryCode.Name = StringTable.Get(406483);
            this.comTextCom_SalaryCode.Size = new System.Drawing.Size(IntConstants.Get(158472), IntConstants.Get(158476));
            this.comTextCom_SalaryCode.TabIndex = IntConstants.Get(158480);
            this.comTextCom_SalaryCode.Text = StringTable.Get(406470);
            // 
            // comTextCom_SalaryName
            // 
            this.comTextCom_SalaryName.BackColor = System.Drawing.Color.Transparent;
            this.comTextCom_SalaryName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(158484);
            this.comTextCom_SalaryName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comTextCom_SalaryName.HelpText = "";
            this.comTextCom_SalaryName.LabelLength = IntConstants.Get(158488);
            this.comTextCom_SalaryName.LabelText = StringTable.Get(405520);
            this.comTextCom_SalaryName.Location = new System.Drawing.Point(IntConstants.Get(158492), IntConstants.Get(158496));
            this.comTextCom_SalaryName.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158500));
            this.comTextCom_SalaryName.Name = StringTable.Get(406512);
            this.comTextCom_SalaryName.Size = new System.Drawing.Size(IntConstants.Get(158504), IntConstants.Get(158508));
            this.comTextCom_SalaryName.TabIndex = IntConstants.Get(158512);
            this.comTextCom_SalaryName.Text = StringTable.Get(405520);
            // 
            // comMemoCom_IntructionSalary
            // 
            this.comMemoCom_IntructionSalary.BackColor = System.Drawing.Color.Aqua;
            this.comMemoCom_IntructionSalary.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(158516);
            this.comMemoCom_IntructionSalary.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(158520);
            this.comMemoCom_IntructionSalary.HelpText = "";
            this.comMemoCom_IntructionSalary.LabelLength = IntConstants.Get(158524);
            this.comMemoCom_IntructionSalary.LabelPosition = (GARRERIA.Base.Controls.Position)IntConstants.Get(158528);
            this.comMemoCom_IntructionSalary.LabelText = StringTable.Get(310825);
            this.comMemoCom_IntructionSalary.Location = new System.Drawing.Point(IntConstants.Get(158532), IntConstants.Get(158536));
            this.comMemoCom_IntructionSalary.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158540));
            this.comMemoCom_IntructionSalary.Name = StringTable.Get(406545);
            this.comMemoCom_IntructionSalary.Size = new System.Drawing.Size(IntConstants.Get(158544), IntConstants.Get(158548));
            this.comMemoCom_IntructionSalary.TabIndex = IntConstants.Get(158552);
            this.comMemoCom_IntructionSalary.Text = StringTable.Get(310825);
            // 
            // comMemoCom_SalaryConfig
            // 
            this.comMemoCom_SalaryConfig.BackColor = System.Drawing.Color.Magenta;
            this.comMemoCom_SalaryConfig.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(158556);
            this.comMemoCom_SalaryConfig.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(158560);
            this.comMemoCom_SalaryConfig.HelpText = "";
            this.comMemoCom_SalaryConfig.IsEnterBreakLine = IntConstants.Get(158564) != 0;
            this.comMemoCom_SalaryConfig.LabelLength = IntConstants.Get(158568);
            this.comMemoCom_SalaryConfig.LabelPosition = (GARRERIA.Base.Controls.Position)IntConstants.Get(158572);
            this.comMemoCom_SalaryConfig.LabelText = StringTable.Get(406566);
            this.comMemoCom_SalaryConfig.Location = new System.Drawing.Point(IntConstants.Get(158576), IntConstants.Get(158580));
            this.comMemoCom_SalaryConfig.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158584));
            this.comMemoCom_SalaryConfig.Name = StringTable.Get(406595);
            this.comMemoCom_SalaryConfig.Size = new System.Drawing.Size(IntConstants.Get(158588), IntConstants.Get(158592));
            this.comMemoCom_SalaryConfig.TabIndex = IntConstants.Get(158596);
            this.comMemoCom_SalaryConfig.Text = StringTable.Get(406566);
            // 
            // cccComboCom_ConfigForCompanyWelfare
            // 
            this.cccComboCom_ConfigForCompanyWelfare.BackColor = System.Drawing.Color.Transparent;
            this.cccComboCom_ConfigForCompanyWelfare.HelpText = "";
            this.cccComboCom_ConfigForCompanyWelfare.LabelLenght = IntConstants.Get(158600);
            this.cccComboCom_ConfigForCompanyWelfare.LabelText = StringTable.Get(406632);
            this.cccComboCom_ConfigForCompanyWelfare.Location = new System.Drawing.Point(IntConstants.Get(158604), IntConstants.Get(158608));
            this.cccComboCom_ConfigForCompanyWelfare.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158612));
            this.cccComboCom_ConfigForCompanyWelfare.Name = StringTable.Get(406653);
            this.cccComboCom_ConfigForCompanyWelfare.Size = new System.Drawing.Size(IntConstants.Get(158616), IntConstants.Get(158620));
            this.cccComboCom_ConfigForCompanyWelfare.TabIndex = IntConstants.Get(158624);
            this.cccComboCom_ConfigForCompanyWelfare.Text = StringTable.Get(406632);
            this.cccComboCom_ConfigForCompanyWelfare.CheckedChanged += new System.EventHandler(this.cccComboCom_ConfigForCompanyWelfare_CheckedChanged);
            // 
            // cccmbGroup
            // 
            this.cccmbGroup.BackColor = System.Drawing.Color.Transparent;
            this.cccmbGroup.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cccmbGroup.HelpText = "";
            this.cccmbGroup.IsChanged = IntConstants.Get(158628) != 0;
            this.cccmbGroup.LabelLength = IntConstants.Get(158632);
            this.cccmbGroup.LabelText = StringTable.Get(428536);
            this.cccmbGroup.Location = new System.Drawing.Point(IntConstants.Get(158636), IntConstants.Get(158640));
            this.cccmbGroup.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158644));
            this.cccmbGroup.Name = StringTable.Get(406707);
            this.cccmbGroup.Size = new System.Drawing.Size(IntConstants.Get(158648), IntConstants.Get(158652));
            this.cccmbGroup.TabIndex = IntConstants.Get(158656);
            this.cccmbGroup.Text = StringTable.Get(428536);
            // 
            // cccColorCom_SalaryColor
            // 
            this.cccColorCom_SalaryColor.BackColor = System.Drawing.Color.Transparent;
            this.cccColorCom_SalaryColor.IsChanged = IntConstants.Get(158660) != 0;
            this.cccColorCom_SalaryColor.LabelLength = IntConstants.Get(158664);
            this.cccColorCom_SalaryColor.LabelText = StringTable.Get(406734);
            this.cccColorCom_SalaryColor.Location = new System.Drawing.Point(IntConstants.Get(158668), IntConstants.Get(158672));
            this.cccColorCom_SalaryColor.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158676));
            this.cccColorCom_SalaryColor.Name = StringTable.Get(406741);
            this.cccColorCom_SalaryColor.Size = new System.Drawing.Size(IntConstants.Get(158680), IntConstants.Get(158684));
            this.cccColorCom_SalaryColor.TabIndex = IntConstants.Get(158688);
            this.cccColorCom_SalaryColor.Text = StringTable.Get(406734);
            // 
            // cccmbIncludedInCalcSalaryColumn
            // 
            this.cccmbIncludedInCalcSalaryColumn.BackColor = System.Drawing.Color.Transparent;
            this.cccmbIncludedInCalcSalaryColumn.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cccmbIncludedInCalcSalaryColumn.HelpText = "";
            this.cccmbIncludedInCalcSalaryColumn.IsChanged = IntConstants.Get(158692) != 0;
            this.cccmbIncludedInCalcSalaryColumn.LabelLength = IntConstants.Get(158696);
            this.cccmbIncludedInCalcSalaryColumn.LabelText = StringTable.Get(406772);
            this.cccmbIncludedInCalcSalaryColumn.Location = new System.Drawing.Point(IntConstants.Get(158700), IntConstants.Get(158704));
            this.cccmbIncludedInCalcSalaryColumn.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158708));
            this.cccmbIncludedInCalcSalaryColumn.Name = StringTable.Get(406795);
            this.cccmbIncludedInCalcSalaryColumn.Size = new System.Drawing.Size(IntConstants.Get(158712), IntConstants.Get(158716));
            this.cccmbIncludedInCalcSalaryColumn.TabIndex = IntConstants.Get(158720);
            this.cccmbIncludedInCalcSalaryColumn.Text = StringTable.Get(406772);
            // 
            // ccnumfixedSalaryofGroup
            // 
            this.ccnumfixedSalaryofGroup.BackColor = System.Drawing.Color.Transparent;
            this.ccnumfixedSalaryofGroup.HelpText = "";
            this.ccnumfixedSalaryofGroup.IsChanged = IntConstants.Get(158724) != 0;
            this.ccnumfixedSalaryofGroup.LabelLength = IntConstants.Get(158728);
            this.ccnumfixedSalaryofGroup.LabelText = StringTable.Get(406826);
            this.ccnumfixedSalaryofGroup.Location = new System.Drawing.Point(IntConstants.Get(158732), IntConstants.Get(158736));
            this.ccnumfixedSalaryofGroup.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158740));
            this.ccnumfixedSalaryofGroup.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(158744)));
            this.ccnumfixedSalaryofGroup.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(158748)));
            this.ccnumfixedSalaryofGroup.Name = StringTable.Get(406851);
            this.ccnumfixedSalaryofGroup.Size = new System.Drawing.Size(IntConstants.Get(158752), IntConstants.Get(158756));
            this.ccnumfixedSalaryofGroup.TabIndex = IntConstants.Get(158760);
            this.ccnumfixedSalaryofGroup.Text = StringTable.Get(406826);
            // 
            // chkststrConNo
            // 
            this.chkststrConNo.BackColor = System.Drawing.Color.Transparent;
            this.chkststrConNo.HelpText = "";
            this.chkststrConNo.LabelLenght = IntConstants.Get(158764);
            this.chkststrConNo.LabelText = StringTable.Get(406886);
            this.chkststrConNo.Location = new System.Drawing.Point(IntConstants.Get(158768), IntConstants.Get(158772));
            this.chkststrConNo.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158776));
            this.chkststrConNo.Name = StringTable.Get(406913);
            this.chkststrConNo.Size = new System.Drawing.Size(IntConstants.Get(158780), IntConstants.Get(158784));
            this.chkststrConNo.TabIndex = IntConstants.Get(158788);
            this.chkststrConNo.Text = StringTable.Get(406886);
            // 
            // cccIsPrintThuNhapPlux
            // 
            this.cccIsPrintThuNhapPlux.BackColor = System.Drawing.Color.Transparent;
            this.cccIsPrintThuNhapPlux.HelpText = "";
            this.cccIsPrintThuNhapPlux.LabelLenght = IntConstants.Get(158792);
            this.cccIsPrintThuNhapPlux.LabelText = StringTable.Get(406934);
            this.cccIsPrintThuNhapPlux.Location = new System.Drawing.Point(IntConstants.Get(158796), IntConstants.Get(158800));
            this.cccIsPrintThuNhapPlux.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158804));
            this.cccIsPrintThuNhapPlux.Name = StringTable.Get(406951);
            this.cccIsPrintThuNhapPlux.Size = new System.Drawing.Size(IntConstants.Get(158808), IntConstants.Get(158812));
            this.cccIsPrintThuNhapPlux.TabIndex = IntConstants.Get(158816);
            this.cccIsPrintThuNhapPlux.Text = StringTable.Get(406934);
            // 
            // cnumAdditionalSerialNumber
            // 
            this.cnumAdditionalSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.cnumAdditionalSerialNumber.HelpText = "";
            this.cnumAdditionalSerialNumber.IsChanged = IntConstants.Get(158820) != 0;
            this.cnumAdditionalSerialNumber.LabelText = StringTable.Get(406976);
            this.cnumAdditionalSerialNumber.Location = new System.Drawing.Point(IntConstants.Get(158824), IntConstants.Get(158828));
            this.cnumAdditionalSerialNumber.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158832));
            this.cnumAdditionalSerialNumber.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(158836)));
            this.cnumAdditionalSerialNumber.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(158840)));
            this.cnumAdditionalSerialNumber.Name = StringTable.Get(407003);
            this.cnumAdditionalSerialNumber.Size = new System.Drawing.Size(IntConstants.Get(158844), IntConstants.Get(158848));
            this.cnumAdditionalSerialNumber.TabIndex = IntConstants.Get(158852);
            this.cnumAdditionalSerialNumber.Text = StringTable.Get(406976);
            // 
            // shadowPanel
            // 
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(158856);
            this.shadowPanel.Controls.Add(this.splitContainer);
            this.shadowPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(158860);
            this.shadowPanel.Location = new System.Drawing.Point(IntConstants.Get(158864), IntConstants.Get(158868));
            this.shadowPanel.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158872));
            this.shadowPanel.Name = StringTable.Get(94817);
            this.shadowPanel.NoBorderColor = IntConstants.Get(158876) != 0;
            this.shadowPanel.ShowCaption = IntConstants.Get(158880) != 0;
            this.shadowPanel.Size = new System.Drawing.Size(IntConstants.Get(158884), IntConstants.Get(158888));
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = IntConstants.Get(158892);
            this.shadowPanel.Text = StringTable.Get(94817);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(158896);
            this.splitContainer.Location = new System.Drawing.Point(IntConstants.Get(158900), IntConstants.Get(158904));
            this.splitContainer.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158908));
            this.splitContainer.Name = StringTable.Get(371236);
            this.splitContainer.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(158912);
            this.splitContainer.Panel1.Controls.Add(this.comMemoCom_IntructionSalary);
            this.splitContainer.Panel2.Controls.Add(this.comMemoCom_SalaryConfig);
            this.splitContainer.Size = new System.Drawing.Size(IntConstants.Get(158916), IntConstants.Get(158920));
            this.splitContainer.SplitterDistance = IntConstants.Get(158924);
            this.splitContainer.SplitterWidth = IntConstants.Get(158928);
            this.splitContainer.TabIndex = IntConstants.Get(158932);
            // 
            // chkbtnIsCode
            // 
            this.chkbtnIsCode.BackColor = System.Drawing.Color.Transparent;
            this.chkbtnIsCode.HelpText = "";
            this.chkbtnIsCode.LabelLenght = IntConstants.Get(158936);
            this.chkbtnIsCode.LabelText = StringTable.Get(428573);
            this.chkbtnIsCode.Location = new System.Drawing.Point(IntConstants.Get(158940), IntConstants.Get(158944));
            this.chkbtnIsCode.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158948));
            this.chkbtnIsCode.Name = StringTable.Get(428592);
            this.chkbtnIsCode.Size = new System.Drawing.Size(IntConstants.Get(158952), IntConstants.Get(158956));
            this.chkbtnIsCode.TabIndex = IntConstants.Get(158960);
            this.chkbtnIsCode.Text = StringTable.Get(428573);
            // 
            // FrmPr_Employee_Salary_New_Config_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(158964), IntConstants.FloatResources(158968));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(158972);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(158976), IntConstants.Get(158980));
            this.Controls.Add(this.shadowPanel);
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(158984), IntConstants.Get(158988), IntConstants.Get(158992), IntConstants.Get(158996));
            this.Name = StringTable.Get(428615);
            this.Text = StringTable.Get(428702);
            this.Controls.SetChildIndex(this.toolbar, IntConstants.Get(159000));
            this.Controls.SetChildIndex(this.palMain, IntConstants.Get(159004));
            this.Controls.SetChildIndex(this.shadowPanel, IntConstants.Get(159008));
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(159012) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.shadowPanel.ResumeLayout(IntConstants.Get(159016) != 0);
            this.splitContainer.Panel1.ResumeLayout(IntConstants.Get(159020) != 0);
            this.splitContainer.Panel2.ResumeLayout(IntConstants.Get(159024) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(IntConstants.Get(159028) != 0);
            this.ResumeLayout(IntConstants.Get(159032) != 0);
        }
    }
}
