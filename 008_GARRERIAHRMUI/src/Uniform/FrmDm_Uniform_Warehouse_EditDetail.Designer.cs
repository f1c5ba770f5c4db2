using System;

namespace GARRERIA.HRMUI.Uniform
{
    public class FrmDm_Uniform_Warehouse_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GARRERIA.Base.Controls.GARRERIATextCom garreRiaTextCom_IsCode;
        private GARRERIA.Base.Controls.GARRERIACheckCom garreRiaCheckCom_IsActived;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreRiaNumericCom_Binack;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreRiaNumericCom5;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreRiaNumericCom4;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreRiaNumericCom3;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreRiaComboCom_IsCode;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreRiaComboCom4;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreRiaComboCom3;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreRiaComboCom2;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreRiaNumericCom1;
        private GARRERIA.Base.Controls.GARRERIATextCom garreRiaTextCom_Description;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreRiaNumericCom2;
        private GARRERIA.Base.Controls.GARRERIANameIDCom garreRiaNameIDCom_Depid;
        private GARRERIA.Base.Controls.GARRERIADateCom garreRiaDateCom_IsDate;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public FrmDm_Uniform_Warehouse_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        /// <param name="frm">Instance of form previous</param>
        /// <param name="isnew">Flag Add New or Update</param>
        /// <param name="SaveandClose">Flag save and close</param>
        /// <param name="id">Id of current Object</param>
        public FrmDm_Uniform_Warehouse_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            this.FrmParent = frm;
            IdValue = id;
            InitializeComponent();

            this.LoadLayout();

            //Load control from layout

            this.LayoutItems();

            //Bin Control
            BinControls();

            //Load Datasource into Control
            SetControls();

            //Load data from database and refresh
            if (this.FlagNew == true)
            {
                this.NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
        }

