using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using HRM = GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareUI.Common;
using GARRERIA.HRMBusiness.Recruitment;

namespace GARRERIA.HRMUI.Recruitment
{
	public class FrmHr_Recruitment_Position_EditDetail : FrmDataEditDetail
	{
		#region Fields (1) 

        private Hr_Recruitment_Position recruitmentPosition;

        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// Hàm khởi tạo form
        /// </summary>
        public FrmHr_Recruitment_Position_EditDetail()
			: base()
		{
			this.InitializeComponent();
        }

		/// <summary>
		/// Hàm khởi tạo dữ liệu
		/// </summary>
		/// <param name="ftsmain">GARRERIAMain</param>
		/// <param name="isnew">Có phải bản ghi mới hay không</param>
		/// <param name="SaveandClose">Có phải lưu và đóng form hay không</param>
		/// <param name="id">Giá trị Id</param>
		public FrmHr_Recruitment_Position_EditDetail(GARRERIAMain ftsmain,FrmDataList frm, bool isnew,bool SaveandClose,object id,string condition)
			: base(ftsmain,SaveandClose, condition)
        {
			FlagNew = isnew;
            FrmParent = (GARRERIAForm)frm;
            IdValue = id;
			this.InitializeComponent();

			LoadLayout();
			LayoutItems();

			BinControls();
			SetControls();

			if (FlagNew)
			{
				NewRecord();
			}
			else
			{
				DataObject.LoadDataByID(IdValue);
			}
		}

        #endregion Constructors 

        #region Методы (10) 

        // Public Methods (8) 

