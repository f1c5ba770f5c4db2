/*
 * Edits the social insurance option settings, with thirteen text controls bound to the columns of
 * one table in the Si_Option business object's DataSet. The constructors fix the setup order:
 * build the controls, make sure a data object exists, apply the saved layout, bind the controls,
 * then trim the toolbar. The list-driven constructor then either creates a new record or loads one
 * by id. The single-argument constructor creates the Si_Option object itself through LoadData
 * before binding.
 */
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.XtraBars;
using Resources;

namespace GARRERIA.HRMUI.SI
{
    public class FrmHrm_Si_Option : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject; it stays null until LoadData
        /// first runs, and LoadData uses that null to decide between creating and reloading.
        /// </summary>
        private GARRERIA.HRMBusiness.SI.Si_Option objSIOption;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpOptions;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpAdditional;
        /// <summary>
        /// Each of these text controls is bound in BinControls to one SI_ column through its inner
        /// Textbox.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_General_Insurance_Rate;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Company_Insurance_Rate;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Jobless_Ins_Period_Valid;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Jobless_Ins_Max_Process;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Soc_Ins_Salary_Ratio;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Soc_Ins_Region_Ratio;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Soc_Ins_Basic_Salary;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Jobless_Ins_Base;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Jobless_Ins_Seniority;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Jobless_Ins_Valid;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Soc_Ins_Max_Process;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Soc_Ins_Seniority;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Si_Sick_Rate;

        /// <summary>
        /// This method call if we want to change status property of some controls
        /// </summary>
        public override void SetControls()
        {
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.SaveCloseVisible = BarItemVisibility.Never;
            toolbar.NextVisible = BarItemVisibility.Never;
            toolbar.PreviousVisible = BarItemVisibility.Never;
            toolbar.UndoVisible = BarItemVisibility.Never;
            toolbar.CopyVisible = BarItemVisibility.Never;
            toolbar.SaveCloseVisible = BarItemVisibility.OnlyInExtendedMenu;
            toolbar.DeleteVisible = BarItemVisibility.Never;
            toolbar.SaveNewVisible = BarItemVisibility.OnlyInExtendedMenu;
        }

