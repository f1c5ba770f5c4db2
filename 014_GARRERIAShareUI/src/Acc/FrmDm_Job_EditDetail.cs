/*
 * Edit form for a single Dm_Job record. The main constructor first stores the condition string,
 * the new-record flag, the parent list form and the record id. It then builds the controls and
 * creates the Dm_Job business object. Layout, data binding and control setup follow, and finally
 * it either starts a new record or loads the existing one by id. The business object must exist
 * before the binding and setup steps, because they read its DataSet, TableName and field info. The
 * condition string is passed to Dm_Job and also decides whether the module-link lookup can be
 * edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Layout;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// 功能调度（Dm_Job）的详细视图窗口。
    /// 编码功能：
    /// 1.对业务流程的模块进行连接。
	/// </summary>
	public class FrmDm_Job_EditDetail : FrmDataEditDetail
	{
        /// <summary>
        /// Most controls below are bound in BinControls to one column of the business object's
        /// table. The numeric controls get their decimal places in SetControls.
        /// </summary>
        private GARRERIATextCom cCode_Id;
        private GARRERIACheckCom cIs_Valid;
        private GARRERIATextCom cElement_Name;
        private GARRERIATextCom cElement_Code;
        private GARRERIAComboCom cCompetence;
        private GARRERIANumericCom cVeri_Days_Num;
        private GARRERIANumericCom cDays_Tolerance_Num;
        private GARRERIANameIDCom cN_Dept_Id;
        private GARRERIATextCom cElement_Describe;
        private GARRERIANameIDCom cTable_Link;
        /// <summary>
        /// Designer component container, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIANumericCom cDays_Controls_Num;
        private GARRERIACheckCom cIs_Through;
        private GARRERIACheckCom cIs_Data_Sync;
        private GARRERIAComboCom cData_Sync_Format;
        private GARRERIACheckCom cIs_Error_Stop;
        private GARRERIATextCom cFormat_Input;
        private GARRERIATextCom cOUTPUT_FILE_NAME;
        //模块类型
        private string sEntrdata = string.Empty;
		/// <summary>
		/// FrmDm_Job_EditDetail的构造函数
		/// </summary>
		public FrmDm_Job_EditDetail()
		{
            // Only builds the controls; no business object is created and no record is loaded.
            InitializeComponent();
		}

		/// <summary>
		/// FrmDm_Job_EditDetail的构造函数
		/// </summary>
		/// <param name="ftsmain">主控制器</param>
		/// <param name="frm">列表视图窗口</param>
		/// <param name="isnew">是否是新增记录</param>
        /// <param name="SaveandClose">保存后关闭窗口，如果为false，那么保存数据后不会关闭窗口而使用清除界面数据项来让用户继续录入数据</param>
		/// <param name="id">当前对象的Id，如果当前对象是新对象那么Id为Null</param>
		public FrmDm_Job_EditDetail(GARRERIAMain ftsmain,FrmDataList frm,bool isnew,bool SaveandClose,object id, string condition)
            : base(ftsmain, SaveandClose, condition)	
		{
            //模块类型
            sEntrdata = condition;

            // FlagNew is set before CreateBussinessDataObject because Dm_Job receives it.
            // SetControls also reads it to decide whether cCode_Id gets its code setup.
            FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;
            InitializeComponent();

            // Must run before BinControls and SetControls, which dereference DataObject.DataSet,
            // TableName and GetFieldInfo.
            this.CreateBussinessDataObject();
            LoadLayout(); //加载布局管理器的信息
            LayoutItems();//将控件添加到布局管理器中
            BinControls();//将控件和当前的业务逻辑对象绑定
            SetControls();//设置控件的（业务编码控件、固定选项控件等）内容显示

            //第一次显示数据
            //如果是新增记录（Flag_New == true）那么执行新增记录的方法。
            if (FlagNew)
            {
                NewRecord();//创建一个新纪录
            }
            else//如果不是新增记录
            {
                // Loading happens after the bindings exist, so the bound controls show the fetched
                // row.
                DataObject.LoadDataByID(IdValue);
            }
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not from a finalizer
			// call; the base class then disposes its own resources.
			if(disposing)
			{
                if (components != null)
                    components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.cCode_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cIs_Valid = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cElement_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cElement_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cCompetence = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cDays_Controls_Num = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cVeri_Days_Num = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cN_Dept_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cDays_Tolerance_Num = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cElement_Describe = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cTable_Link = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cFormat_Input = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cOUTPUT_FILE_NAME = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cData_Sync_Format = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cIs_Error_Stop = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cIs_Through = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cIs_Data_Sync = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(863, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.cCode_Id);
            this.palMain.Controls.Add(this.cIs_Valid);
            this.palMain.Controls.Add(this.cIs_Error_Stop);
            this.palMain.Controls.Add(this.cElement_Name);
            this.palMain.Controls.Add(this.cElement_Code);
            this.palMain.Controls.Add(this.cCompetence);
            this.palMain.Controls.Add(this.cData_Sync_Format);
            this.palMain.Controls.Add(this.cTable_Link);
            this.palMain.Controls.Add(this.cElement_Describe);
            this.palMain.Controls.Add(this.cVeri_Days_Num);
            this.palMain.Controls.Add(this.cN_Dept_Id);
            this.palMain.Controls.Add(this.cDays_Tolerance_Num);
            this.palMain.Controls.Add(this.cDays_Controls_Num);
            this.palMain.Controls.Add(this.cIs_Through);
            this.palMain.Controls.Add(this.cIs_Data_Sync);
            this.palMain.Controls.Add(this.cOUTPUT_FILE_NAME);
            this.palMain.Controls.Add(this.cFormat_Input);
            this.palMain.Location = new System.Drawing.Point(0, 63);
            this.palMain.Size = new System.Drawing.Size(863, 0);
            // 
            // cCode_Id
            // 
            this.cCode_Id.BackColor = System.Drawing.Color.Transparent;
            this.cCode_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cCode_Id.HelpText = "";
            this.cCode_Id.LabelLength = 70;
            this.cCode_Id.LabelText = "调度代码:";
            this.cCode_Id.Location = new System.Drawing.Point(8, 15);
            this.cCode_Id.Name = "cCode_Id";
            this.cCode_Id.Size = new System.Drawing.Size(335, 21);
            this.cCode_Id.TabIndex = 0;
            this.cCode_Id.Text = "调度代码:";
            // 
            // cIs_Valid
            // 
            this.cIs_Valid.BackColor = System.Drawing.Color.Transparent;
            this.cIs_Valid.HelpText = "";
            this.cIs_Valid.LabelLenght = 70;
            this.cIs_Valid.LabelText = "是否有效:";
            this.cIs_Valid.Location = new System.Drawing.Point(350, 15);
            this.cIs_Valid.Name = "cIs_Valid";
            this.cIs_Valid.Size = new System.Drawing.Size(157, 21);
            this.cIs_Valid.TabIndex = 1;
            this.cIs_Valid.Text = "是否有效:";
            // 
            // cElement_Name
            // 
            this.cElement_Name.BackColor = System.Drawing.Color.Transparent;
            this.cElement_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cElement_Name.HelpText = "";
            this.cElement_Name.LabelLength = 70;
            this.cElement_Name.LabelText = "调度名称:";
            this.cElement_Name.Location = new System.Drawing.Point(8, 38);
            this.cElement_Name.Name = "cElement_Name";
            this.cElement_Name.Size = new System.Drawing.Size(335, 21);
            this.cElement_Name.TabIndex = 2;
            this.cElement_Name.Text = "调度名称:";
            // 
            // cElement_Code
            // 
            this.cElement_Code.BackColor = System.Drawing.Color.Transparent;
            this.cElement_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cElement_Code.HelpText = "";
            this.cElement_Code.LabelLength = 70;
            this.cElement_Code.LabelText = "要素代码:";
            this.cElement_Code.Location = new System.Drawing.Point(8, 61);
            this.cElement_Code.Name = "cElement_Code";
            this.cElement_Code.Size = new System.Drawing.Size(335, 21);
            this.cElement_Code.TabIndex = 3;
            this.cElement_Code.Text = "要素代码:";
            // 
            // cCompetence
            // 
            this.cCompetence.BackColor = System.Drawing.Color.Transparent;
            this.cCompetence.HelpText = "";
            this.cCompetence.IsChanged = true;
            this.cCompetence.LabelLength = 70;
            this.cCompetence.LabelText = "权限:";
            this.cCompetence.Location = new System.Drawing.Point(8, 84);
            this.cCompetence.Name = "cCompetence";
            this.cCompetence.Size = new System.Drawing.Size(335, 21);
            this.cCompetence.TabIndex = 4;
            this.cCompetence.Text = "权限:";
            // 
            // cDays_Controls_Num
            // 
            this.cDays_Controls_Num.BackColor = System.Drawing.Color.Transparent;
            this.cDays_Controls_Num.HelpText = "";
            this.cDays_Controls_Num.IsChanged = true;
            this.cDays_Controls_Num.LabelLength = 100;
            this.cDays_Controls_Num.LabelText = "测算提前天数:";
            this.cDays_Controls_Num.Location = new System.Drawing.Point(5, 3);
            this.cDays_Controls_Num.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDays_Controls_Num.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDays_Controls_Num.Name = "cDays_Controls_Num";
            this.cDays_Controls_Num.Size = new System.Drawing.Size(429, 21);
            this.cDays_Controls_Num.TabIndex = 5;
            this.cDays_Controls_Num.Text = "测算提前天数:";
            // 
            // cVeri_Days_Num
            // 
            this.cVeri_Days_Num.BackColor = System.Drawing.Color.Transparent;
            this.cVeri_Days_Num.HelpText = "";
            this.cVeri_Days_Num.IsChanged = true;
            this.cVeri_Days_Num.LabelLength = 100;
            this.cVeri_Days_Num.LabelText = "审校天数:";
            this.cVeri_Days_Num.Location = new System.Drawing.Point(5, 26);
            this.cVeri_Days_Num.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cVeri_Days_Num.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cVeri_Days_Num.Name = "cVeri_Days_Num";
            this.cVeri_Days_Num.Size = new System.Drawing.Size(429, 21);
            this.cVeri_Days_Num.TabIndex = 6;
            this.cVeri_Days_Num.Text = "审校天数:";
            // 
            // cN_Dept_Id
            // 
            this.cN_Dept_Id.BackColor = System.Drawing.Color.Transparent;
            this.cN_Dept_Id.HelpText = "";
            this.cN_Dept_Id.IsChanged = true;
            this.cN_Dept_Id.LabelLength = 70;
            this.cN_Dept_Id.LabelText = "岗位:";
            this.cN_Dept_Id.Location = new System.Drawing.Point(8, 107);
            this.cN_Dept_Id.Name = "cN_Dept_Id";
            this.cN_Dept_Id.Size = new System.Drawing.Size(335, 21);
            this.cN_Dept_Id.TabIndex = 7;
            this.cN_Dept_Id.Text = "岗位:";
            this.cN_Dept_Id.TextIDLength = 200;
            this.cN_Dept_Id.TextNameLength = 200;
            this.cN_Dept_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ProcessLookup1);
            this.cN_Dept_Id.Leave += new System.EventHandler(this.cp_Dept_Id_Leave);
            // 
            // cDays_Tolerance_Num
            // 
            this.cDays_Tolerance_Num.BackColor = System.Drawing.Color.Transparent;
            this.cDays_Tolerance_Num.HelpText = "";
            this.cDays_Tolerance_Num.IsChanged = true;
            this.cDays_Tolerance_Num.LabelLength = 100;
            this.cDays_Tolerance_Num.LabelText = "宽容天数:";
            this.cDays_Tolerance_Num.Location = new System.Drawing.Point(5, 49);
            this.cDays_Tolerance_Num.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDays_Tolerance_Num.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDays_Tolerance_Num.Name = "cDays_Tolerance_Num";
            this.cDays_Tolerance_Num.Size = new System.Drawing.Size(429, 21);
            this.cDays_Tolerance_Num.TabIndex = 8;
            this.cDays_Tolerance_Num.Text = "宽容天数:";
            // 
            // cElement_Describe
            // 
            this.cElement_Describe.BackColor = System.Drawing.Color.Transparent;
            this.cElement_Describe.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cElement_Describe.HelpText = "";
            this.cElement_Describe.LabelLength = 70;
            this.cElement_Describe.LabelText = "调度描述:";
            this.cElement_Describe.Location = new System.Drawing.Point(8, 245);
            this.cElement_Describe.Name = "cElement_Describe";
            this.cElement_Describe.Size = new System.Drawing.Size(629, 21);
            this.cElement_Describe.TabIndex = 9;
            this.cElement_Describe.Text = "调度描述:";
            // 
            // cTable_Link
            // 
            this.cTable_Link.BackColor = System.Drawing.Color.Transparent;
            this.cTable_Link.HelpText = "";
            this.cTable_Link.IsChanged = true;
            this.cTable_Link.LabelLength = 70;
            this.cTable_Link.LabelText = "模块关联:";
            this.cTable_Link.Location = new System.Drawing.Point(350, 38);
            this.cTable_Link.Name = "cTable_Link";
            this.cTable_Link.Size = new System.Drawing.Size(286, 21);
            this.cTable_Link.TabIndex = 10;
            this.cTable_Link.Text = "模块关联:";
            this.cTable_Link.TextIDLength = 200;
            this.cTable_Link.TextNameLength = 200;
            this.cTable_Link.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ProcessLookup);
            this.cTable_Link.Leave += new System.EventHandler(this.cSource_Code_Leave);
            // 
            // cFormat_Input
            // 
            this.cFormat_Input.BackColor = System.Drawing.Color.Transparent;
            this.cFormat_Input.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cFormat_Input.HelpText = "";
            this.cFormat_Input.LabelLength = 70;
            this.cFormat_Input.LabelText = "格式化输入:";
            this.cFormat_Input.Location = new System.Drawing.Point(8, 268);
            this.cFormat_Input.Name = "cFormat_Input";
            this.cFormat_Input.Size = new System.Drawing.Size(629, 21);
            this.cFormat_Input.TabIndex = 11;
            this.cFormat_Input.Visible = false;
            this.cFormat_Input.Text = "格式化输入:";
            // 
            // cOUTPUT_FILE_NAME
            // 
            this.cOUTPUT_FILE_NAME.BackColor = System.Drawing.Color.Transparent;
            this.cOUTPUT_FILE_NAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cOUTPUT_FILE_NAME.HelpText = "";
            this.cOUTPUT_FILE_NAME.LabelLength = 70;
            this.cOUTPUT_FILE_NAME.LabelText = "输出文件名:";
            this.cOUTPUT_FILE_NAME.Location = new System.Drawing.Point(350, 61);
            this.cOUTPUT_FILE_NAME.Name = "cOUTPUT_FILE_NAME";
            this.cOUTPUT_FILE_NAME.Size = new System.Drawing.Size(286, 21);
            this.cOUTPUT_FILE_NAME.TabIndex = 12;
            this.cOUTPUT_FILE_NAME.Visible = false;
            this.cOUTPUT_FILE_NAME.Text = "输出文件名:";
            // 
            // cData_Sync_Format
            // 
            this.cData_Sync_Format.BackColor = System.Drawing.Color.Transparent;
            this.cData_Sync_Format.HelpText = "";
            this.cData_Sync_Format.IsChanged = true;
            this.cData_Sync_Format.LabelLength = 100;
            this.cData_Sync_Format.LabelText = "数据同步格式:";
            this.cData_Sync_Format.Location = new System.Drawing.Point(420, 84);
            this.cData_Sync_Format.Name = "cData_Sync_Format";
            this.cData_Sync_Format.Size = new System.Drawing.Size(270, 21);
            this.cData_Sync_Format.TabIndex = 13;
            this.cData_Sync_Format.Text = "数据同步格式:";
            // 
            // cIs_Error_Stop
            // 
            this.cIs_Error_Stop.BackColor = System.Drawing.Color.Transparent;
            this.cIs_Error_Stop.HelpText = "";
            this.cIs_Error_Stop.LabelLenght = 100;
            this.cIs_Error_Stop.LabelText = "是否错误中断:";
            this.cIs_Error_Stop.Location = new System.Drawing.Point(26, 126);
            this.cIs_Error_Stop.Name = "cIs_Error_Stop";
            this.cIs_Error_Stop.Size = new System.Drawing.Size(311, 21);
            this.cIs_Error_Stop.TabIndex = 14;
            this.cIs_Error_Stop.Text = "是否错误中断:";
            // 
            // cIs_Through
            // 
            this.cIs_Through.BackColor = System.Drawing.Color.Transparent;
            this.cIs_Through.HelpText = "";
            this.cIs_Through.LabelLenght = 70;
            this.cIs_Through.LabelText = "是否通过:";
            this.cIs_Through.Location = new System.Drawing.Point(350, 84);
            this.cIs_Through.Name = "cIs_Through";
            this.cIs_Through.Size = new System.Drawing.Size(67, 21);
            this.cIs_Through.TabIndex = 15;
            this.cIs_Through.Text = "是否通过:";
            // 
            // cIs_Data_Sync
            // 
            this.cIs_Data_Sync.BackColor = System.Drawing.Color.Transparent;
            this.cIs_Data_Sync.HelpText = "";
            this.cIs_Data_Sync.LabelLenght = 70;
            this.cIs_Data_Sync.LabelText = "数据同步:";
            this.cIs_Data_Sync.Location = new System.Drawing.Point(350, 126);
            this.cIs_Data_Sync.Name = "cIs_Data_Sync";
            this.cIs_Data_Sync.Size = new System.Drawing.Size(157, 21);
            this.cIs_Data_Sync.TabIndex = 16;
            this.cIs_Data_Sync.Text = "数据同步:";
            // 
            // FrmDm_Job_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(863, 463);
            this.Name = "FrmDm_Job_EditDetail";
            this.Text = "FrmDm_Job_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        #region 窗口加载的方法

        /// <summary>
        /// 加载布局信息
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // An empty condition makes the module-link lookup editable. Any non-empty condition,
            // such as one passed by a caller opening the form for a specific module, disables it.
            if (string.Compare(sEntrdata, string.Empty) == 0)
            {
                cTable_Link.Enabled = true;
            }
            else
            {
                cTable_Link.Enabled = false;
            }


            // The save-and-new toolbar button is shown only while adding a record; it is hidden
            // when editing an existing one.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// 绑定界面控件到业务逻辑
        /// </summary>
        public override void BinControls()
        {
            // Each binding ties one control property to the column "TableName.column" in
            // DataObject.DataSet. Check boxes bind EditValue, while text, combo and numeric boxes
            // bind Text.
            this.cCode_Id.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".c_Code_Id");
            this.cData_Sync_Format.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".c_Data_Sync_Format");
            this.cCompetence.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".n_Competence");
            this.cIs_Through.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".is_Through");
            this.cElement_Name.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".c_Element_Name");
            // The lookup binds its ID box, not its name box, so c_Source_Code stores the linked
            // item's ID.
            this.cTable_Link.txtID.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".c_Source_Code");
            this.cElement_Code.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".c_Element_Code");
            this.cVeri_Days_Num.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".n_Days");
            // The post lookup likewise stores its ID in n_Dept_Id.
            this.cN_Dept_Id.txtID.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".n_Dept_Id");
            this.cDays_Tolerance_Num.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".n_Days_Tolerance");
            this.cElement_Describe.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".c_Element_Describe");
            this.cIs_Valid.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".is_Valid");
            this.cIs_Error_Stop.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".is_Error_Stop");
            this.cIs_Data_Sync.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".is_Data_Sync");
        }

        /// <summary>
        /// Intentionally empty; the first data load is done in the constructor through NewRecord or
        /// LoadDataByID.
        /// </summary>
        public override void LoadData()
        {
           
        }

        /// <summary>
        /// 构建DataObject对象
        /// </summary>
        private void CreateBussinessDataObject()
        {
            // The condition string is forwarded so the business object is created for the same
            // module type the form was opened with.
            this.DataObject = new Dm_Job(this.GARRERIAMain, FlagNew, sEntrdata);
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        public override void SetControls()
        {
            //综合下拉列表框设置
            this.cCompetence.Set(this.GARRERIAMain,"特有", this.DataObject.DataSet, "系统类型","n_Code_Kind",
                ComboComType.NameOnly, true);
            // Both combos show names only (ComboComType.NameOnly), and their items come from the
            // named source tables passed in the calls.
            this.cData_Sync_Format.Set(this.GARRERIAMain, "字典信息", this.DataObject.DataSet, "\\两列参数", "Type_Name_Bl",
                ComboComType.NameOnly, true);
            // SetCase(true) is applied to the record code before its maximum length is taken from
            // the field's column info.
            this.cCode_Id.SetCase(true);
            this.cCode_Id.SetTextLength(this.DataObject.GetFieldInfo("c_Code_Id"));
            // The code control gets its table-based setup only for new records; existing records
            // keep their stored code.
            if (this.FlagNew)
                this.cCode_Id.Set(GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
            this.cTable_Link.Set(this.GARRERIAMain, this.DataObject.DataSet, "c_Source_Code", true);
            this.cN_Dept_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "c_Source_Code", false);
            // All three day fields use the same system variable for decimal places; the returned
            // object is cast to int, so it must hold an int.
            this.cDays_Controls_Num.SetDecimalPlace((int)this.GARRERIAMain.SystemVars.GetSystemVar("Num_Points_Quantity"));
            this.cVeri_Days_Num.SetDecimalPlace((int)this.GARRERIAMain.SystemVars.GetSystemVar("Num_Points_Quantity"));
            this.cDays_Tolerance_Num.SetDecimalPlace((int)this.GARRERIAMain.SystemVars.GetSystemVar("Num_Points_Quantity"));
            this.cElement_Name.SetTextLength(this.DataObject.GetFieldInfo("c_Element_Name"));
            this.cElement_Code.SetTextLength(this.DataObject.GetFieldInfo("c_Element_Code"));

            // Sets the control that should receive initial focus when the form opens.
            FocusControl = cCode_Id;
        }
        /// <summary>
        /// 布局控件项
        /// </summary>
        public override void LayoutItems()
        {
            // 布局控件
            FlowLayout fm = new FlowLayout();
            // The flow layout targets panelmain, with margins of 1 and gaps of 2 vertically and 3
            // horizontally, and aligns items to the left.
            fm.ContainerControl = this.panelmain;
            fm.TopMargin = 1;
            fm.BottomMargin = 1;
            fm.HorzNearMargin = 1;
            fm.VGap = 2;
            fm.HGap = 3;
            fm.AutoLayout = true;
            fm.Alignment = FlowAlignment.LEFT;
        }

        /// <summary>
        /// 取数据列表界面的类型
        /// </summary>
        /// <param name="tablename">数据表名字</param>
        /// <returns>Winform的类类型</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a table name to the list-form type through the shared GetTypeDic lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// 取基础信息细节界面的类型
        /// </summary>
        /// <param name="tablename">数据表名字</param>
        /// <returns>Winform的类类型</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Same mapping as above, but returns the detail-form type for the table.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary>
        /// 更新界面信息
        /// </summary>
        public override void UpdateInfo()
        {
			// Only visible lookup controls refresh their displayed info; a hidden control is left
			// untouched.
			if (cN_Dept_Id.Visible)
				this.cN_Dept_Id.UpdateInfo();

			if (cTable_Link.Visible)
				this.cTable_Link.UpdateInfo();



			// The record code can be edited only while adding; once a record exists its code is
			// locked.
			if (!FlagNew)
                cCode_Id.Enabled = false;
            else
                cCode_Id.Enabled = true;
        }

        /// <summary>
        /// On leaving the post field, ProcessMa runs on the value that was typed in.
        /// </summary>
        private void cp_Dept_Id_Leave(object sender, EventArgs e)
        {
            this.cN_Dept_Id.ProcessMa();
        }

        #region 处理参照输入事件

        /// <summary>
        /// 编码验证
        /// </summary>
        private void cSource_Code_Leave(object sender, System.EventArgs e)
        {
            // On leaving the module-link field, ProcessMa runs on the entered code.
            this.cTable_Link.ProcessMa();
        }

        private void ProcessLookup(object sender, System.EventArgs e)
        {
            // Opens the lookup for the module-link field; it is wired to the Lookup event in
            // InitializeComponent.
            this.cTable_Link.ProcessLookup();
        }

        private void ProcessLookup1(object sender, System.EventArgs e)
        {
            // Opens the lookup for the post field; it is wired the same way.
            this.cN_Dept_Id.ProcessLookup();
        }

        #endregion
    }
}