        /// <summary>
        /// Hàm kết nối các control trên form với trường dữ liệu tương ứng
        /// </summary>
        public override void BinControls()
        {
            garreriaTextCom1.Textbox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Position_Code);
            garreriaTextCom2.Textbox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Name);
            garreriaComboCom1.ComboBox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + ".StatusCode");
            garreriaComboCom2.ComboBox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_BusinessSector_code);
            garreriaDateCom1.DateTime.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_FromDate);
            garreriaDateCom2.DateTime.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_ToDate);
            garreriaNumericCom1.NumericTextBox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_No_Of_Position);
            garreriaNumericCom2.NumericTextBox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_No_Of_Applyer);
            garreriaComboCom3.ComboBox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Department_Code);
            garreriaComboCom4.ComboBox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Employee_Type_Code);
            garreriaNumericCom3.NumericTextBox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Salary);
            garreriaTextCom3.Textbox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Confirm_By);
            garreriaMemoCom1.Memo.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Description);
            garreriaMemoCom2.Memo.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Requirement);
            garreriaTextCom4.Textbox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Reason);
            garreriaMemoCom3.Memo.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Comment);
            garreriaMemoCom4.Memo.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Salary_Note);
            garreriaTextCom5.Textbox.DataBindings.Add(GARRERIAMain.c_MapData26, DataObject.DataSet, DataObject.TableName + "." + HRM.Hr_Recruitment_Position.c_Position_Code_Old);
        }

        /// <summary>
        /// Hàm tải dữ liệu xuống
        /// </summary>
        public override void LoadData()
        {
            if (recruitmentPosition == null)
            {
                DataObject = new Hr_Recruitment_Position(GARRERIAMain, DefaultSetting.CompanyFlagDefault == Company.Telnetec);

			    recruitmentPosition = (Hr_Recruitment_Position)DataObject;
            }else
            {
                recruitmentPosition.LoadData();
            }
        }

        /// <summary>
        /// Hàm thiết lập control
        /// </summary>
        public override void SetControls()
        {
            garreriaComboCom3.Set(GARRERIAMain, Hr_Department.c_table, DataObject.DataSet, Hr_Department.c_code, Hr_Department.Column_des,
                Hr_Department.GetListShowingColumnsInCombo(), DefaultSetting.DepartmentRegisterRecruitment,
                DefaultSetting.DepartmentRegisterRecruitment_Show);

            garreriaComboCom1.Set(Hr_Recruitment_Status.GetResultStatus(GARRERIAMain));

            garreriaComboCom2.Set(GARRERIAMain, Defined.c_tablenamesDesNameType, DataObject.DataSet, Defined.c_codeName,
                Defined.c_descriptionName, Defined.c_Types, "BusinessSectorParent" ,
                DefaultSetting.BusinessSecterDefault ,
                DefaultSetting.BusinessSecterDefault_Show);

            garreriaComboCom4.Set(GARRERIAMain, Hr_Employee_Type.c_table, DataObject.DataSet, Hr_Employee_Type.c_code, Hr_Employee_Type.Column_des,
                Hr_Employee_Type.GetListShowingColumnsInCombo(),DefaultSetting.EmployeeTypeDefault ,
                DefaultSetting.EmployeeTypeDefault_Show);

            garreriaTextCom1.Enabled = DefaultSetting.CompanyFlagDefault == Company.Telnetec;
        }

        /// <summary>
        /// Hàm load layout
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

			if (FlagNew)
			{
				toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;

			}else
			{
				toolbar.SaveNewVisible =DevExpress.XtraBars.BarItemVisibility.Always;

			}
			
		
        }

        /// <summary>
        /// Hàm lưu dữ liệu người dùng lại
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

		/// <summary>
		/// Hàm cập nhật công việc
		/// </summary>
		public override void UpdateRecord()
		{
			base.UpdateRecord();
		}
			
        /// <summary>
        /// Lấy giá trị từ điển trên thanh layout (danh sách)
        /// </summary>
        /// <param name="tablename">Tên của list layout</param>
        public override System.Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

        /// <summary>
        ///  Lấy giá trị từ điển trên thanh layout (danh sách)
        /// </summary>
        /// <param name="tablename">Tên của List Detail</param>
        public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		// Protected Methods (1) 

		/// <summary>
		/// Hàm giải phóng tài nguyên
		/// </summary>
		/// <param name="disposing">Có giải phóng tài nguyên managed hay không</param>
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

        // Private Methods (1) 

        /// <summary>
        /// Hàm tạo dựng giao diện
        /// </summary>
        private void InitializeComponent()
        {
			this.garreriaTextCom1 = new GARRERIATextCom();
			this.garreriaTextCom2 = new GARRERIATextCom();
			this.garreriaComboCom1 = new GARRERIAComboCom();
			this.garreriaComboCom2 = new GARRERIAComboCom();
			this.garreriaComboCom3 = new GARRERIAComboCom();
			this.garreriaComboCom4 = new GARRERIAComboCom();
			this.garreriaDateCom1 = new GARRERIADateCom();
			this.garreriaDateCom2 = new GARRERIADateCom();
			this.garreriaNumericCom3 = new GARRERIANumericCom();
			this.garreriaNumericCom1 = new GARRERIANumericCom();
			this.garreriaNumericCom2 = new GARRERIANumericCom();
			this.garreriaTextCom3 = new GARRERIATextCom();
			this.garreriaMemoCom3 = new GARRERIAMemoCom();
			this.garreriaMemoCom1 = new GARRERIAMemoCom();
			this.garreriaMemoCom4 = new GARRERIAMemoCom();
			this.garreriaMemoCom2 = new GARRERIAMemoCom();
			this.garreriaTextCom4 = new GARRERIATextCom();
			this.garreriaTextCom5 = new GARRERIATextCom();

			((ISupportInitialize)this.palMain).BeginInit();
            this.palMain.SuspendLayout();
			this.SuspendLayout();
			//
			// toolbar
			//
			this.toolbar.Size = new System.Drawing.Size(567,35);
			//
			// palMain
			//
			this.palMain.Appearance.BackColor = SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.garreriaTextCom1);			
			this.palMain.Controls.Add(this.garreriaTextCom2);			
			this.palMain.Controls.Add(this.garreriaComboCom3);			
			this.palMain.Controls.Add(this.garreriaComboCom2);			
			this.palMain.Controls.Add(this.garreriaComboCom1);			
			this.palMain.Controls.Add(this.garreriaTextCom3);			
			this.palMain.Controls.Add(this.garreriaDateCom1);			
			this.palMain.Controls.Add(this.garreriaDateCom2);			
			this.palMain.Controls.Add(this.garreriaNumericCom2);			
			this.palMain.Controls.Add(this.garreriaNumericCom1);			
			this.palMain.Controls.Add(this.garreriaComboCom4);			
			this.palMain.Controls.Add(this.garreriaTextCom5);			
			this.palMain.Controls.Add(this.garreriaTextCom4);			
			this.palMain.Controls.Add(this.garreriaNumericCom3);			
			this.palMain.Controls.Add(this.garreriaMemoCom2);			
			this.palMain.Controls.Add(this.garreriaMemoCom3);			
			this.palMain.Controls.Add(this.garreriaMemoCom1);			
			this.palMain.Controls.Add(this.garreriaMemoCom4);			
			this.palMain.NoBorderColor = false;
			this.palMain.Size = new System.Drawing.Size(567,362);
			//
			// garreriaTextCom1
			//
			this.garreriaTextCom1.BackColor = System.Drawing.Color.Transparent;
			this.garreriaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.garreriaTextCom1.DisableBackColor = Color.WhiteSmoke;
			this.garreriaTextCom1.HelpText = "";
			this.garreriaTextCom1.LabelLength = 150;
			this.garreriaTextCom1.LabelText = "Position Code";
			this.garreriaTextCom1.Location = new System.Drawing.Point(4,3);
			this.garreriaTextCom1.Name = "garreriaTextCom1";
			this.garreriaTextCom1.Size = new System.Drawing.Size(225,25);
			this.garreriaTextCom1.TabIndex = 27;
			this.garreriaTextCom1.Text = "Position Code";
			//
			// garreriaTextCom2
			//
			this.garreriaTextCom2.BackColor = System.Drawing.Color.Transparent;
			this.garreriaTextCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.garreriaTextCom2.DisableBackColor = Color.WhiteSmoke;
			this.garreriaTextCom2.HelpText = "";
			this.garreriaTextCom2.LabelLength = 150;
			this.garreriaTextCom2.LabelText = "Position Name";
			this.garreriaTextCom2.Location = new System.Drawing.Point(4,29);
			this.garreriaTextCom2.Name = "garreriaTextCom2";
			this.garreriaTextCom2.Size = new System.Drawing.Size(225,25);
			this.garreriaTextCom2.TabIndex = 28;
			this.garreriaTextCom2.Text = "Position Name";
			//
			// garreriaComboCom1
			//
			this.garreriaComboCom1.BackColor = System.Drawing.Color.Transparent;
			this.garreriaComboCom1.DisableBackColor = Color.WhiteSmoke;
			this.garreriaComboCom1.HelpText = "";
			this.garreriaComboCom1.IsChanged = false;
			this.garreriaComboCom1.LabelText = "Status";
			this.garreriaComboCom1.Location = new System.Drawing.Point(4,55);
			this.garreriaComboCom1.Name = "garreriaComboCom1";
			this.garreriaComboCom1.Size = new System.Drawing.Size(225,25);
			this.garreriaComboCom1.TabIndex = 29;
			this.garreriaComboCom1.Text = "Status";
			//
			// garreriaComboCom2
			//
			this.garreriaComboCom2.BackColor = System.Drawing.Color.Transparent;
			this.garreriaComboCom2.DisableBackColor = Color.WhiteSmoke;
			this.garreriaComboCom2.HelpText = "";
			this.garreriaComboCom2.IsChanged = false;
			this.garreriaComboCom2.LabelText = "Business Sector";
			this.garreriaComboCom2.Location = new System.Drawing.Point(4,81);
			this.garreriaComboCom2.Name = "garreriaComboCom2";
			this.garreriaComboCom2.Size = new System.Drawing.Size(225,25);
			this.garreriaComboCom2.TabIndex = 30;
			this.garreriaComboCom2.Text = "Business Sector";
			//
			// garreriaComboCom3
			//
			this.garreriaComboCom3.BackColor = System.Drawing.Color.Transparent;
			this.garreriaComboCom3.DisableBackColor = Color.WhiteSmoke;
			this.garreriaComboCom3.HelpText = "";
			this.garreriaComboCom3.IsChanged = false;
			this.garreriaComboCom3.LabelText = "Department";
			this.garreriaComboCom3.Location = new System.Drawing.Point(4,107);
			this.garreriaComboCom3.Name = "garreriaComboCom3";
			this.garreriaComboCom3.Size = new System.Drawing.Size(225,25);
			this.garreriaComboCom3.TabIndex = 31;
			this.garreriaComboCom3.Text = "Department";
			//
			// garreriaComboCom4
			//
			this.garreriaComboCom4.BackColor = System.Drawing.Color.Transparent;
			this.garreriaComboCom4.DisableBackColor = Color.WhiteSmoke;
			this.garreriaComboCom4.HelpText = "";
			this.garreriaComboCom4.IsChanged = false;
			this.garreriaComboCom4.LabelText = "Employee Type";
			this.garreriaComboCom4.Location = new System.Drawing.Point(4,133);
			this.garreriaComboCom4.Name = "garreriaComboCom4";
			this.garreriaComboCom4.Size = new System.Drawing.Size(225,25);
			this.garreriaComboCom4.TabIndex = 32;
			this.garreriaComboCom4.Text = "Employee Type";
			//
			// garreriaDateCom1
			//
			this.garreriaDateCom1.BackColor = System.Drawing.Color.Transparent;
			this.garreriaDateCom1.DisableBackColor = Color.WhiteSmoke;
			this.garreriaDateCom1.HelpText = "";
			this.garreriaDateCom1.IsChanged = false;
			this.garreriaDateCom1.LabelText = "From Date";
			this.garreriaDateCom1.Location = new System.Drawing.Point(4,185);
			this.garreriaDateCom1.Name = "garreriaDateCom1";
			this.garreriaDateCom1.Size = new System.Drawing.Size(225,25);
			this.garreriaDateCom1.TabIndex = 33;
			this.garreriaDateCom1.Text = "From Date";
			//
			// garreriaDateCom2
			//
			this.garreriaDateCom2.BackColor = System.Drawing.Color.Transparent;
			this.garreriaDateCom2.DisableBackColor = Color.WhiteSmoke;
			this.garreriaDateCom2.HelpText = "";
			this.garreriaDateCom2.IsChanged = false;
			this.garreriaDateCom2.LabelLength = 150;
			this.garreriaDateCom2.LabelText = "To Date";
			this.garreriaDateCom2.Location = new System.Drawing.Point(4,211);
			this.garreriaDateCom2.Name = "garreriaDateCom2";
			this.garreriaDateCom2.Size = new System.Drawing.Size(225,25);
			this.garreriaDateCom2.TabIndex = 34;
			this.garreriaDateCom2.Text = "To Date";
			//
			// garreriaNumericCom3
			//
			this.garreriaNumericCom3.BackColor = System.Drawing.Color.Transparent;
			this.garreriaNumericCom3.HelpText = "";
			this.garreriaNumericCom3.IsChanged = false;
			this.garreriaNumericCom3.LabelText = "Salary";
			this.garreriaNumericCom3.Location = new System.Drawing.Point(4,159);
			this.garreriaNumericCom3.Max = new decimal(new int[] { -727379969, 232, 0, 0 });
			this.garreriaNumericCom3.Min = new decimal(new int[] { 0, 0, 0, 0 });
			this.garreriaNumericCom3.Name = "garreriaNumericCom3";
			this.garreriaNumericCom3.Size = new System.Drawing.Size(225,25);
			this.garreriaNumericCom3.TabIndex = 35;
			this.garreriaNumericCom3.Text = "Salary";
			//
			// garreriaNumericCom1
			//
			this.garreriaNumericCom1.BackColor = System.Drawing.Color.Transparent;
			this.garreriaNumericCom1.HelpText = "";
			this.garreriaNumericCom1.IsChanged = false;
			this.garreriaNumericCom1.LabelLength = 150;
			this.garreriaNumericCom1.LabelText = "No Of Position";
			this.garreriaNumericCom1.Location = new System.Drawing.Point(4,237);
			this.garreriaNumericCom1.Max = new decimal(new int[] { -727379969, 232, 0, 0 });
			this.garreriaNumericCom1.Min = new decimal(new int[] { 0, 0, 0, 0 });
			this.garreriaNumericCom1.Name = "garreriaNumericCom1";
			this.garreriaNumericCom1.Size = new System.Drawing.Size(225,25);
			this.garreriaNumericCom1.TabIndex = 36;
			this.garreriaNumericCom1.Text = "No Of Position";
			//
			// garreriaNumericCom2
			//
			this.garreriaNumericCom2.BackColor = System.Drawing.Color.Transparent;
			this.garreriaNumericCom2.HelpText = "";
			this.garreriaNumericCom2.IsChanged = false;
			this.garreriaNumericCom2.LabelText = "No Of Attended";
			this.garreriaNumericCom2.Location = new System.Drawing.Point(4,263);
			this.garreriaNumericCom2.Max = new decimal(new int[] { -727379969, 232, 0, 0 });
			this.garreriaNumericCom2.Min = new decimal(new int[] { 0, 0, 0, 0 });
			this.garreriaNumericCom2.Name = "garreriaNumericCom2";
			this.garreriaNumericCom2.Size = new System.Drawing.Size(225,25);
			this.garreriaNumericCom2.TabIndex = 37;
			this.garreriaNumericCom2.Text = "No Of Attended";
			//
			// garreriaTextCom3
			//
			this.garreriaTextCom3.BackColor = System.Drawing.Color.Transparent;
			this.garreriaTextCom3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaTextCom3.DisableBackColor = Color.WhiteSmoke;
			this.garreriaTextCom3.HelpText = "";
			this.garreriaTextCom3.LabelLength = 150;
			this.garreriaTextCom3.LabelText = "Confirm By";
			this.garreriaTextCom3.Location = new System.Drawing.Point(4,289);
			this.garreriaTextCom3.Name = "garreriaTextCom3";
			this.garreriaTextCom3.Size = new System.Drawing.Size(225,25);
			this.garreriaTextCom3.TabIndex = 38;
			this.garreriaTextCom3.Text = "Confirm By";
			//
			// garreriaMemoCom1
			//
			this.garreriaMemoCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaMemoCom1.HelpText = "";
			this.garreriaMemoCom1.LabelLength = 150;
			this.garreriaMemoCom1.LabelPosition = Position.Top;
			this.garreriaMemoCom1.LabelText = "Description";
			this.garreriaMemoCom1.Location = new System.Drawing.Point(238,4);
			this.garreriaMemoCom1.Name = "garreriaMemoCom1";
			this.garreriaMemoCom1.Size = new System.Drawing.Size(325,101);
			this.garreriaMemoCom1.TabIndex = 61;
			this.garreriaMemoCom1.Text = "Description";
			//
			// garreriaMemoCom2
			//
			this.garreriaMemoCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaMemoCom2.HelpText = "";
			this.garreriaMemoCom2.LabelLength = 150;
			this.garreriaMemoCom2.LabelPosition = Position.Top;
			this.garreriaMemoCom2.LabelText = "Requirement";
			this.garreriaMemoCom2.Location = new System.Drawing.Point(238,111);
			this.garreriaMemoCom2.Name = "garreriaMemoCom2";
			this.garreriaMemoCom2.Size = new System.Drawing.Size(325,96);
			this.garreriaMemoCom2.TabIndex = 62;
			this.garreriaMemoCom2.Text = "Requirement";
			//
			// garreriaMemoCom4
			//
			this.garreriaMemoCom4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaMemoCom4.HelpText = "";
			this.garreriaMemoCom4.LabelLength = 150;
			this.garreriaMemoCom4.LabelPosition = Position.Top;
			this.garreriaMemoCom4.LabelText = "Salary Note";
			this.garreriaMemoCom4.Location = new System.Drawing.Point(238,210);
			this.garreriaMemoCom4.Name = "garreriaMemoCom4";
			this.garreriaMemoCom4.Size = new System.Drawing.Size(325,65);
			this.garreriaMemoCom4.TabIndex = 63;
			this.garreriaMemoCom4.Text = "Salary Note";
			//
			// garreriaMemoCom3
			//
			this.garreriaMemoCom3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaMemoCom3.HelpText = "";
			this.garreriaMemoCom3.LabelLength = 150;
			this.garreriaMemoCom3.LabelPosition = Position.Top;
			this.garreriaMemoCom3.LabelText = "Comment";
			this.garreriaMemoCom3.Location = new System.Drawing.Point(238,281);
			this.garreriaMemoCom3.Name = "garreriaMemoCom3";
			this.garreriaMemoCom3.Size = new System.Drawing.Size(325,76);
			this.garreriaMemoCom3.TabIndex = 64;
			this.garreriaMemoCom3.Text = "Comment";
			//
			// garreriaTextCom5
			//
			this.garreriaTextCom5.BackColor = System.Drawing.Color.Transparent;
			this.garreriaTextCom5.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaTextCom5.DisableBackColor = Color.WhiteSmoke;
			this.garreriaTextCom5.HelpText = "";
			this.garreriaTextCom5.LabelText = "Position Code Old";
			this.garreriaTextCom5.Location = new System.Drawing.Point(4,315);
			this.garreriaTextCom5.Name = "garreriaTextCom5";
			this.garreriaTextCom5.Size = new System.Drawing.Size(225,25);
			this.garreriaTextCom5.TabIndex = 65;
			this.garreriaTextCom5.Text = "Position Code Old";
			//
			// garreriaTextCom4
			//
			this.garreriaTextCom4.BackColor = System.Drawing.Color.Transparent;
			this.garreriaTextCom4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaTextCom4.DisableBackColor = Color.WhiteSmoke;
			this.garreriaTextCom4.HelpText = "";
			this.garreriaTextCom4.LabelLength = 150;
			this.garreriaTextCom4.LabelText = "Reason";
			this.garreriaTextCom4.Location = new System.Drawing.Point(4,341);
			this.garreriaTextCom4.Name = "garreriaTextCom4";
			this.garreriaTextCom4.Size = new System.Drawing.Size(225,25);
			this.garreriaTextCom4.TabIndex = 66;
			this.garreriaTextCom4.Text = "Reason";
			//
            // FrmHr_Recruitment_Position_EditDetail
            //            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(567,430);
			this.Name = "FrmHr_Recruitment_Position_EditDetail";
			this.Text = "Recruitment_Position";
			((ISupportInitialize)this.palMain).EndInit();
            this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
        }

        #endregion Методы 

        #region Реквизиты (19) 

        private IContainer components;

		private GARRERIATextCom garreriaTextCom2;
		private GARRERIATextCom garreriaTextCom1;
		private GARRERIAComboCom garreriaComboCom2;
		private GARRERIAComboCom garreriaComboCom1;
		private GARRERIATextCom garreriaTextCom5;
		private GARRERIANumericCom garreriaNumericCom2;
		private GARRERIANumericCom garreriaNumericCom1;
		private GARRERIANumericCom garreriaNumericCom3;
		private GARRERIADateCom garreriaDateCom2;
		private GARRERIADateCom garreriaDateCom1;
		private GARRERIAComboCom garreriaComboCom4;
		private GARRERIAComboCom garreriaComboCom3;
		private GARRERIATextCom garreriaTextCom3;
		private GARRERIAMemoCom garreriaMemoCom4;
		private GARRERIAMemoCom garreriaMemoCom1;
		private GARRERIAMemoCom garreriaMemoCom3;
		private GARRERIAMemoCom garreriaMemoCom2;
		private GARRERIATextCom garreriaTextCom4;
        #endregion Реквизиты 
    }
}