        #region Virtual Function
        /// <summary>
        /// Bin Control
        /// </summary>
        public override void BinControls()
        {
            garreRiaTextCom_IsCode.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Code");
            garreRiaComboCom_IsCode.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".IsRule");
            garreRiaComboCom4.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".IsConfining");
            garreRiaComboCom3.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".IsCreatedby");
            garreRiaNameIDCom_Depid.txtID.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".DepartmentId");
            garreRiaNumericCom_Binack.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".IsPrice");
            garreRiaNumericCom5.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".IsMax");
            garreRiaNumericCom4.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".IsMin");
            garreRiaNumericCom3.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".QuyDoi");
            garreRiaNumericCom2.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".DinhMuc");
            garreRiaComboCom2.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".DonViTinh");
            garreRiaNumericCom1.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".ReferenceNumber");
            garreRiaTextCom_Description.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Name");
            garreRiaDateCom_IsDate.DateTime.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".CreatedDate");
            garreRiaCheckCom_IsActived.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IsActived");
        }

        /// <summary>
        /// Load Data from Db
        /// </summary>
        public override void LoadData()
        {
            base.DataObject = new GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse(base.GARRERIAMain, this.chkSaveBackAndClear.Checked);
        }

        /// <summary>
        /// Set Control Properties
        /// </summary>
        public override void SetControls()
        {
            garreRiaNameIDCom_Depid.Set(GARRERIAMain, DataObject.DataSet, "Department_List", "DepartmentId", GARRERIA.Base.Controls.ListType.GRID, "Name", false);
            garreRiaComboCom_IsCode.Set(GARRERIAMain, "Danh mục đơn vi", DataObject.DataSet, "System_DataDictionary", "Code", "Name", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            garreRiaComboCom4.Set(GARRERIAMain, "Loại hình quân phục", DataObject.DataSet, "System_DataDictionary", "Code", "Name", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            garreRiaComboCom3.Set(GARRERIAMain, "Hình thức cấp quân phục", DataObject.DataSet, "System_DataDictionary", "Code", "Name", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            garreRiaComboCom2.Set(GARRERIAMain, "Danh mục đơn vi", DataObject.DataSet, "System_DataDictionary", "Code", "Name", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            this.FocusControl = garreRiaComboCom_IsCode;
        }

        private void garreRiaNameIDCom_Depid_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void garreRiaNameIDCom_Depid_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew == true)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            garreRiaTextCom_IsCode.Enabled = false; // chú ý dòng này do dùng component đặc biệt
        }

        /// <summary>
        /// Update focus for save new
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.garreRiaNameIDCom_Depid.UpdateInfo();
        }

        /// <summary>
        /// Get Form List of this Dictionary table
        /// </summary>
        /// <param name="tablename">Table name of this dictionary</param>
        /// <returns>Type of Form list</returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Get Form Edit Detail of this Dictionary table 
        /// </summary>
        /// <param name="tablename">Table name of this dictionary</param>
        /// <returns>Type of Form Edit Detail</returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.garreRiaCheckCom_IsActived = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.garreRiaTextCom_IsCode = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.garreRiaComboCom_IsCode = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.garreRiaComboCom4 = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.garreRiaComboCom3 = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.garreRiaNumericCom_Binack = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreRiaNumericCom4 = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreRiaNumericCom3 = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreRiaNumericCom2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreRiaComboCom2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.garreRiaNumericCom5 = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreRiaTextCom_Description = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.garreRiaNumericCom1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreRiaNameIDCom_Depid = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.garreRiaDateCom_IsDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(598, 31);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.palMain.Controls.Add(this.garreRiaDateCom_IsDate);
			this.palMain.Controls.Add(this.garreRiaTextCom_Description);
			this.palMain.Controls.Add(this.garreRiaComboCom4);
			this.palMain.Controls.Add(this.garreRiaComboCom2);
			this.palMain.Controls.Add(this.garreRiaComboCom3);
			this.palMain.Controls.Add(this.garreRiaNameIDCom_Depid);
			this.palMain.Controls.Add(this.garreRiaNumericCom_Binack);
			this.palMain.Controls.Add(this.garreRiaComboCom_IsCode);
			this.palMain.Controls.Add(this.garreRiaNumericCom5);
			this.palMain.Controls.Add(this.garreRiaTextCom_IsCode);
			this.palMain.Controls.Add(this.garreRiaNumericCom4);
			this.palMain.Controls.Add(this.garreRiaNumericCom3);
			this.palMain.Controls.Add(this.garreRiaNumericCom1);
			this.palMain.Controls.Add(this.garreRiaNumericCom2);
			this.palMain.Controls.Add(this.garreRiaCheckCom_IsActived);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(598, 432);
			// 
			// garreRiaCheckCom_IsActived
			// 
			this.garreRiaCheckCom_IsActived.BackColor = System.Drawing.Color.Transparent;
			this.garreRiaCheckCom_IsActived.HelpText = "";
			this.garreRiaCheckCom_IsActived.LabelLenght = 140;
			this.garreRiaCheckCom_IsActived.LabelText = "Sử dụng";
			this.garreRiaCheckCom_IsActived.Location = new System.Drawing.Point(7, 130);
			this.garreRiaCheckCom_IsActived.Name = "garreRiaCheckCom_IsActived";
			this.garreRiaCheckCom_IsActived.Size = new System.Drawing.Size(515, 25);
			this.garreRiaCheckCom_IsActived.TabIndex = 14;
			this.garreRiaCheckCom_IsActived.Text = "Sử dụng";
			// 
			// garreRiaTextCom_IsCode
			// 
			this.garreRiaTextCom_IsCode.BackColor = System.Drawing.Color.Transparent;
			this.garreRiaTextCom_IsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.garreRiaTextCom_IsCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreRiaTextCom_IsCode.HelpText = "";
			this.garreRiaTextCom_IsCode.LabelLength = 131;
			this.garreRiaTextCom_IsCode.LabelText = "Mã";
			this.garreRiaTextCom_IsCode.Location = new System.Drawing.Point(7, 7);
			this.garreRiaTextCom_IsCode.Name = "garreRiaTextCom_IsCode";
			this.garreRiaTextCom_IsCode.Size = new System.Drawing.Size(515, 25);
			this.garreRiaTextCom_IsCode.TabIndex = 6;
			this.garreRiaTextCom_IsCode.Text = "Mã";
			// 
			// garreRiaComboCom_IsCode
			// 
			this.garreRiaComboCom_IsCode.BackColor = System.Drawing.Color.Transparent;
			this.garreRiaComboCom_IsCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreRiaComboCom_IsCode.HelpText = "";
			this.garreRiaComboCom_IsCode.IsChanged = false;
			this.garreRiaComboCom_IsCode.LabelLength = 131;
			this.garreRiaComboCom_IsCode.LabelText = "Danh mục đơn vi";
			this.garreRiaComboCom_IsCode.Location = new System.Drawing.Point(7, 35);
			this.garreRiaComboCom_IsCode.Name = "garreRiaComboCom_IsCode";
			this.garreRiaComboCom_IsCode.Size = new System.Drawing.Size(515, 25);
			this.garreRiaComboCom_IsCode.TabIndex = 8;
			this.garreRiaComboCom_IsCode.Text = "Danh mục đơn vi";
			// 
			// garreRiaComboCom4
			// 
			this.garreRiaComboCom4.BackColor = System.Drawing.Color.Transparent;
			this.garreRiaComboCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreRiaComboCom4.HelpText = "";
			this.garreRiaComboCom4.IsChanged = false;
			this.garreRiaComboCom4.LabelLength = 140;
			this.garreRiaComboCom4.LabelText = "Loại hình quân phục";
			this.garreRiaComboCom4.Location = new System.Drawing.Point(7, 62);
			this.garreRiaComboCom4.Name = "garreRiaComboCom4";
			this.garreRiaComboCom4.Size = new System.Drawing.Size(515, 25);
			this.garreRiaComboCom4.TabIndex = 15;
			this.garreRiaComboCom4.Text = "Loại hình quân phục";
			// 
			// garreRiaComboCom3
			// 
			this.garreRiaComboCom3.BackColor = System.Drawing.Color.Transparent;
			this.garreRiaComboCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreRiaComboCom3.HelpText = "";
			this.garreRiaComboCom3.IsChanged = false;
			this.garreRiaComboCom3.LabelLength = 140;
			this.garreRiaComboCom3.LabelText = "Hình thức cấp quân phục";
			this.garreRiaComboCom3.Location = new System.Drawing.Point(7, 89);
			this.garreRiaComboCom3.Name = "garreRiaComboCom3";
			this.garreRiaComboCom3.Size = new System.Drawing.Size(515, 25);
			this.garreRiaComboCom3.TabIndex = 13;
			this.garreRiaComboCom3.Text = "Hình thức cấp quân phục";
			// 
			// garreRiaNumericCom_Binack
			// 
			this.garreRiaNumericCom_Binack.HelpText = "";
			this.garreRiaNumericCom_Binack.IsChanged = false;
			this.garreRiaNumericCom_Binack.LabelLength = 140;
			this.garreRiaNumericCom_Binack.LabelText = "Giá";
			this.garreRiaNumericCom_Binack.Location = new System.Drawing.Point(7, 223);
			this.garreRiaNumericCom_Binack.Max = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
			this.garreRiaNumericCom_Binack.Min = new decimal(new int[] {
            1215752191,
            23,
            0,
            -2147483648});
			this.garreRiaNumericCom_Binack.Name = "garreRiaNumericCom_Binack";
			this.garreRiaNumericCom_Binack.Size = new System.Drawing.Size(515, 25);
			this.garreRiaNumericCom_Binack.TabIndex = 10;
			this.garreRiaNumericCom_Binack.Text = "Giá";
			// 
			// garreRiaNumericCom4
			// 
			this.garreRiaNumericCom4.HelpText = "";
			this.garreRiaNumericCom4.IsChanged = false;
			this.garreRiaNumericCom4.LabelLength = 140;
			this.garreRiaNumericCom4.LabelText = "Mức tối thiểu";
			this.garreRiaNumericCom4.Location = new System.Drawing.Point(7, 169);
			this.garreRiaNumericCom4.Max = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
			this.garreRiaNumericCom4.Min = new decimal(new int[] {
            1215752191,
            23,
            0,
            -2147483648});
			this.garreRiaNumericCom4.Name = "garreRiaNumericCom4";
			this.garreRiaNumericCom4.Size = new System.Drawing.Size(515, 25);
			this.garreRiaNumericCom4.TabIndex = 12;
			this.garreRiaNumericCom4.Text = "Mức tối thiểu";
			// 
			// garreRiaNumericCom3
			// 
			this.garreRiaNumericCom3.HelpText = "";
			this.garreRiaNumericCom3.IsChanged = false;
			this.garreRiaNumericCom3.LabelLength = 140;
			this.garreRiaNumericCom3.LabelText = "Số lượng quy đổi";
			this.garreRiaNumericCom3.Location = new System.Drawing.Point(7, 196);
			this.garreRiaNumericCom3.Max = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
			this.garreRiaNumericCom3.Min = new decimal(new int[] {
            1215752191,
            23,
            0,
            -2147483648});
			this.garreRiaNumericCom3.Name = "garreRiaNumericCom3";
			this.garreRiaNumericCom3.Size = new System.Drawing.Size(515, 25);
			this.garreRiaNumericCom3.TabIndex = 11;
			this.garreRiaNumericCom3.Text = "Số lượng quy đổi";
			// 
			// garreRiaNumericCom2
			// 
			this.garreRiaNumericCom2.HelpText = "";
			this.garreRiaNumericCom2.IsChanged = false;
			this.garreRiaNumericCom2.LabelLength = 140;
			this.garreRiaNumericCom2.LabelText = "Mức đinh mức";
			this.garreRiaNumericCom2.Location = new System.Drawing.Point(7, 142);
			this.garreRiaNumericCom2.Max = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
			this.garreRiaNumericCom2.Min = new decimal(new int[] {
            1215752191,
            23,
            0,
            -2147483648});
			this.garreRiaNumericCom2.Name = "garreRiaNumericCom2";
			this.garreRiaNumericCom2.Size = new System.Drawing.Size(515, 25);
			this.garreRiaNumericCom2.TabIndex = 16;
			this.garreRiaNumericCom2.Text = "Mức đinh mức";
			// 
			// garreRiaComboCom2
			// 
			this.garreRiaComboCom2.BackColor = System.Drawing.Color.Transparent;
			this.garreRiaComboCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreRiaComboCom2.HelpText = "";
			this.garreRiaComboCom2.IsChanged = false;
			this.garreRiaComboCom2.LabelLength = 131;
			this.garreRiaComboCom2.LabelText = "Đơn vị tính";
			this.garreRiaComboCom2.Location = new System.Drawing.Point(7, 115);
			this.garreRiaComboCom2.Name = "garreRiaComboCom2";
			this.garreRiaComboCom2.Size = new System.Drawing.Size(515, 25);
			this.garreRiaComboCom2.TabIndex = 17;
			this.garreRiaComboCom2.Text = "Đơn vị tính";
			// 
			// garreRiaNumericCom5
			// 
			this.garreRiaNumericCom5.HelpText = "";
			this.garreRiaNumericCom5.IsChanged = false;
			this.garreRiaNumericCom5.LabelLength = 140;
			this.garreRiaNumericCom5.LabelText = "Mức tối đa";
			this.garreRiaNumericCom5.Location = new System.Drawing.Point(7, 188);
			this.garreRiaNumericCom5.Max = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
			this.garreRiaNumericCom5.Min = new decimal(new int[] {
            1215752191,
            23,
            0,
            -2147483648});
			this.garreRiaNumericCom5.Name = "garreRiaNumericCom5";
			this.garreRiaNumericCom5.Size = new System.Drawing.Size(515, 25);
			this.garreRiaNumericCom5.TabIndex = 18;
			this.garreRiaNumericCom5.Text = "Mức tối đa";
			// 
			// garreRiaTextCom_Description
			// 
			this.garreRiaTextCom_Description.AccessibleDescription = "";
			this.garreRiaTextCom_Description.BackColor = System.Drawing.Color.Transparent;
			this.garreRiaTextCom_Description.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreRiaTextCom_Description.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreRiaTextCom_Description.HelpText = "";
			this.garreRiaTextCom_Description.LabelLength = 131;
			this.garreRiaTextCom_Description.LabelText = "Tên đẩy đủ";
			this.garreRiaTextCom_Description.Location = new System.Drawing.Point(7, 21);
			this.garreRiaTextCom_Description.Name = "garreRiaTextCom_Description";
			this.garreRiaTextCom_Description.Size = new System.Drawing.Size(515, 25);
			this.garreRiaTextCom_Description.TabIndex = 7;
			this.garreRiaTextCom_Description.Text = "Tên đẩy đủ";
			// 
			// garreRiaNumericCom1
			// 
			this.garreRiaNumericCom1.HelpText = "";
			this.garreRiaNumericCom1.IsChanged = false;
			this.garreRiaNumericCom1.LabelLength = 140;
			this.garreRiaNumericCom1.LabelText = "Số qui định";
			this.garreRiaNumericCom1.Location = new System.Drawing.Point(7, 250);
			this.garreRiaNumericCom1.Max = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
			this.garreRiaNumericCom1.Min = new decimal(new int[] {
            1215752191,
            23,
            0,
            -2147483648});
			this.garreRiaNumericCom1.Name = "garreRiaNumericCom1";
			this.garreRiaNumericCom1.Size = new System.Drawing.Size(515, 25);
			this.garreRiaNumericCom1.TabIndex = 9;
			this.garreRiaNumericCom1.Text = "Số qui định";
			// 
			// garreRiaNameIDCom_Depid
			// 
			this.garreRiaNameIDCom_Depid.DisplayName = "";
			this.garreRiaNameIDCom_Depid.HelpText = "";
			this.garreRiaNameIDCom_Depid.IsChanged = false;
			this.garreRiaNameIDCom_Depid.LabelLength = 140;
			this.garreRiaNameIDCom_Depid.LabelText = "Đơn vị";
			this.garreRiaNameIDCom_Depid.Location = new System.Drawing.Point(7, 277);
			this.garreRiaNameIDCom_Depid.Name = "garreRiaNameIDCom_Depid";
			this.garreRiaNameIDCom_Depid.Size = new System.Drawing.Size(515, 25);
			this.garreRiaNameIDCom_Depid.TabIndex = 19;
			this.garreRiaNameIDCom_Depid.Text = "Đơn vị";
			this.garreRiaNameIDCom_Depid.TextIDLength = 60;
			this.garreRiaNameIDCom_Depid.TextNameLength = 255;
			this.garreRiaNameIDCom_Depid.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.garreRiaNameIDCom_Depid_Lookup);
			this.garreRiaNameIDCom_Depid.Leave += new System.EventHandler(this.garreRiaNameIDCom_Depid_Leave);
			// 
			// garreRiaDateCom_IsDate
			// 
			this.garreRiaDateCom_IsDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreRiaDateCom_IsDate.HelpText = "";
			this.garreRiaDateCom_IsDate.IsChanged = false;
			this.garreRiaDateCom_IsDate.LabelText = "Ngày lập";
			this.garreRiaDateCom_IsDate.Location = new System.Drawing.Point(7, 304);
			this.garreRiaDateCom_IsDate.Name = "garreRiaDateCom_IsDate";
			this.garreRiaDateCom_IsDate.Size = new System.Drawing.Size(515, 25);
			this.garreRiaDateCom_IsDate.TabIndex = 20;
			this.garreRiaDateCom_IsDate.Text = "Ngày lập";
			// 
			// FrmDm_Uniform_Warehouse_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(598, 539);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FrmDm_Uniform_Warehouse_EditDetail";
			this.Text = "Danh mục - before edittable view SP_DM_Uniform_WarehouseInsert";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion
    }
}
