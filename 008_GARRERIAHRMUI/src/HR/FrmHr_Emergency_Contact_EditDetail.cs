/*
 * Edit form for one employee emergency-contact record, built on FrmDataEditDetail. The constructor
 * stores the employee id, new flag, parent list and record id. It then lays out the form, binds
 * each control to a column of the data object's table and sets up the relationship combo. After
 * that it either creates a new record or loads the existing one by id. LoadData supplies the
 * Hr_Employee_Emergency_Contact object that the bindings and mHr_Employee_Emergency_Contact share.
 * dteBirthDate's visibility is shown by LoadLayout, hidden when the loaded expiry reads
 * 31/12/9999, and toggled by chkDependent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Summary description for FrmHr_Emergency_Contact_EditDetail.
    /// </summary>
    public class FrmHr_Emergency_Contact_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Typed reference to DataObject, assigned in LoadData; the constructor writes EMPLOYEE_ID
        /// through it and reads the first row of its DataTable.
        /// </summary>
        public Hr_Employee_Emergency_Contact mHr_Employee_Emergency_Contact; 
        private IContainer components = null;
        private GARRERIADateCom dteBirthDate;
        private GARRERIACheckCom chkDependent;
        private GARRERIATextCom txtFullName;
        private GARRERIADateCom dteExpiredDate;
        private GARRERIATextCom txtBirthday;
        private GARRERIAComboCom cboRelationship;
        private GARRERIATextCom txtOccupation;
        private GARRERIATextCom txtIncomeLevel;
        private GARRERIACheckCom chkMarried;
        private GARRERIACheckCom chkMale;
        private GARRERIATextCom txtWork;
        private GARRERIATextCom txtAddress;
        private GARRERIATextCom txtAddressCity;
        private GARRERIATextCom txtEmail;
        private GARRERIATextCom txtAddressCountry;
        private GARRERIATextCom txtHometown;
        private GARRERIATextCom txtRelationship;
        private GARRERIATextCom txtMobile;
        private GARRERIATextCom txtNote;
        private GARRERIATextCom txtResidentAddress;
        private GARRERIATextCom txtAdditionalInfo;
        private GARRERIANumericCom numAge;
        private String TableName=string.Empty;
        /// <summary>
        /// Owning employee's id from the constructor, copied onto the data object before the record
        /// is created or loaded.
        /// </summary>
        private String Employee_Id = string.Empty;
        public FrmHr_Emergency_Contact_EditDetail()
        {
            InitializeComponent();
           
        }
        /// <summary>
        /// isnew chooses between NewRecord and LoadDataByID(id); frm becomes FrmParent;
        /// SaveandClose and condition go to the base form.
        /// </summary>
        public FrmHr_Emergency_Contact_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, Boolean isnew, Boolean SaveandClose,
            Object id, String employee_id,String condition) : base(ftsmain, SaveandClose,condition)
        {
            TableName = string.Empty;
            Employee_Id = string.Empty;
            Employee_Id = employee_id;
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;            
            // Controls must exist before layout, binding and SetControls touch them, and bindings
            // are added before NewRecord or LoadDataByID fill the row.
            InitializeComponent();
            LoadLayout();          
            LayoutItems();
            BinControls();
            SetControls();          
            // Makes Save-and-New visible here for both new and existing records; the LoadLayout
            // override below sets it by FlagNew when it runs.
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            // Requires LoadData to have already assigned mHr_Employee_Emergency_Contact; the id is
            // set before either branch below runs.
            mHr_Employee_Emergency_Contact.EMPLOYEE_ID = Employee_Id;
            if (this.FlagNew)
            {
                NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
            // Assumes row 0 exists after either branch. The cell's ToString text is compared, so
            // the birth-date editor is hidden only when that text is exactly 31/12/9999.
            if (mHr_Employee_Emergency_Contact.DataTable.Rows[0]["EXPIRED_DATE"].ToString() == "31/12/9999")
            {
                dteBirthDate.Visible =false;
            }            
        }

        public override void LoadData()
        {
            // Creates the shared data object that BinControls, SetControls and the constructor
            // read, so this has to run before them.
            this.DataObject=new Hr_Employee_Emergency_Contact(this.GARRERIAMain,true);
            mHr_Employee_Emergency_Contact = (Hr_Employee_Emergency_Contact)this.DataObject;
        }

        /// <summary>
        /// Every control binds to a "table.column" path in DataObject.DataSet; the check boxes bind
        /// EditValue and the others bind Text. DataObject must exist before this runs. numAge accepts
        /// values from 0 to 200.
        /// </summary>
        public override void BinControls()
        {           
            Binding binding8 = txtOccupation.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName+".OCCUPATION");
            Binding binding1 = txtFullName.Textbox.DataBindings.Add("Text", DataObject.DataSet,DataObject.TableName+".FULL_NAME");
            Binding binding = txtRelationship.Textbox.DataBindings.Add("Text", DataObject.DataSet,DataObject.TableName+".RELATIONSHIP");
            Binding binding13 = txtAddressCity.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".ADDRESS_CITY");
            Binding binding4 = txtEmail.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName+".EMAIL");
            Binding binding14 = txtAddressCountry.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".ADDRESS_COUNTRY");
            Binding binding5 = txtBirthday.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName+".BIRTHDAY");
            // Date editors bind their inner DateTime control's Text, so values pass through as
            // text like the plain text boxes.
            Binding binding15 = dteExpiredDate.DateTime.DataBindings.Add("Text", DataObject.DataSet,DataObject.TableName+".EXPIRED_DATE");
            Binding binding10 = numAge.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".AGE");
            Binding binding7 = chkMarried.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName+".MARRIED");
            Binding binding6 = chkMale.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName+".MALE");
            Binding binding3 = txtWork.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName+".WORK");
            Binding binding11 = txtAddress.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName+".ADDRESS");
            Binding binding12 = txtHometown.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName+".ADDRESS_PARENT_HOMETOWN");
            Binding binding18 = txtIncomeLevel.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName+".INCOME_LEVEL");
            // The resource entry is appended straight to the table name with no dot, so it must
            // supply its own leading dot as the literal paths do.
            Binding binding20 = cboRelationship.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + global::Resources.StringTable.Get(1593425));
            Binding binding17 = dteBirthDate.DateTime.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".BIRTHDATE");
            // chkDependent stores its value in HAS_RESIDENT_APLACE; its check state also drives
            // dteBirthDate visibility in chkDependent_CheckedChanged.
            Binding binding16 = chkDependent.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName+".HAS_RESIDENT_APLACE");
            Binding binding2 = txtMobile.Textbox.DataBindings.Add("Text", DataObject.DataSet,DataObject.TableName+".MOBILE");
            Binding binding9 = txtNote.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName+".NOTE");
            Binding binding19 = txtResidentAddress.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".RESIDENT_ADDRESS");
            // Same rule as the combo binding: the string-table entry must start with the dot
            // separator.
            Binding binding21 = txtAdditionalInfo.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + global::Resources.StringTable.Get(48170));
        }

        public override void SetControls()
        {
            this.FocusControl = txtFullName;
            // Fills the combo from the data object's DataSet using three string-table arguments
            // and showing names only; txtRelationship separately holds RELATIONSHIP.
            cboRelationship.Set(GARRERIAMain, global::Resources.StringTable.Get(137220), DataObject.DataSet, global::Resources.StringTable.Get(193188), global::Resources.StringTable.Get(437659), ComboComType.NameOnly, true);          
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Shows the birth-date editor by default; the constructor check and chkDependent
            // handler may hide it afterwards.
            this.dteBirthDate.Visible = true;
            // Save-and-New is offered only while creating a record; existing records hide it.
            if (this.FlagNew)
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                else
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The BIRTHDAY text box is editable only for a new record; for an existing one it
            // stays disabled after base.UpdateInfo.
            if (FlagNew)
            {
                txtBirthday.Enabled = true;
            }
            else
            {
                txtBirthday.Enabled = false;

            }
        }

        /// <summary>
        /// Resolves the edit-form type for a dictionary table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Counterpart lookup returning the list-form type for the same table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        private void chkDependent_CheckedChanged(object sender, EventArgs e)
        {
            // dteBirthDate is visible exactly when the box is checked, overriding whatever the
            // constructor or LoadLayout set.
            if (chkDependent.CheckBox.Checked)
            {
                this.dteBirthDate.Visible = true;
            }
            else
            {
                this.dteBirthDate.Visible = false;
            }
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; base.Dispose runs in
            // both cases.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dteBirthDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.chkDependent = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtFullName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dteExpiredDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtBirthday = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboRelationship = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtOccupation = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtIncomeLevel = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkMarried = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkMale = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtWork = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddressCity = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddressCountry = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtHometown = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRelationship = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMobile = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNote = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtResidentAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAdditionalInfo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.numAge = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(347, 95);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.numAge);
            this.palMain.Controls.Add(this.txtAdditionalInfo);
            this.palMain.Controls.Add(this.txtResidentAddress);
            this.palMain.Controls.Add(this.txtNote);
            this.palMain.Controls.Add(this.txtMobile);
            this.palMain.Controls.Add(this.dteBirthDate);
            this.palMain.Controls.Add(this.chkDependent);
            this.palMain.Controls.Add(this.txtFullName);
            this.palMain.Controls.Add(this.dteExpiredDate);
            this.palMain.Controls.Add(this.txtBirthday);
            this.palMain.Controls.Add(this.cboRelationship);
            this.palMain.Controls.Add(this.txtOccupation);
            this.palMain.Controls.Add(this.txtIncomeLevel);
            this.palMain.Controls.Add(this.chkMarried);
            this.palMain.Controls.Add(this.chkMale);
            this.palMain.Controls.Add(this.txtWork);
            this.palMain.Controls.Add(this.txtAddress);
            this.palMain.Controls.Add(this.txtAddressCity);
            this.palMain.Controls.Add(this.txtEmail);
            this.palMain.Controls.Add(this.txtAddressCountry);
            this.palMain.Controls.Add(this.txtHometown);
            this.palMain.Controls.Add(this.txtRelationship);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(339, 332);
            // 
            // dteBirthDate
            // 
            this.dteBirthDate.BackColor = System.Drawing.Color.Transparent;
            this.dteBirthDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteBirthDate.HelpText = "";
            this.dteBirthDate.IsChanged = false;
            this.dteBirthDate.LabelLength = 100;
            this.dteBirthDate.LabelText = "Ngày sinh";
            this.dteBirthDate.Location = new System.Drawing.Point(8, 274);
            this.dteBirthDate.Name = "dteBirthDate";
            this.dteBirthDate.Size = new System.Drawing.Size(316, 26);
            this.dteBirthDate.TabIndex = 20;
            this.dteBirthDate.Text = "Ngày sinh";
            // 
            // chkDependent
            // 
            this.chkDependent.BackColor = System.Drawing.Color.Transparent;
            this.chkDependent.HelpText = "";
            this.chkDependent.LabelLenght = 150;
            this.chkDependent.LabelText = "Người phụ thuộc theo chính sách quốc gia";
            this.chkDependent.Location = new System.Drawing.Point(8, 173);
            this.chkDependent.Name = "chkDependent";
            this.chkDependent.Size = new System.Drawing.Size(310, 25);
            this.chkDependent.TabIndex = 10;
            this.chkDependent.Text = "Người phụ thuộc theo chính sách quốc gia";
            this.chkDependent.CheckedChanged += new System.EventHandler(this.chkDependent_CheckedChanged);
            // 
            // txtFullName
            // 
            this.txtFullName.BackColor = System.Drawing.Color.Transparent;
            this.txtFullName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFullName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFullName.HelpText = "";
            this.txtFullName.LabelText = "Họ tên";
            this.txtFullName.Location = new System.Drawing.Point(8, 101);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Size = new System.Drawing.Size(419, 26);
            this.txtFullName.TabIndex = 4;
            this.txtFullName.Text = "Họ tên";
            // 
            // dteExpiredDate
            // 
            this.dteExpiredDate.BackColor = System.Drawing.Color.Transparent;
            this.dteExpiredDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteExpiredDate.HelpText = "";
            this.dteExpiredDate.IsChanged = false;
            this.dteExpiredDate.LabelText = "Ngày hết hiệu lực";
            this.dteExpiredDate.Location = new System.Drawing.Point(8, 203);
            this.dteExpiredDate.Name = "dteExpiredDate";
            this.dteExpiredDate.Size = new System.Drawing.Size(343, 26);
            this.dteExpiredDate.TabIndex = 12;
            this.dteExpiredDate.Text = "Ngày hết hiệu lực";
            // 
            // txtBirthday
            // 
            this.txtBirthday.BackColor = System.Drawing.Color.Transparent;
            this.txtBirthday.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBirthday.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBirthday.HelpText = "";
            this.txtBirthday.LabelText = "Ngày sinh";
            this.txtBirthday.Location = new System.Drawing.Point(8, 274);
            this.txtBirthday.Name = "txtBirthday";
            this.txtBirthday.Size = new System.Drawing.Size(151, 26);
            this.txtBirthday.TabIndex = 19;
            this.txtBirthday.Text = "Ngày sinh";
            // 
            // cboRelationship
            // 
            this.cboRelationship.BackColor = System.Drawing.Color.Transparent;
            this.cboRelationship.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboRelationship.HelpText = "";
            this.cboRelationship.IsChanged = false;
            this.cboRelationship.LabelLength = 100;
            this.cboRelationship.LabelText = "Quan hệ";
            this.cboRelationship.Location = new System.Drawing.Point(8, 130);
            this.cboRelationship.Name = "cboRelationship";
            this.cboRelationship.Size = new System.Drawing.Size(316, 26);
            this.cboRelationship.TabIndex = 17;
            this.cboRelationship.Text = "Quan hệ";
            // 
            // txtOccupation
            // 
            this.txtOccupation.BackColor = System.Drawing.Color.Transparent;
            this.txtOccupation.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOccupation.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOccupation.HelpText = "";
            this.txtOccupation.LabelText = "Nghề nghiêp";
            this.txtOccupation.Location = new System.Drawing.Point(8, 304);
            this.txtOccupation.Name = "txtOccupation";
            this.txtOccupation.Size = new System.Drawing.Size(335, 26);
            this.txtOccupation.TabIndex = 20;
            this.txtOccupation.Text = "Nghề nghiêp";
            // 
            // txtIncomeLevel
            // 
            this.txtIncomeLevel.BackColor = System.Drawing.Color.Transparent;
            this.txtIncomeLevel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIncomeLevel.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIncomeLevel.HelpText = "";
            this.txtIncomeLevel.LabelText = "Thu nhập";
            this.txtIncomeLevel.Location = new System.Drawing.Point(8, 242);
            this.txtIncomeLevel.Name = "txtIncomeLevel";
            this.txtIncomeLevel.Size = new System.Drawing.Size(335, 26);
            this.txtIncomeLevel.TabIndex = 18;
            this.txtIncomeLevel.Text = "Thu nhập";
            // 
            // chkMarried
            // 
            this.chkMarried.BackColor = System.Drawing.Color.Transparent;
            this.chkMarried.HelpText = "";
            this.chkMarried.LabelLenght = 200;
            this.chkMarried.LabelText = "Đã lập gia đình";
            this.chkMarried.Location = new System.Drawing.Point(8, 157);
            this.chkMarried.Name = "chkMarried";
            this.chkMarried.Size = new System.Drawing.Size(300, 16);
            this.chkMarried.TabIndex = 7;
            this.chkMarried.Text = "Đã lập gia đình";
            // 
            // chkMale
            // 
            this.chkMale.BackColor = System.Drawing.Color.Transparent;
            this.chkMale.HelpText = "";
            this.chkMale.LabelLenght = 200;
            this.chkMale.LabelText = "Giới tính";
            this.chkMale.Location = new System.Drawing.Point(8, 247);
            this.chkMale.Name = "chkMale";
            this.chkMale.Size = new System.Drawing.Size(300, 16);
            this.chkMale.TabIndex = 9;
            this.chkMale.Text = "Giới tính";
            // 
            // txtWork
            // 
            this.txtWork.BackColor = System.Drawing.Color.Transparent;
            this.txtWork.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtWork.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtWork.HelpText = "";
            this.txtWork.LabelText = "Mobile";
            this.txtWork.Location = new System.Drawing.Point(8, 332);
            this.txtWork.Name = "txtWork";
            this.txtWork.Size = new System.Drawing.Size(335, 26);
            this.txtWork.TabIndex = 21;
            this.txtWork.Text = "Mobile";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelText = "Hiện tại";
            this.txtAddress.Location = new System.Drawing.Point(8, 429);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(335, 26);
            this.txtAddress.TabIndex = 24;
            this.txtAddress.Text = "Hiện tại";
            // 
            // txtAddressCity
            // 
            this.txtAddressCity.BackColor = System.Drawing.Color.Transparent;
            this.txtAddressCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddressCity.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddressCity.HelpText = "";
            this.txtAddressCity.LabelText = "Tỉnh/Thành Phố";
            this.txtAddressCity.Location = new System.Drawing.Point(8, 399);
            this.txtAddressCity.Name = "txtAddressCity";
            this.txtAddressCity.Size = new System.Drawing.Size(331, 26);
            this.txtAddressCity.TabIndex = 23;
            this.txtAddressCity.Text = "Tỉnh/Thành Phố";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelLength = 100;
            this.txtEmail.LabelText = "Email";
            this.txtEmail.Location = new System.Drawing.Point(8, 360);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(335, 26);
            this.txtEmail.TabIndex = 22;
            this.txtEmail.Text = "Email";
            // 
            // txtAddressCountry
            // 
            this.txtAddressCountry.BackColor = System.Drawing.Color.Transparent;
            this.txtAddressCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddressCountry.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddressCountry.HelpText = "";
            this.txtAddressCountry.LabelLength = 100;
            this.txtAddressCountry.LabelText = "Quốc gia";
            this.txtAddressCountry.Location = new System.Drawing.Point(8, 369);
            this.txtAddressCountry.Name = "txtAddressCountry";
            this.txtAddressCountry.Size = new System.Drawing.Size(347, 26);
            this.txtAddressCountry.TabIndex = 23;
            this.txtAddressCountry.Text = "Quốc gia";
            // 
            // txtHometown
            // 
            this.txtHometown.BackColor = System.Drawing.Color.Transparent;
            this.txtHometown.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHometown.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtHometown.HelpText = "";
            this.txtHometown.LabelText = "Quê quán";
            this.txtHometown.Location = new System.Drawing.Point(8, 459);
            this.txtHometown.Name = "txtHometown";
            this.txtHometown.Size = new System.Drawing.Size(349, 26);
            this.txtHometown.TabIndex = 24;
            this.txtHometown.Text = "Quê quán";
            // 
            // txtRelationship
            // 
            this.txtRelationship.BackColor = System.Drawing.Color.Transparent;
            this.txtRelationship.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRelationship.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRelationship.HelpText = "";
            this.txtRelationship.LabelText = "Quan hệ";
            this.txtRelationship.Location = new System.Drawing.Point(8, 129);
            this.txtRelationship.Name = "txtRelationship";
            this.txtRelationship.Size = new System.Drawing.Size(349, 26);
            this.txtRelationship.TabIndex = 12;
            this.txtRelationship.Text = "Quan hệ";
            // 
            // txtMobile
            // 
            this.txtMobile.BackColor = System.Drawing.Color.Transparent;
            this.txtMobile.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMobile.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMobile.HelpText = "";
            this.txtMobile.LabelText = "Điện thoại";
            this.txtMobile.Location = new System.Drawing.Point(8, 302);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(335, 26);
            this.txtMobile.TabIndex = 16;
            this.txtMobile.Text = "Điện thoại";
            // 
            // txtNote
            // 
            this.txtNote.BackColor = System.Drawing.Color.Transparent;
            this.txtNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNote.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNote.HelpText = "";
            this.txtNote.LabelText = "Ghi chú";
            this.txtNote.Location = new System.Drawing.Point(8, 39);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(349, 26);
            this.txtNote.TabIndex = 25;
            this.txtNote.Text = "Ghi chú";
            // 
            // txtResidentAddress
            // 
            this.txtResidentAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtResidentAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtResidentAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtResidentAddress.HelpText = "";
            this.txtResidentAddress.LabelText = "Nơi cư trú";
            this.txtResidentAddress.Location = new System.Drawing.Point(7, 333);
            this.txtResidentAddress.Name = "txtResidentAddress";
            this.txtResidentAddress.Size = new System.Drawing.Size(335, 26);
            this.txtResidentAddress.TabIndex = 26;
            this.txtResidentAddress.Text = "Nơi cư trú";
            // 
            // txtAdditionalInfo
            // 
            this.txtAdditionalInfo.BackColor = System.Drawing.Color.Transparent;
            this.txtAdditionalInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdditionalInfo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAdditionalInfo.HelpText = "";
            this.txtAdditionalInfo.LabelText = global::Resources.StringTable.Get(191675);
            this.txtAdditionalInfo.Location = new System.Drawing.Point(8, 489);
            this.txtAdditionalInfo.Name = "txtAdditionalInfo";
            this.txtAdditionalInfo.Size = new System.Drawing.Size(335, 26);
            this.txtAdditionalInfo.TabIndex = 28;
            this.txtAdditionalInfo.Text = global::Resources.StringTable.Get(191675);
            // 
            // numAge
            // 
            this.numAge.HelpText = "";
            this.numAge.IsChanged = false;
            this.numAge.LabelLength = 100;
            this.numAge.LabelText = "Tuổi";
            this.numAge.Location = new System.Drawing.Point(8, 219);
            this.numAge.Max = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numAge.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAge.Name = "numAge";
            this.numAge.Size = new System.Drawing.Size(319, 26);
            this.numAge.TabIndex = 27;
            this.numAge.Text = "Tuổi";
            // 
            // FrmHr_Emergency_Contact_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 495);
            this.Name = "FrmHr_Emergency_Contact_EditDetail";
            this.Text = "FrmHr_Emergency_Contact_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion        
    }
}