        /// <summary>
        /// Builds the controls only; no data object, bindings or toolbar changes are set up.
        /// </summary>
        public FrmHrm_Si_Option()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Parent list, new flag and id are stored before anything else. The bindings are in place
        /// before NewRecord or LoadDataByID fills the record.
        /// </summary>
        public FrmHrm_Si_Option(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            base.LoadLayout();
            LayoutItems();

            BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(this.IdValue);
            }
        }

        /// <summary>
        /// Calls LoadData first because BinControls reads DataObject.DataSet and
        /// DataObject.TableName, and these need a data object to exist.
        /// </summary>
        public FrmHrm_Si_Option(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            InitializeComponent();
            LoadData();
            base.LoadLayout();
            LayoutItems();

            BinControls();
            SetControls();
        }

        /// <summary>
        /// The first call creates Si_Option and keeps it in both DataObject and objSIOption. Any
        /// later call reloads the existing object instead of replacing it, so the bindings made
        /// against its DataSet remain valid.
        /// </summary>
        public override void LoadData()
        {
            if (this.objSIOption == null)
            {
                DataObject = new GARRERIA.HRMBusiness.SI.Si_Option(GARRERIAMain, true);
                this.objSIOption = (GARRERIA.HRMBusiness.SI.Si_Option)DataObject;
            }
            else
            {
                objSIOption.LoadData();
            }
        }

        /// <summary>
        /// This method is used to bind controls to set property
        /// </summary>
        public override void BinControls()
        {
            System.Windows.Forms.Binding cbd = this.txt_Si_Company_Insurance_Rate.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_COMPANY_INSURANCE_RATE");
            System.Windows.Forms.Binding cbe = this.txt_Si_General_Insurance_Rate.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_GENERAL_INSURANCE_RATE");
            System.Windows.Forms.Binding cbf = this.txt_Si_Sick_Rate.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_SICK_RATE");
            System.Windows.Forms.Binding cbg = this.txt_Si_Soc_Ins_Max_Process.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_SOC_INS_MAX_PROCESS");
            System.Windows.Forms.Binding cbh = this.txt_Si_Soc_Ins_Seniority.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_SOC_INS_SENIORITY");
            System.Windows.Forms.Binding cbi = this.txt_Si_Soc_Ins_Basic_Salary.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_SOC_INS_BASIC_SALARY");
            System.Windows.Forms.Binding cbj = this.txt_Si_Soc_Ins_Region_Ratio.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_SOC_INS_REGION_RATIO");
            System.Windows.Forms.Binding cbk = this.txt_Si_Soc_Ins_Salary_Ratio.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_SOC_INS_SALARY_RATIO");
            System.Windows.Forms.Binding cbl = this.txt_Si_Jobless_Ins_Valid.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_JOBLESS_INS_VALID");
            System.Windows.Forms.Binding cbm = this.txt_Si_Jobless_Ins_Seniority.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_JOBLESS_INS_SENIORITY");
            System.Windows.Forms.Binding cbn = this.txt_Si_Jobless_Ins_Base.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_JOBLESS_INS_BASE");
            System.Windows.Forms.Binding cbo = this.txt_Si_Jobless_Ins_Max_Process.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_JOBLESS_INS_MAX_PROCESS");
            System.Windows.Forms.Binding cbp = this.txt_Si_Jobless_Ins_Period_Valid.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SI_JOBLESS_INS_PERIOD_VALID");
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// releases its own resources.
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
        /// Takes every size, position, tab index, name and caption from IntConstants and
        /// StringTable by key. Eleven rate and insurance fields go into grpOptions and the two
        /// remaining jobless fields into grpAdditional. Layout is suspended and initialization
        /// begun first, then both are ended and resumed in matching pairs.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpOptions = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txt_Si_Company_Insurance_Rate = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_General_Insurance_Rate = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Sick_Rate = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Soc_Ins_Seniority = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Soc_Ins_Max_Process = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Jobless_Ins_Valid = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Jobless_Ins_Seniority = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Jobless_Ins_Base = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Soc_Ins_Basic_Salary = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Soc_Ins_Region_Ratio = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Soc_Ins_Salary_Ratio = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.grpAdditional = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txt_Si_Jobless_Ins_Max_Process = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Si_Jobless_Ins_Period_Valid = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
            this.grpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAdditional)).BeginInit();
            this.grpAdditional.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(54756), IntConstants.Get(54760));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.Get(54764) != 0;
            this.palMain.Controls.Add(this.grpOptions);
            this.palMain.Controls.Add(this.grpAdditional);
            this.palMain.NoBorderColor = IntConstants.Get(54768) != 0;
            this.palMain.Size = new System.Drawing.Size(IntConstants.Get(54772), IntConstants.Get(54776));
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.txt_Si_Company_Insurance_Rate);
            this.grpOptions.Controls.Add(this.txt_Si_General_Insurance_Rate);
            this.grpOptions.Controls.Add(this.txt_Si_Sick_Rate);
            this.grpOptions.Controls.Add(this.txt_Si_Soc_Ins_Seniority);
            this.grpOptions.Controls.Add(this.txt_Si_Soc_Ins_Max_Process);
            this.grpOptions.Controls.Add(this.txt_Si_Jobless_Ins_Valid);
            this.grpOptions.Controls.Add(this.txt_Si_Jobless_Ins_Seniority);
            this.grpOptions.Controls.Add(this.txt_Si_Jobless_Ins_Base);
            this.grpOptions.Controls.Add(this.txt_Si_Soc_Ins_Basic_Salary);
            this.grpOptions.Controls.Add(this.txt_Si_Soc_Ins_Region_Ratio);
            this.grpOptions.Controls.Add(this.txt_Si_Soc_Ins_Salary_Ratio);
            this.grpOptions.Location = new System.Drawing.Point(IntConstants.Get(54780), IntConstants.Get(54784));
            this.grpOptions.Name = StringTable.Get(191326);
            this.grpOptions.Size = new System.Drawing.Size(IntConstants.Get(54788), IntConstants.Get(54792));
            this.grpOptions.TabIndex = IntConstants.Get(54796);
            this.grpOptions.Text = StringTable.Get(191351);
            // 
            // txt_Si_Company_Insurance_Rate
            // 
            this.txt_Si_Company_Insurance_Rate.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Company_Insurance_Rate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Company_Insurance_Rate.HelpText = "";
            this.txt_Si_Company_Insurance_Rate.LabelText = StringTable.Get(191444);
            this.txt_Si_Company_Insurance_Rate.Location = new System.Drawing.Point(IntConstants.Get(54804), IntConstants.Get(54808));
            this.txt_Si_Company_Insurance_Rate.Name = StringTable.Get(191463);
            this.txt_Si_Company_Insurance_Rate.Size = new System.Drawing.Size(IntConstants.Get(54812), IntConstants.Get(54816));
            this.txt_Si_Company_Insurance_Rate.TabIndex = IntConstants.Get(54820);
            this.txt_Si_Company_Insurance_Rate.Text = StringTable.Get(191444);
            // 
            // txt_Si_General_Insurance_Rate
            // 
            this.txt_Si_General_Insurance_Rate.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_General_Insurance_Rate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_General_Insurance_Rate.HelpText = "";
            this.txt_Si_General_Insurance_Rate.LabelText = StringTable.Get(191490);
            this.txt_Si_General_Insurance_Rate.Location = new System.Drawing.Point(IntConstants.Get(54828), IntConstants.Get(54832));
            this.txt_Si_General_Insurance_Rate.Name = StringTable.Get(98515);
            this.txt_Si_General_Insurance_Rate.Size = new System.Drawing.Size(IntConstants.Get(54836), IntConstants.Get(54840));
            this.txt_Si_General_Insurance_Rate.TabIndex = IntConstants.Get(54844);
            this.txt_Si_General_Insurance_Rate.Text = StringTable.Get(191490);
            // 
            // txt_Si_Sick_Rate
            // 
            this.txt_Si_Sick_Rate.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Sick_Rate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Sick_Rate.HelpText = "";
            this.txt_Si_Sick_Rate.LabelText = StringTable.Get(191511);
            this.txt_Si_Sick_Rate.Location = new System.Drawing.Point(IntConstants.Get(54852), IntConstants.Get(54856));
            this.txt_Si_Sick_Rate.Name = StringTable.Get(191526);
            this.txt_Si_Sick_Rate.Size = new System.Drawing.Size(IntConstants.Get(54860), IntConstants.Get(54864));
            this.txt_Si_Sick_Rate.TabIndex = IntConstants.Get(54868);
            this.txt_Si_Sick_Rate.Text = StringTable.Get(191511);
            // 
            // txt_Si_Soc_Ins_Seniority
            // 
            this.txt_Si_Soc_Ins_Seniority.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Soc_Ins_Seniority.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Soc_Ins_Seniority.HelpText = "";
            this.txt_Si_Soc_Ins_Seniority.LabelText = StringTable.Get(191555);
            this.txt_Si_Soc_Ins_Seniority.Location = new System.Drawing.Point(IntConstants.Get(54876), IntConstants.Get(54880));
            this.txt_Si_Soc_Ins_Seniority.Name = StringTable.Get(191576);
            this.txt_Si_Soc_Ins_Seniority.Size = new System.Drawing.Size(IntConstants.Get(54884), IntConstants.Get(54888));
            this.txt_Si_Soc_Ins_Seniority.TabIndex = IntConstants.Get(54892);
            this.txt_Si_Soc_Ins_Seniority.Text = StringTable.Get(191555);
            // 
            // txt_Si_Soc_Ins_Max_Process
            // 
            this.txt_Si_Soc_Ins_Max_Process.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Soc_Ins_Max_Process.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Soc_Ins_Max_Process.HelpText = "";
            this.txt_Si_Soc_Ins_Max_Process.LabelText = StringTable.Get(191615);
            this.txt_Si_Soc_Ins_Max_Process.Location = new System.Drawing.Point(IntConstants.Get(54900), IntConstants.Get(54904));
            this.txt_Si_Soc_Ins_Max_Process.Name = StringTable.Get(191644);
            this.txt_Si_Soc_Ins_Max_Process.Size = new System.Drawing.Size(IntConstants.Get(54908), IntConstants.Get(54912));
            this.txt_Si_Soc_Ins_Max_Process.TabIndex = IntConstants.Get(54916);
            this.txt_Si_Soc_Ins_Max_Process.Text = StringTable.Get(191615);
            // 
            // txt_Si_Jobless_Ins_Valid
            // 
            this.txt_Si_Jobless_Ins_Valid.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Jobless_Ins_Valid.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Jobless_Ins_Valid.HelpText = "";
            this.txt_Si_Jobless_Ins_Valid.LabelText = StringTable.Get(191675);
            this.txt_Si_Jobless_Ins_Valid.Location = new System.Drawing.Point(IntConstants.Get(54924), IntConstants.Get(54928));
            this.txt_Si_Jobless_Ins_Valid.Name = StringTable.Get(191696);
            this.txt_Si_Jobless_Ins_Valid.Size = new System.Drawing.Size(IntConstants.Get(54932), IntConstants.Get(54936));
            this.txt_Si_Jobless_Ins_Valid.TabIndex = IntConstants.Get(54940);
            this.txt_Si_Jobless_Ins_Valid.Text = StringTable.Get(191675);
            // 
            // txt_Si_Jobless_Ins_Seniority
            // 
            this.txt_Si_Jobless_Ins_Seniority.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Jobless_Ins_Seniority.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Jobless_Ins_Seniority.HelpText = "";
            this.txt_Si_Jobless_Ins_Seniority.LabelText = StringTable.Get(191675);
            this.txt_Si_Jobless_Ins_Seniority.Location = new System.Drawing.Point(IntConstants.Get(54948), IntConstants.Get(54952));
            this.txt_Si_Jobless_Ins_Seniority.Name = StringTable.Get(191735);
            this.txt_Si_Jobless_Ins_Seniority.Size = new System.Drawing.Size(IntConstants.Get(54956), IntConstants.Get(54960));
            this.txt_Si_Jobless_Ins_Seniority.TabIndex = IntConstants.Get(54964);
            this.txt_Si_Jobless_Ins_Seniority.Text = StringTable.Get(191675);
            // 
            // txt_Si_Jobless_Ins_Base
            // 
            this.txt_Si_Jobless_Ins_Base.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Jobless_Ins_Base.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Jobless_Ins_Base.HelpText = "";
            this.txt_Si_Jobless_Ins_Base.LabelText = StringTable.Get(191675);
            this.txt_Si_Jobless_Ins_Base.Location = new System.Drawing.Point(IntConstants.Get(54972), IntConstants.Get(54976));
            this.txt_Si_Jobless_Ins_Base.Name = StringTable.Get(191786);
            this.txt_Si_Jobless_Ins_Base.Size = new System.Drawing.Size(IntConstants.Get(54980), IntConstants.Get(54984));
            this.txt_Si_Jobless_Ins_Base.TabIndex = IntConstants.Get(54988);
            this.txt_Si_Jobless_Ins_Base.Text = StringTable.Get(191675);
            // 
            // txt_Si_Soc_Ins_Basic_Salary
            // 
            this.txt_Si_Soc_Ins_Basic_Salary.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Soc_Ins_Basic_Salary.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Soc_Ins_Basic_Salary.HelpText = "";
            this.txt_Si_Soc_Ins_Basic_Salary.LabelText = StringTable.Get(191675);
            this.txt_Si_Soc_Ins_Basic_Salary.Location = new System.Drawing.Point(IntConstants.Get(54996), IntConstants.Get(55000));
            this.txt_Si_Soc_Ins_Basic_Salary.Name = StringTable.Get(191837);
            this.txt_Si_Soc_Ins_Basic_Salary.Size = new System.Drawing.Size(IntConstants.Get(55004), IntConstants.Get(55008));
            this.txt_Si_Soc_Ins_Basic_Salary.TabIndex = IntConstants.Get(55012);
            this.txt_Si_Soc_Ins_Basic_Salary.Text = StringTable.Get(191675);
            // 
            // txt_Si_Soc_Ins_Region_Ratio
            // 
            this.txt_Si_Soc_Ins_Region_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Soc_Ins_Region_Ratio.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Soc_Ins_Region_Ratio.HelpText = "";
            this.txt_Si_Soc_Ins_Region_Ratio.LabelText = StringTable.Get(191675);
            this.txt_Si_Soc_Ins_Region_Ratio.Location = new System.Drawing.Point(IntConstants.Get(55020), IntConstants.Get(55024));
            this.txt_Si_Soc_Ins_Region_Ratio.Name = StringTable.Get(191866);
            this.txt_Si_Soc_Ins_Region_Ratio.Size = new System.Drawing.Size(IntConstants.Get(55028), IntConstants.Get(55032));
            this.txt_Si_Soc_Ins_Region_Ratio.TabIndex = IntConstants.Get(55036);
            this.txt_Si_Soc_Ins_Region_Ratio.Text = StringTable.Get(191675);
            // 
            // txt_Si_Soc_Ins_Salary_Ratio
            // 
            this.txt_Si_Soc_Ins_Salary_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Soc_Ins_Salary_Ratio.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Soc_Ins_Salary_Ratio.HelpText = "";
            this.txt_Si_Soc_Ins_Salary_Ratio.LabelText = StringTable.Get(191675);
            this.txt_Si_Soc_Ins_Salary_Ratio.Location = new System.Drawing.Point(IntConstants.Get(55044), IntConstants.Get(55048));
            this.txt_Si_Soc_Ins_Salary_Ratio.Name = StringTable.Get(191903);
            this.txt_Si_Soc_Ins_Salary_Ratio.Size = new System.Drawing.Size(IntConstants.Get(55052), IntConstants.Get(55056));
            this.txt_Si_Soc_Ins_Salary_Ratio.TabIndex = IntConstants.Get(55060);
            this.txt_Si_Soc_Ins_Salary_Ratio.Text = StringTable.Get(191675);
            // 
            // grpAdditional
            // 
            this.grpAdditional.Controls.Add(this.txt_Si_Jobless_Ins_Max_Process);
            this.grpAdditional.Controls.Add(this.txt_Si_Jobless_Ins_Period_Valid);
            this.grpAdditional.Location = new System.Drawing.Point(IntConstants.Get(55064), IntConstants.Get(55068));
            this.grpAdditional.Name = StringTable.Get(191934);
            this.grpAdditional.Size = new System.Drawing.Size(IntConstants.Get(55072), IntConstants.Get(55076));
            this.grpAdditional.TabIndex = IntConstants.Get(55080);
            this.grpAdditional.Text = StringTable.Get(191957);
            // 
            // txt_Si_Jobless_Ins_Max_Process
            // 
            this.txt_Si_Jobless_Ins_Max_Process.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Jobless_Ins_Max_Process.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Jobless_Ins_Max_Process.HelpText = "";
            this.txt_Si_Jobless_Ins_Max_Process.LabelLength = IntConstants.Get(55088);
            this.txt_Si_Jobless_Ins_Max_Process.LabelText = StringTable.Get(192030);
            this.txt_Si_Jobless_Ins_Max_Process.Location = new System.Drawing.Point(IntConstants.Get(55092), IntConstants.Get(55096));
            this.txt_Si_Jobless_Ins_Max_Process.Name = StringTable.Get(192085);
            this.txt_Si_Jobless_Ins_Max_Process.Size = new System.Drawing.Size(IntConstants.Get(55100), IntConstants.Get(55104));
            this.txt_Si_Jobless_Ins_Max_Process.TabIndex = IntConstants.Get(55108);
            this.txt_Si_Jobless_Ins_Max_Process.Text = StringTable.Get(192030);
            // 
            // txt_Si_Jobless_Ins_Period_Valid
            // 
            this.txt_Si_Jobless_Ins_Period_Valid.BackColor = System.Drawing.Color.Transparent;
            this.txt_Si_Jobless_Ins_Period_Valid.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Si_Jobless_Ins_Period_Valid.HelpText = "";
            this.txt_Si_Jobless_Ins_Period_Valid.LabelText = StringTable.Get(191511);
            this.txt_Si_Jobless_Ins_Period_Valid.Location = new System.Drawing.Point(IntConstants.Get(55116), IntConstants.Get(55120));
            this.txt_Si_Jobless_Ins_Period_Valid.Name = StringTable.Get(192114);
            this.txt_Si_Jobless_Ins_Period_Valid.Size = new System.Drawing.Size(IntConstants.Get(55124), IntConstants.Get(55128));
            this.txt_Si_Jobless_Ins_Period_Valid.TabIndex = IntConstants.Get(55132);
            this.txt_Si_Jobless_Ins_Period_Valid.Text = StringTable.Get(191511);
            // 
            // FrmHrm_Si_Option
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(55136), IntConstants.FloatResources(55140));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(55148), IntConstants.Get(55152));
            this.Name = StringTable.Get(192141);
            this.Text = StringTable.Get(192174);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(55156) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
            this.grpOptions.ResumeLayout(IntConstants.Get(55160) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpAdditional)).EndInit();
            this.grpAdditional.ResumeLayout(IntConstants.Get(55164) != 0);
            this.ResumeLayout(IntConstants.Get(55168) != 0);
        }
    }
}
