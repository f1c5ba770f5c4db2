/*
 * Shows one phone-log record in a DevExpress layout of fourteen data-bound fields, opening with
 * every field locked and the Save button hidden. The constructor's order matters: controls are
 * created, the layout locks them and hides toolbar items, the fields are bound to columns of
 * DataObject.DataSet, and then casing, combo lists and date masks are applied. A new form then
 * calls NewRecord. An existing record is loaded by ID, and only the notes field and Save are
 * unlocked, and only when its TIME_END plus 24 hours is not earlier than the server time. Saving
 * goes through UpdateRecord, which confirms success and returns DialogResult.OK to the caller.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale{ 
    public class FrmDm_Pr_Detail_Phone_Log_EditDetail : FrmDataEditDetail
    {

        #region Constructor

        /// <summary>
        /// Creates the controls only; it does no layout setup, binding or data loading.
        /// </summary>
        public FrmDm_Pr_Detail_Phone_Log_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// isnew selects between NewRecord and loading the record by id; frm becomes FrmParent.
        /// </summary>
        public FrmDm_Pr_Detail_Phone_Log_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id; // Khai báo thuộc tính
            // Controls must exist before LoadLayout, BinControls and SetControls touch them, so
            // this call has to come first.
            InitializeComponent();//Khởi tạo Layout trước rồi mới bin control
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();            
            FocusControl = txtNotes;
            if (FlagNew == true)//Trường hợp là mới
            {                
                NewRecord();
            }
            else // Khi sửa
            {               
                // The record must be loaded before TIME_END is read on the next line.
                DataObject.LoadDataByID(IdValue);
                DateTime _time = Convert.ToDateTime(DataObject.GetValue("TIME_END"));
                // Example: TIME_END 10:00 plus 24 hours is 10:00 the next day. At a server time of
                // 09:00 the next day the result is >= 0, so the record becomes editable. At 10:30
                // the next day it is < 0, so the form stays read-only. Server time is used, so the
                // local clock has no effect.
                if (_time.AddHours(24).CompareTo(Functions.GetDateTimeServer(GARRERIAMain)) >= 0)
                {
                    // Save was hidden in LoadLayout; this is the only place it is shown again.
                    toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                    txtNotes.Enabled = true;
                }
            }
        }

        #endregion

        #region Overrides

        public override void LoadData()
        {
            // Builds the data object that BinControls and SetControls read; both fail if it is not
            // set.
            DataObject = new Dm_Pr_Detail_Phone_Log(GARRERIAMain, true);

        }
        

        /// <summary>
        /// Binds each control's EditValue to TableName + ".COLUMN", so each column name must exist
        /// in the data object's table.
        /// </summary>
        public override void BinControls()
        {
            //Binding các control vào dataset

 			txtPr_Key.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_KEY");
			txtPhone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PHONE");
			txtStatus.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".STATUS");
			txtNotes.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NOTES");
			txtOrganization_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_ID");
			txtOrganization_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_NAME");
			txtTran_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TRAN_DATE");
			txtTime_Start.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TIME_START");
			txtTime_End.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TIME_END");
			txtTime_Calling.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TIME_CALLING");
			txtLink_Record.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LINK_RECORD");
			txtType_Call.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TYPE_CALL");
            txtPr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_ID");
            txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_NAME");
        }

        public override void UpdateInfo()
        {
            #region Base
            base.UpdateInfo();
            #endregion
           
        }

        /// <summary>
        /// The message and the OK result follow base.UpdateRecord, so they are skipped if that call
        /// throws. Setting DialogResult closes a form shown modally.
        /// </summary>
        public override void UpdateRecord()
        {

            base.UpdateRecord();
            GARRERIAMessageBox.ShowInfoMessage("Thành công");
            this.DialogResult = DialogResult.OK;
        }

        public override void SetControls()
        {
            txtNotes.SetCase(true);			txtOrganization_Id.SetCase(true);
            // Limits the entry length of the organization ID to the field information the data
            // object gives for ORGANIZATION_ID.
            txtOrganization_Id.SetTextLength(DataObject.GetFieldInfo("ORGANIZATION_ID"));
            // Fills the status and call-type combo boxes from lists built with GARRERIAMain; this
            // must run before a bound value can show as a list item.
            txtStatus.Set(Log_Status_Type.GetLog_Status_TypeList(GARRERIAMain));			txtType_Call.Set(Type_Call.GetType_CallList(GARRERIAMain));            
            // The display shows hours:minutes:seconds first, then day/month/year. Because
            // UseMaskAsDisplayFormat is set, the same pattern is used when the field is not being
            // edited.
            this.txtTime_Start.DateTime.Properties.Mask.EditMask = "HH:mm:ss   dd/MM/yyyy";
            this.txtTime_Start.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTime_End.DateTime.Properties.Mask.EditMask = "HH:mm:ss   dd/MM/yyyy";
            this.txtTime_End.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            #region Loading Layout
            //Base
            base.LoadLayout(ftsmain);
            // Only users in the ADMIN group can open the layout customization menu; everyone else
            // has it turned off.
            if (GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
            {
                this.layoutControl_Detail.AllowCustomizationMenu = true;
                this.layoutControl_Detail.OptionsSerialization.DiscardOldItems = true;
                this.layoutControl_Detail.OptionsSerialization.RestoreAppearanceItemCaption = true;
                this.layoutControl_Detail.OptionsCustomizationForm.ShowPropertyGrid = true;
                // Registers the custom customization form, which ShowCustomization then wires to
                // this layout.
                layoutControl_Detail.RegisterUserCustomizatonForm(typeof(CustomForm_LayoutControl));                
                this.layoutControl_Detail.ShowCustomization += LayoutControl_Detail_ShowCustomization;
            }
            else
            {
                this.layoutControl_Detail.AllowCustomizationMenu = false;
            }
						
			#endregion
			#region ToolBar
            // Hides every editing action, so the form opens read-only; only Save can be re-shown
            // later, by the constructor.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveNewEnable = false;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;

			#endregion
			#region Default
			//Mặc định mới mở ra thì sẽ để chế độ là lock
			txtPr_Key.Enabled = false;			txtPhone.Enabled = false;			txtStatus.Enabled = false;			txtNotes.Enabled = false;			txtOrganization_Id.Enabled = false;			txtOrganization_Name.Enabled = false;			txtTran_Date.Enabled = false;			txtTime_Start.Enabled = false;			txtTime_End.Enabled = false;			txtTime_Calling.Enabled = false;			txtLink_Record.Enabled = false;			txtType_Call.ComboBox.Enabled = false;			txtPr_Detail_Id.Enabled = false;			txtPr_Detail_Name.Enabled = false;
			#endregion
            //Load Config
            LoadConfigLayoutControl(layoutControlGroup1, layoutControl_Detail);            


        }

        #region LayoutControl
        /// <summary>
        /// Passes this form's root group and layout control to the custom customization form so
        /// that it edits this layout.
        /// </summary>
        private void LayoutControl_Detail_ShowCustomization(object sender, EventArgs e)
        {
            (layoutControl_Detail.CustomizationForm as CustomForm_LayoutControl).LayoutControlGroup1 = layoutControlGroup1;
            (layoutControl_Detail.CustomizationForm as CustomForm_LayoutControl).LayoutControl_Detail = layoutControl_Detail;
        }
        #endregion

        /// <summary>
        /// Maps a table name to a form type through GetTypeDic.GetTypeEditDetail; GetFrmDicList
        /// does the same with GetTypeList.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Detail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private GARRERIATextCom txtNotes;
        private DevExpress.XtraLayout.LayoutControlItem laytxtNotes;
        private GARRERIATextCom txtOrganization_Id;
        private GARRERIATextCom txtOrganization_Name;
        private GARRERIADateCom txtTran_Date;
        private GARRERIAComboCom txtStatus;
        private GARRERIATextCom txtPhone;
        private GARRERIATextCom txtPr_Key;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPr_Key;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPhone;
        private DevExpress.XtraLayout.LayoutControlItem laytxtStatus;
        private DevExpress.XtraLayout.LayoutControlItem laytxtTran_Date;
        private DevExpress.XtraLayout.LayoutControlItem laytxtOrganization_Name;
        private DevExpress.XtraLayout.LayoutControlItem laytxtOrganization_Id;
        private GARRERIADateCom txtTime_Start;
        private DevExpress.XtraLayout.LayoutControlItem laytxtTime_Start;
        private GARRERIADateCom txtTime_End;
        private DevExpress.XtraLayout.LayoutControlItem laytxtTime_End;
        private GARRERIATextCom txtTime_Calling;
        private DevExpress.XtraLayout.LayoutControlItem laytxtTime_Calling;
        private GARRERIAComboCom txtType_Call;
        private GARRERIATextCom txtLink_Record;
        private DevExpress.XtraLayout.LayoutControlItem laytxtLink_Record;
        private DevExpress.XtraLayout.LayoutControlItem laytxtType_Call;
        private GARRERIATextCom txtPr_Detail_Name;
        private GARRERIATextCom txtPr_Detail_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPr_Detail_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPr_Detail_Name;

        /// <summary>
        /// components is disposed only when it was created and the call comes from Dispose rather
        /// than a finalizer.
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
        /// Rows in layoutControlGroup1 are stacked about 47 pixels apart in this order: Pr_Key,
        /// Phone, Pr_Detail_Id, Pr_Detail_Name, Status, Notes, Tran_Date, Organization_Id,
        /// Organization_Name, Time_Start, Time_End, Time_Calling, Link_Record and Type_Call.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Detail = new DevExpress.XtraLayout.LayoutControl();
            this.txtPr_Detail_Name = new GARRERIATextCom();
            this.txtPr_Detail_Id = new GARRERIATextCom();
            this.txtType_Call = new GARRERIAComboCom();
            this.txtLink_Record = new GARRERIATextCom();
            this.txtTime_Calling = new GARRERIATextCom();
            this.txtTime_End = new GARRERIADateCom();
            this.txtTime_Start = new GARRERIADateCom();
            this.txtOrganization_Id = new GARRERIATextCom();
            this.txtOrganization_Name = new GARRERIATextCom();
            this.txtTran_Date = new GARRERIADateCom();
            this.txtStatus = new GARRERIAComboCom();
            this.txtPhone = new GARRERIATextCom();
            this.txtPr_Key = new GARRERIATextCom();
            this.txtNotes = new GARRERIATextCom();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laytxtNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPr_Key = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtTran_Date = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtOrganization_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtOrganization_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtTime_Start = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtTime_End = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtTime_Calling = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtLink_Record = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtType_Call = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPr_Detail_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPr_Detail_Name = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Key)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTran_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTime_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTime_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTime_Calling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtLink_Record)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtType_Call)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Name)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this.toolbar.Size = new System.Drawing.Size(1534, 50);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.layoutControl_Detail);
            this.palMain.Margin = new System.Windows.Forms.Padding(12, 12, 12, 12);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(1534, 675);
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.txtPr_Detail_Name);
            this.layoutControl_Detail.Controls.Add(this.txtPr_Detail_Id);
            this.layoutControl_Detail.Controls.Add(this.txtType_Call);
            this.layoutControl_Detail.Controls.Add(this.txtLink_Record);
            this.layoutControl_Detail.Controls.Add(this.txtTime_Calling);
            this.layoutControl_Detail.Controls.Add(this.txtTime_End);
            this.layoutControl_Detail.Controls.Add(this.txtTime_Start);
            this.layoutControl_Detail.Controls.Add(this.txtOrganization_Id);
            this.layoutControl_Detail.Controls.Add(this.txtOrganization_Name);
            this.layoutControl_Detail.Controls.Add(this.txtTran_Date);
            this.layoutControl_Detail.Controls.Add(this.txtStatus);
            this.layoutControl_Detail.Controls.Add(this.txtPhone);
            this.layoutControl_Detail.Controls.Add(this.txtPr_Key);
            this.layoutControl_Detail.Controls.Add(this.txtNotes);
            this.layoutControl_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Detail.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Detail.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.layoutControl_Detail.Name = "layoutControl_Detail";
            this.layoutControl_Detail.Root = this.layoutControlGroup1;
            this.layoutControl_Detail.Size = new System.Drawing.Size(1534, 675);
            this.layoutControl_Detail.TabIndex = 0;
            this.layoutControl_Detail.Text = "layoutControl1";
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 0;
            this.txtPr_Detail_Name.LabelText = "";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(248, 153);
            this.txtPr_Detail_Name.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(1274, 43);
            this.txtPr_Detail_Name.TabIndex = 37;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.LabelLength = 0;
            this.txtPr_Detail_Id.LabelText = "";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(248, 106);
            this.txtPr_Detail_Id.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(1274, 43);
            this.txtPr_Detail_Id.TabIndex = 37;
            // 
            // txtType_Call
            // 
            this.txtType_Call.BackColor = System.Drawing.Color.Transparent;
            this.txtType_Call.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtType_Call.HelpText = "";
            this.txtType_Call.IsChanged = false;
            this.txtType_Call.LabelLength = 0;
            this.txtType_Call.LabelText = "";
            this.txtType_Call.Location = new System.Drawing.Point(248, 620);
            this.txtType_Call.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtType_Call.Name = "txtType_Call";
            this.txtType_Call.Size = new System.Drawing.Size(1274, 43);
            this.txtType_Call.TabIndex = 37;
            // 
            // txtLink_Record
            // 
            this.txtLink_Record.BackColor = System.Drawing.Color.Transparent;
            this.txtLink_Record.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLink_Record.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLink_Record.HelpText = "";
            this.txtLink_Record.LabelLength = 0;
            this.txtLink_Record.LabelText = "";
            this.txtLink_Record.Location = new System.Drawing.Point(248, 574);
            this.txtLink_Record.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtLink_Record.Name = "txtLink_Record";
            this.txtLink_Record.Size = new System.Drawing.Size(1274, 42);
            this.txtLink_Record.TabIndex = 36;
            // 
            // txtTime_Calling
            // 
            this.txtTime_Calling.BackColor = System.Drawing.Color.Transparent;
            this.txtTime_Calling.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTime_Calling.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTime_Calling.HelpText = "";
            this.txtTime_Calling.LabelLength = 0;
            this.txtTime_Calling.LabelText = "";
            this.txtTime_Calling.Location = new System.Drawing.Point(248, 527);
            this.txtTime_Calling.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtTime_Calling.Name = "txtTime_Calling";
            this.txtTime_Calling.Size = new System.Drawing.Size(1274, 43);
            this.txtTime_Calling.TabIndex = 35;
            // 
            // txtTime_End
            // 
            this.txtTime_End.BackColor = System.Drawing.Color.Transparent;
            this.txtTime_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTime_End.HelpText = "";
            this.txtTime_End.IsChanged = false;
            this.txtTime_End.LabelLength = 0;
            this.txtTime_End.LabelText = "";
            this.txtTime_End.Location = new System.Drawing.Point(248, 481);
            this.txtTime_End.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtTime_End.Name = "txtTime_End";
            this.txtTime_End.Size = new System.Drawing.Size(1274, 42);
            this.txtTime_End.TabIndex = 34;
            // 
            // txtTime_Start
            // 
            this.txtTime_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtTime_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTime_Start.HelpText = "";
            this.txtTime_Start.IsChanged = false;
            this.txtTime_Start.LabelLength = 0;
            this.txtTime_Start.LabelText = "";
            this.txtTime_Start.Location = new System.Drawing.Point(248, 434);
            this.txtTime_Start.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtTime_Start.Name = "txtTime_Start";
            this.txtTime_Start.Size = new System.Drawing.Size(1274, 43);
            this.txtTime_Start.TabIndex = 33;
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.LabelLength = 0;
            this.txtOrganization_Id.LabelText = "";
            this.txtOrganization_Id.Location = new System.Drawing.Point(248, 341);
            this.txtOrganization_Id.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(1274, 43);
            this.txtOrganization_Id.TabIndex = 32;
            // 
            // txtOrganization_Name
            // 
            this.txtOrganization_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_Name.HelpText = "";
            this.txtOrganization_Name.LabelLength = 0;
            this.txtOrganization_Name.LabelText = "";
            this.txtOrganization_Name.Location = new System.Drawing.Point(248, 388);
            this.txtOrganization_Name.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtOrganization_Name.Name = "txtOrganization_Name";
            this.txtOrganization_Name.Size = new System.Drawing.Size(1274, 42);
            this.txtOrganization_Name.TabIndex = 31;
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelLength = 0;
            this.txtTran_Date.LabelText = "";
            this.txtTran_Date.Location = new System.Drawing.Point(248, 294);
            this.txtTran_Date.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(1274, 43);
            this.txtTran_Date.TabIndex = 30;
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStatus.HelpText = "";
            this.txtStatus.IsChanged = false;
            this.txtStatus.LabelLength = 0;
            this.txtStatus.LabelText = "";
            this.txtStatus.Location = new System.Drawing.Point(248, 200);
            this.txtStatus.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(1274, 43);
            this.txtStatus.TabIndex = 20;
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 0;
            this.txtPhone.LabelText = "";
            this.txtPhone.Location = new System.Drawing.Point(248, 59);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(1274, 43);
            this.txtPhone.TabIndex = 19;
            // 
            // txtPr_Key
            // 
            this.txtPr_Key.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Key.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Key.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Key.HelpText = "";
            this.txtPr_Key.LabelLength = 0;
            this.txtPr_Key.LabelText = "";
            this.txtPr_Key.Location = new System.Drawing.Point(248, 12);
            this.txtPr_Key.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtPr_Key.Name = "txtPr_Key";
            this.txtPr_Key.Size = new System.Drawing.Size(1274, 43);
            this.txtPr_Key.TabIndex = 18;
            // 
            // txtNotes
            // 
            this.txtNotes.BackColor = System.Drawing.Color.Transparent;
            this.txtNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNotes.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNotes.HelpText = "";
            this.txtNotes.LabelLength = 0;
            this.txtNotes.LabelText = "";
            this.txtNotes.Location = new System.Drawing.Point(248, 247);
            this.txtNotes.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(1274, 43);
            this.txtNotes.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laytxtNotes,
            this.laytxtPr_Key,
            this.laytxtPhone,
            this.laytxtStatus,
            this.laytxtTran_Date,
            this.laytxtOrganization_Name,
            this.laytxtOrganization_Id,
            this.laytxtTime_Start,
            this.laytxtTime_End,
            this.laytxtTime_Calling,
            this.laytxtLink_Record,
            this.laytxtType_Call,
            this.laytxtPr_Detail_Id,
            this.laytxtPr_Detail_Name});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1534, 675);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // laytxtNotes
            // 
            this.laytxtNotes.Control = this.txtNotes;
            this.laytxtNotes.CustomizationFormText = "laytxtNotifications_Id";
            this.laytxtNotes.Location = new System.Drawing.Point(0, 235);
            this.laytxtNotes.Name = "laytxtNotes";
            this.laytxtNotes.Size = new System.Drawing.Size(1514, 47);
            this.laytxtNotes.Text = "laytxtNotes";
            this.laytxtNotes.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtPr_Key
            // 
            this.laytxtPr_Key.Control = this.txtPr_Key;
            this.laytxtPr_Key.CustomizationFormText = "laytxtComputer";
            this.laytxtPr_Key.Location = new System.Drawing.Point(0, 0);
            this.laytxtPr_Key.Name = "laytxtPr_Key";
            this.laytxtPr_Key.Size = new System.Drawing.Size(1514, 47);
            this.laytxtPr_Key.Text = "laytxtPr_Key";
            this.laytxtPr_Key.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtPhone
            // 
            this.laytxtPhone.Control = this.txtPhone;
            this.laytxtPhone.CustomizationFormText = "laytxtComputer_Ip";
            this.laytxtPhone.Location = new System.Drawing.Point(0, 47);
            this.laytxtPhone.Name = "laytxtPhone";
            this.laytxtPhone.Size = new System.Drawing.Size(1514, 47);
            this.laytxtPhone.Text = "laytxtPhone";
            this.laytxtPhone.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtStatus
            // 
            this.laytxtStatus.Control = this.txtStatus;
            this.laytxtStatus.CustomizationFormText = "laytxtNotifications_Type";
            this.laytxtStatus.Location = new System.Drawing.Point(0, 188);
            this.laytxtStatus.Name = "laytxtStatus";
            this.laytxtStatus.Size = new System.Drawing.Size(1514, 47);
            this.laytxtStatus.Text = "laytxtStatus";
            this.laytxtStatus.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtTran_Date
            // 
            this.laytxtTran_Date.Control = this.txtTran_Date;
            this.laytxtTran_Date.CustomizationFormText = "laytxtDate_Sent";
            this.laytxtTran_Date.Location = new System.Drawing.Point(0, 282);
            this.laytxtTran_Date.Name = "laytxtTran_Date";
            this.laytxtTran_Date.Size = new System.Drawing.Size(1514, 47);
            this.laytxtTran_Date.Text = "laytxtTran_Date";
            this.laytxtTran_Date.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtOrganization_Name
            // 
            this.laytxtOrganization_Name.Control = this.txtOrganization_Name;
            this.laytxtOrganization_Name.CustomizationFormText = "laytxtOrganization_Name";
            this.laytxtOrganization_Name.Location = new System.Drawing.Point(0, 376);
            this.laytxtOrganization_Name.Name = "laytxtOrganization_Name";
            this.laytxtOrganization_Name.Size = new System.Drawing.Size(1514, 46);
            this.laytxtOrganization_Name.Text = "laytxtOrganization_Name";
            this.laytxtOrganization_Name.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtOrganization_Id
            // 
            this.laytxtOrganization_Id.Control = this.txtOrganization_Id;
            this.laytxtOrganization_Id.CustomizationFormText = "laytxtOrganization_Id";
            this.laytxtOrganization_Id.Location = new System.Drawing.Point(0, 329);
            this.laytxtOrganization_Id.Name = "laytxtOrganization_Id";
            this.laytxtOrganization_Id.Size = new System.Drawing.Size(1514, 47);
            this.laytxtOrganization_Id.Text = "laytxtOrganization_Id";
            this.laytxtOrganization_Id.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtTime_Start
            // 
            this.laytxtTime_Start.Control = this.txtTime_Start;
            this.laytxtTime_Start.CustomizationFormText = "laytxtTime_Start";
            this.laytxtTime_Start.Location = new System.Drawing.Point(0, 422);
            this.laytxtTime_Start.Name = "laytxtTime_Start";
            this.laytxtTime_Start.Size = new System.Drawing.Size(1514, 47);
            this.laytxtTime_Start.Text = "laytxtTime_Start";
            this.laytxtTime_Start.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtTime_End
            // 
            this.laytxtTime_End.Control = this.txtTime_End;
            this.laytxtTime_End.CustomizationFormText = "laytxtTime_End";
            this.laytxtTime_End.Location = new System.Drawing.Point(0, 469);
            this.laytxtTime_End.Name = "laytxtTime_End";
            this.laytxtTime_End.Size = new System.Drawing.Size(1514, 46);
            this.laytxtTime_End.Text = "laytxtTime_End";
            this.laytxtTime_End.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtTime_Calling
            // 
            this.laytxtTime_Calling.Control = this.txtTime_Calling;
            this.laytxtTime_Calling.CustomizationFormText = "laytxtTime_Calling";
            this.laytxtTime_Calling.Location = new System.Drawing.Point(0, 515);
            this.laytxtTime_Calling.Name = "laytxtTime_Calling";
            this.laytxtTime_Calling.Size = new System.Drawing.Size(1514, 47);
            this.laytxtTime_Calling.Text = "laytxtTime_Calling";
            this.laytxtTime_Calling.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtLink_Record
            // 
            this.laytxtLink_Record.Control = this.txtLink_Record;
            this.laytxtLink_Record.CustomizationFormText = "laytxtLink_Record";
            this.laytxtLink_Record.Location = new System.Drawing.Point(0, 562);
            this.laytxtLink_Record.Name = "laytxtLink_Record";
            this.laytxtLink_Record.Size = new System.Drawing.Size(1514, 46);
            this.laytxtLink_Record.Text = "laytxtLink_Record";
            this.laytxtLink_Record.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtType_Call
            // 
            this.laytxtType_Call.Control = this.txtType_Call;
            this.laytxtType_Call.CustomizationFormText = "laytxtType_Call";
            this.laytxtType_Call.Location = new System.Drawing.Point(0, 608);
            this.laytxtType_Call.Name = "laytxtType_Call";
            this.laytxtType_Call.Size = new System.Drawing.Size(1514, 47);
            this.laytxtType_Call.Text = "laytxtType_Call";
            this.laytxtType_Call.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtPr_Detail_Id
            // 
            this.laytxtPr_Detail_Id.Control = this.txtPr_Detail_Id;
            this.laytxtPr_Detail_Id.CustomizationFormText = "laytxtPr_Detail_Id";
            this.laytxtPr_Detail_Id.Location = new System.Drawing.Point(0, 94);
            this.laytxtPr_Detail_Id.Name = "laytxtPr_Detail_Id";
            this.laytxtPr_Detail_Id.Size = new System.Drawing.Size(1514, 47);
            this.laytxtPr_Detail_Id.Text = "laytxtPr_Detail_Id";
            this.laytxtPr_Detail_Id.TextSize = new System.Drawing.Size(233, 25);
            // 
            // laytxtPr_Detail_Name
            // 
            this.laytxtPr_Detail_Name.Control = this.txtPr_Detail_Name;
            this.laytxtPr_Detail_Name.CustomizationFormText = "laytxtPr_Detail_Name";
            this.laytxtPr_Detail_Name.Location = new System.Drawing.Point(0, 141);
            this.laytxtPr_Detail_Name.Name = "laytxtPr_Detail_Name";
            this.laytxtPr_Detail_Name.Size = new System.Drawing.Size(1514, 47);
            this.laytxtPr_Detail_Name.Text = "laytxtPr_Detail_Name";
            this.laytxtPr_Detail_Name.TextSize = new System.Drawing.Size(233, 25);
            // 
            // FrmDm_Pr_Detail_Phone_Log_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1534, 725);
            this.Margin = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this.Name = "FrmDm_Pr_Detail_Phone_Log_EditDetail";
            this.Text = "FrmDm_Pr_Detail_Phone_Log_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Key)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTran_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTime_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTime_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTime_Calling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtLink_Record)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtType_Call)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Name)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
