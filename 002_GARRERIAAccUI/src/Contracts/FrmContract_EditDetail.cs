/*
 * A form for viewing and editing one contract record. The record is bound to a Contract business
 * object whose DataSet drives every header editor. The constructor sets up the controls, then
 * creates a new row or loads one by id. After that, LoadOther builds the three detail tabs (items,
 * jobs and payment terms) as embedded child forms, but only once the header row exists as a saved
 * row. UpdateRecord calls LoadOther again, so a new contract gets its tabs after its first save.
 * OnClosing closes whichever child forms were created.
 */
#region

using System;
using System.Windows.Forms;
using GARRERIA.AccBusiness.Contracts;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.AccUI.Systems;
using System.Data;
using System.ComponentModel; 
#endregion

namespace GARRERIA.AccUI.Contracts
{
    /// <summary>
    /// Edit form for a single contract. Which detail tabs it can show depends on the contract type
    /// passed to the main constructor.
    /// </summary>
    public sealed class FrmContract_EditDetail : FrmDataEditDetail
    {

        #region Private field

        
        /// <summary>
        /// Contract type given by the caller. LoadLayout uses it to decide whether the detail tabs
        /// appear, and the constructor copies it onto mContract before SetRole and before the
        /// record is created or loaded.
        /// </summary>
        private string mContractType = string.Empty;


        #endregion

        #region Public Field
        private GARRERIAGroupBox   groupValue;
        private GARRERIAComboCom    txtPayment_Term_Id;
        private GARRERIANameIDCom   txtAccount_Id;
        private GARRERIAGroupBox   groupContract;
        private GARRERIADateCom    txtContract_Date;
        private GARRERIADateCom    txtValid_Date;
        private GARRERIADateCom    txtExpire_Date;
        private GARRERIATextCom    txtContract_No;
        private GARRERIATextCom    txtContract_Name;
        private GARRERIAComboCom    cboContract_Type;
        private GARRERIANameIDCom   txtPr_Detail_Id;
        private GARRERIANameIDCom   txtCurrency_Id;
        private GARRERIANumericCom  txtAmount;
        private GARRERIATextCom    txtComments;
        private GARRERIAComboCom    cboStatus;
        private GARRERIANumericCom txtAmount_Extra;
        private GARRERIANumericCom txtAmount_Orig;
        private System.ComponentModel.IContainer components;
        protected GARRERIANameIDCom txtOrganization_ID;
        #endregion
        #region Contructor

        /// <summary>
        /// Parameterless constructor. It only builds the designer controls, with no data object,
        /// bindings or record.
        /// </summary>
        public FrmContract_EditDetail()
            : base()
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// The id is used only when isnew is false. Setup runs in a fixed order: layout and
        /// visibility, then bindings, then lookup sources and field lengths. Only after that is the
        /// record created or loaded, and then the detail tabs are attempted.
        /// </summary>
        public FrmContract_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, Object id, string condition, string contracttype)
            : base(ftsmain, SaveandClose, condition)
        {
            this.mContractType = contracttype;
            this.FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // Only plain Save stays visible. Saving therefore keeps this form open, and
            // UpdateRecord can then build the detail tabs for the saved row.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;  
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // The organization field gets first focus only when several organizations are in use
            // and the field is editable. Otherwise focus starts on the contract number.
            if (this.GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled)
            {
                FocusControl = txtOrganization_ID; ;
            }
            else
            {
                FocusControl = txtContract_No;
            }
            
            // The type must be on mContract before SetRole and before NewRecord or LoadDataByID
            // run.
            mContract.ContractType = this.mContractType;
            this.mContract.SetRole();
            if (FlagNew)
            {
                // A new row is in the Added state, so the LoadOther call below builds no tabs yet.
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }

            // This needs row 0 to be present. It must come after the load or create above.
            LoadOther();
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.groupValue = new GARRERIAGroupBox();
            this.txtAccount_Id = new GARRERIANameIDCom();
            this.txtCurrency_Id = new GARRERIANameIDCom();
            this.txtAmount_Orig = new GARRERIANumericCom();
            this.txtAmount = new GARRERIANumericCom();
            this.txtAmount_Extra = new GARRERIANumericCom();
            this.txtPayment_Term_Id = new GARRERIAComboCom();
            this.txtOverdue_Rate = new GARRERIANumericCom();
            this.txtPr_Detail_Id = new GARRERIANameIDCom();
            this.groupContract = new GARRERIAGroupBox();
            this.txtOrganization_ID = new GARRERIANameIDCom();
            this.txtContract_No = new GARRERIATextCom();
            this.txtContract_Date = new GARRERIADateCom();
            this.txtContract_Name = new GARRERIATextCom();
            this.cboContract_Type = new GARRERIAComboCom();
            this.txtValid_Date = new GARRERIADateCom();
            this.txtExpire_Date = new GARRERIADateCom();
            this.cboStatus = new GARRERIAComboCom();
            this.txtComments = new GARRERIATextCom();
            this.tab = new DevExpress.XtraTab.XtraTabControl();
            this.tabItem = new DevExpress.XtraTab.XtraTabPage();
            this.tabJob = new DevExpress.XtraTab.XtraTabPage();
            this.tabDue = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupValue)).BeginInit();
            this.groupValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContract)).BeginInit();
            this.groupContract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).BeginInit();
            this.tab.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(688, 24);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.tab);
            this.palMain.Controls.Add(this.groupContract);
            this.palMain.Controls.Add(this.groupValue);
            this.palMain.Location = new System.Drawing.Point(0, 24);
            this.palMain.Size = new System.Drawing.Size(688, 446);
            // 
            // groupValue
            // 
            this.groupValue.Controls.Add(this.txtAccount_Id);
            this.groupValue.Controls.Add(this.txtCurrency_Id);
            this.groupValue.Controls.Add(this.txtAmount_Orig);
            this.groupValue.Controls.Add(this.txtAmount);
            this.groupValue.Controls.Add(this.txtAmount_Extra);
            this.groupValue.Controls.Add(this.txtPayment_Term_Id);
            this.groupValue.Controls.Add(this.txtOverdue_Rate);
            this.groupValue.Location = new System.Drawing.Point(468, 7);
            this.groupValue.Name = "groupValue";
            this.groupValue.Size = new System.Drawing.Size(208, 209);
            this.groupValue.TabIndex = 21;
            this.groupValue.Text = "Thông tin giá trị";
            // 
            // txtAccount_Id
            // 
            this.txtAccount_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id.HelpText = "";
            this.txtAccount_Id.IsChanged = false;
            this.txtAccount_Id.LabelLength = 90;
            this.txtAccount_Id.LabelText = "Tk theo dõi";
            this.txtAccount_Id.Location = new System.Drawing.Point(20, 24);
            this.txtAccount_Id.Name = "txtAccount_Id";
            this.txtAccount_Id.Size = new System.Drawing.Size(168, 20);
            this.txtAccount_Id.TabIndex = 25;
            this.txtAccount_Id.Text = "Tk theo dõi";
            this.txtAccount_Id.TextIDLength = 78;
            this.txtAccount_Id.TextNameLength = 0;
            this.txtAccount_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtAccount_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtCurrency_Id
            // 
            this.txtCurrency_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrency_Id.HelpText = "";
            this.txtCurrency_Id.IsChanged = false;
            this.txtCurrency_Id.LabelLength = 90;
            this.txtCurrency_Id.LabelText = "Tiền tệ";
            this.txtCurrency_Id.Location = new System.Drawing.Point(20, 47);
            this.txtCurrency_Id.Name = "txtCurrency_Id";
            this.txtCurrency_Id.Size = new System.Drawing.Size(168, 20);
            this.txtCurrency_Id.TabIndex = 28;
            this.txtCurrency_Id.Text = "Tiền tệ";
            this.txtCurrency_Id.TextIDLength = 78;
            this.txtCurrency_Id.TextNameLength = 0;
            this.txtCurrency_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtCurrency_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtAmount_Orig
            // 
            this.txtAmount_Orig.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount_Orig.HelpText = "";
            this.txtAmount_Orig.IsChanged = false;
            this.txtAmount_Orig.LabelLength = 90;
            this.txtAmount_Orig.LabelText = "Giá trị ntệ";
            this.txtAmount_Orig.Location = new System.Drawing.Point(20, 70);
            this.txtAmount_Orig.Name = "txtAmount_Orig";
            this.txtAmount_Orig.Size = new System.Drawing.Size(168, 20);
            this.txtAmount_Orig.TabIndex = 29;
            this.txtAmount_Orig.Text = "Giá trị ntệ";
            this.txtAmount_Orig.Leave += new System.EventHandler(this.txtAmount_Orig_Leave);
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount.HelpText = "";
            this.txtAmount.IsChanged = false;
            this.txtAmount.LabelLength = 90;
            this.txtAmount.LabelText = "Giá trị quy đổi";
            this.txtAmount.Location = new System.Drawing.Point(20, 93);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(168, 20);
            this.txtAmount.TabIndex = 27;
            this.txtAmount.Text = "Giá trị quy đổi";
            // 
            // txtAmount_Extra
            // 
            this.txtAmount_Extra.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount_Extra.HelpText = "";
            this.txtAmount_Extra.IsChanged = false;
            this.txtAmount_Extra.LabelLength = 90;
            this.txtAmount_Extra.LabelText = "Giá trị phụ";
            this.txtAmount_Extra.Location = new System.Drawing.Point(20, 116);
            this.txtAmount_Extra.Name = "txtAmount_Extra";
            this.txtAmount_Extra.Size = new System.Drawing.Size(168, 20);
            this.txtAmount_Extra.TabIndex = 30;
            this.txtAmount_Extra.Text = "Giá trị phụ";
            // 
            // txtPayment_Term_Id
            // 
            this.txtPayment_Term_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPayment_Term_Id.HelpText = "";
            this.txtPayment_Term_Id.IsChanged = false;
            this.txtPayment_Term_Id.LabelLength = 90;
            this.txtPayment_Term_Id.LabelText = "Thời hạn ttoán";
            this.txtPayment_Term_Id.Location = new System.Drawing.Point(20, 139);
            this.txtPayment_Term_Id.Name = "txtPayment_Term_Id";
            this.txtPayment_Term_Id.Size = new System.Drawing.Size(168, 20);
            this.txtPayment_Term_Id.TabIndex = 24;
            this.txtPayment_Term_Id.Text = "Thời hạn ttoán";
            // 
            // txtOverdue_Rate
            // 
            this.txtOverdue_Rate.BackColor = System.Drawing.Color.Transparent;
            this.txtOverdue_Rate.HelpText = "";
            this.txtOverdue_Rate.IsChanged = false;
            this.txtOverdue_Rate.LabelLength = 90;
            this.txtOverdue_Rate.LabelText = "LS quá hạn";
            this.txtOverdue_Rate.Location = new System.Drawing.Point(20, 161);
            this.txtOverdue_Rate.Name = "txtOverdue_Rate";
            this.txtOverdue_Rate.Size = new System.Drawing.Size(168, 20);
            this.txtOverdue_Rate.TabIndex = 31;
            this.txtOverdue_Rate.Text = "LS quá hạn";
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelLength = 90;
            this.txtPr_Detail_Id.LabelText = "Đối tượng";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(17, 93);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(414, 20);
            this.txtPr_Detail_Id.TabIndex = 26;
            this.txtPr_Detail_Id.Text = "Đối tượng";
            this.txtPr_Detail_Id.TextIDLength = 74;
            this.txtPr_Detail_Id.TextNameLength = 250;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupContract
            // 
            this.groupContract.Controls.Add(this.txtOrganization_ID);
            this.groupContract.Controls.Add(this.txtContract_No);
            this.groupContract.Controls.Add(this.txtContract_Date);
            this.groupContract.Controls.Add(this.txtContract_Name);
            this.groupContract.Controls.Add(this.txtPr_Detail_Id);
            this.groupContract.Controls.Add(this.cboContract_Type);
            this.groupContract.Controls.Add(this.txtValid_Date);
            this.groupContract.Controls.Add(this.txtExpire_Date);
            this.groupContract.Controls.Add(this.cboStatus);
            this.groupContract.Controls.Add(this.txtComments);
            this.groupContract.Location = new System.Drawing.Point(12, 7);
            this.groupContract.Name = "groupContract";
            this.groupContract.Size = new System.Drawing.Size(439, 209);
            this.groupContract.TabIndex = 23;
            this.groupContract.Text = "Thông tin thanh toán";
            // 
            // txtOrganization_ID
            // 
            this.txtOrganization_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_ID.HelpText = "";
            this.txtOrganization_ID.IsChanged = false;
            this.txtOrganization_ID.LabelLength = 90;
            this.txtOrganization_ID.LabelText = "Đơn vị:";
            this.txtOrganization_ID.Location = new System.Drawing.Point(17, 24);
            this.txtOrganization_ID.Name = "txtOrganization_ID";
            this.txtOrganization_ID.Size = new System.Drawing.Size(417, 20);
            this.txtOrganization_ID.TabIndex = 28;
            this.txtOrganization_ID.Text = "Đơn vị:";
            this.txtOrganization_ID.TextIDLength = 77;
            this.txtOrganization_ID.TextNameLength = 250;
            this.txtOrganization_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtContract_No
            // 
            this.txtContract_No.BackColor = System.Drawing.Color.Transparent;
            this.txtContract_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContract_No.HelpText = "";
            this.txtContract_No.LabelLength = 90;
            this.txtContract_No.LabelText = "Số hợp đồng";
            this.txtContract_No.Location = new System.Drawing.Point(17, 47);
            this.txtContract_No.Name = "txtContract_No";
            this.txtContract_No.Size = new System.Drawing.Size(182, 20);
            this.txtContract_No.TabIndex = 8;
            this.txtContract_No.Text = "Số hợp đồng";
            // 
            // txtContract_Date
            // 
            this.txtContract_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtContract_Date.HelpText = "";
            this.txtContract_Date.IsChanged = false;
            this.txtContract_Date.LabelLength = 90;
            this.txtContract_Date.LabelText = "Ngày hợp đồng";
            this.txtContract_Date.Location = new System.Drawing.Point(252, 47);
            this.txtContract_Date.Name = "txtContract_Date";
            this.txtContract_Date.Size = new System.Drawing.Size(180, 20);
            this.txtContract_Date.TabIndex = 24;
            this.txtContract_Date.Text = "Ngày hợp đồng";
            // 
            // txtContract_Name
            // 
            this.txtContract_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtContract_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContract_Name.HelpText = "";
            this.txtContract_Name.LabelLength = 90;
            this.txtContract_Name.LabelText = "Tên hợp đồng";
            this.txtContract_Name.Location = new System.Drawing.Point(17, 70);
            this.txtContract_Name.Name = "txtContract_Name";
            this.txtContract_Name.Size = new System.Drawing.Size(417, 20);
            this.txtContract_Name.TabIndex = 9;
            this.txtContract_Name.Text = "Tên hợp đồng";
            // 
            // cboContract_Type
            // 
            this.cboContract_Type.BackColor = System.Drawing.Color.Transparent;
            this.cboContract_Type.HelpText = "";
            this.cboContract_Type.IsChanged = false;
            this.cboContract_Type.LabelLength = 90;
            this.cboContract_Type.LabelText = "Loại hợp đồng";
            this.cboContract_Type.Location = new System.Drawing.Point(17, 116);
            this.cboContract_Type.Name = "cboContract_Type";
            this.cboContract_Type.Size = new System.Drawing.Size(290, 20);
            this.cboContract_Type.TabIndex = 10;
            this.cboContract_Type.Text = "Loại hợp đồng";
            // 
            // txtValid_Date
            // 
            this.txtValid_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtValid_Date.HelpText = "";
            this.txtValid_Date.IsChanged = false;
            this.txtValid_Date.LabelLength = 90;
            this.txtValid_Date.LabelText = "Ngày hiệu lực";
            this.txtValid_Date.Location = new System.Drawing.Point(17, 139);
            this.txtValid_Date.Name = "txtValid_Date";
            this.txtValid_Date.Size = new System.Drawing.Size(182, 20);
            this.txtValid_Date.TabIndex = 25;
            this.txtValid_Date.Text = "Ngày hiệu lực";
            // 
            // txtExpire_Date
            // 
            this.txtExpire_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtExpire_Date.HelpText = "";
            this.txtExpire_Date.IsChanged = false;
            this.txtExpire_Date.LabelLength = 90;
            this.txtExpire_Date.LabelText = "Ngày hết hạn";
            this.txtExpire_Date.Location = new System.Drawing.Point(252, 139);
            this.txtExpire_Date.Name = "txtExpire_Date";
            this.txtExpire_Date.Size = new System.Drawing.Size(180, 20);
            this.txtExpire_Date.TabIndex = 26;
            this.txtExpire_Date.Text = "Ngày hết hạn";
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 90;
            this.cboStatus.LabelText = "Hiện trạng";
            this.cboStatus.Location = new System.Drawing.Point(17, 162);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(290, 20);
            this.cboStatus.TabIndex = 27;
            this.cboStatus.Text = "Hiện trạng";
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 90;
            this.txtComments.LabelText = "Ghi chú";
            this.txtComments.Location = new System.Drawing.Point(17, 185);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(417, 20);
            this.txtComments.TabIndex = 27;
            this.txtComments.Text = "Ghi chú";
            // 
            // tab
            // 
            this.tab.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.tab.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.tab.Location = new System.Drawing.Point(12, 219);
            this.tab.Name = "tab";
            this.tab.PaintStyleName = "Skin";
            this.tab.SelectedTabPage = this.tabItem;
            this.tab.Size = new System.Drawing.Size(667, 219);
            this.tab.TabIndex = 24;
            this.tab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabItem,
            this.tabJob,
            this.tabDue});
            // 
            // tabItem
            // 
            this.tabItem.Name = "tabItem";
            this.tabItem.Size = new System.Drawing.Size(661, 192);
            this.tabItem.Text = "Hàng hóa";
            // 
            // tabJob
            // 
            this.tabJob.Name = "tabJob";
            this.tabJob.Size = new System.Drawing.Size(661, 192);
            this.tabJob.Text = "Công việc";
            // 
            // tabDue
            // 
            this.tabDue.Name = "tabDue";
            this.tabDue.Size = new System.Drawing.Size(661, 192);
            this.tabDue.Text = "Điều khoản thanh toán";
            // 
            // FrmContract_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(688, 470);
            this.Name = "FrmContract_EditDetail";
            this.Text = "FrmContract_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupValue)).EndInit();
            this.groupValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupContract)).EndInit();
            this.groupContract.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tab)).EndInit();
            this.tab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Other Method

        /// <summary>
        /// Item list form hosted in tabItem. It stays null until LoadOther sees a saved row, and it
        /// is created at most once per form.
        /// </summary>
        private FrmContract_Item_EditList mFrmContract_Item_EditList;

        public void ShowContractItem()
        {
            // Clearing first means repeated calls never leave two copies of the child form on the
            // page.
            tabItem.Controls.Clear();
            tabItem.Controls.Add(this.mFrmContract_Item_EditList);
            this.mFrmContract_Item_EditList.Visible = true;
            // Dock Fill below keeps the child form sized to the page after this initial size.
            this.mFrmContract_Item_EditList.Size = tabItem.ClientSize;
            this.mFrmContract_Item_EditList.Location = new System.Drawing.Point(0, 0);
            this.mFrmContract_Item_EditList.TopLevel = false;
            this.mFrmContract_Item_EditList.TopMost = false;
            this.mFrmContract_Item_EditList.ControlBox = false;
            this.mFrmContract_Item_EditList.FormBorderStyle = FormBorderStyle.None;
            this.mFrmContract_Item_EditList.StartPosition = FormStartPosition.Manual;
            this.mFrmContract_Item_EditList.Dock = DockStyle.Fill;
        }
        private FrmContract_Job_EditList mFrmContract_Job_EditList;
        /// <summary>
        /// Same hosting steps as ShowContractItem, applied to the job list in tabJob.
        /// </summary>
        public void ShowContractJob()
        {
            tabJob.Controls.Clear();
            tabJob.Controls.Add(this.mFrmContract_Job_EditList);
            this.mFrmContract_Job_EditList.Visible = true;
            this.mFrmContract_Job_EditList.Size = tabJob.ClientSize;
            this.mFrmContract_Job_EditList.Location = new System.Drawing.Point(0, 0);
            this.mFrmContract_Job_EditList.TopLevel = false;
            this.mFrmContract_Job_EditList.TopMost = false;
            this.mFrmContract_Job_EditList.ControlBox = false;
            this.mFrmContract_Job_EditList.FormBorderStyle = FormBorderStyle.None;
            this.mFrmContract_Job_EditList.StartPosition = FormStartPosition.Manual;
            this.mFrmContract_Job_EditList.Dock = DockStyle.Fill;
        }

        
        private DevExpress.XtraTab.XtraTabControl tab;
        private DevExpress.XtraTab.XtraTabPage tabItem;
        private DevExpress.XtraTab.XtraTabPage tabJob;
        private Contract mContract;
        private DevExpress.XtraTab.XtraTabPage tabDue;
        
        /// <summary>
        /// Each editor's EditValue is bound to a column of DataObject.TableName in the DataSet,
        /// using the "TABLE.COLUMN" data member form. For this reason DataObject must already exist
        /// when this runs.
        /// </summary>
        public override void BinControls()
        {
            cboStatus.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".STATUS");
            cboContract_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONTRACT_TYPE");
            txtContract_No.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONTRACT_NO");
            txtContract_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONTRACT_NAME");
            txtContract_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONTRACT_DATE"); 
            txtValid_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VALID_DATE");
            txtExpire_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EXPIRE_DATE");
            txtPayment_Term_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PAYMENT_TERM_ID");
            txtAccount_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACCOUNT_ID");
            txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_ID");
            txtOrganization_ID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_ID");
            txtAmount.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".AMOUNT");
            txtAmount_Orig.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".AMOUNT_ORIG");
            txtAmount_Extra.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".AMOUNT_EXTRA");
            txtOverdue_Rate.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".OVERDUE_RATE");  
            txtComments.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS");
            txtCurrency_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CURRENCY_ID");
        }

        public override void LoadData()
        {
            // mContract is assigned only here. Everything that uses it, such as the constructor
            // setting ContractType, depends on this having run first.
            DataObject = new Contract(GARRERIAMain, true);
            mContract = (Contract)DataObject;
        }

        public override void SetControls()
        {
            // Status and contract type combos are filled from their lists before any row is bound
            // to them.
            txtContract_No.SetCase(true);
            cboStatus.Set(ContractStatus.GetContractStatusList(GARRERIAMain));

            cboContract_Type.Set(ContractType.GetContractTypeList(GARRERIAMain));
            

            // Maximum text lengths come from the table's field definitions, so typed values fit
            // their columns.
            txtContract_No.SetTextLength(DataObject.GetFieldInfo("CONTRACT_NO"));
            txtContract_Name.SetTextLength(DataObject.GetFieldInfo("CONTRACT_NAME"));
            txtComments.SetTextLength(DataObject.GetFieldInfo("COMMENTS")); 
            txtPayment_Term_Id.Set(GARRERIAMain, "DM_PAYMENT_TERM", DataObject.DataSet, "PAYMENT_TERM_ID", "PAYMENT_TERM_NAME", GARRERIA.Base.Controls.ComboComType.IDOnly, false);

            // Each system variable is cast straight to int. For example, DECIMAL_AMOUNT = 0 and
            // DECIMAL_AMOUNT_ORIG = 2 give whole-number converted amounts, while the original and
            // extra amounts show two places.
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalOrigAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decimalEchRate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            txtAccount_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_ACCOUNT", false);
            txtCurrency_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_CURRENCY", false);

            txtPr_Detail_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", string.Empty, false);
            txtOrganization_ID.Set(GARRERIAMain, DataObject.DataSet, "DM_ORGANIZATION", true);
            txtAmount.SetDecimalPlace(decimalAmount);
            txtAmount_Orig.SetDecimalPlace(decimalOrigAmount);
            // The extra amount uses the original-currency precision, not DECIMAL_AMOUNT.
            txtAmount_Extra.SetDecimalPlace(decimalOrigAmount);
            // Overdue rate precision is fixed at 2, whatever the system variables say.
            txtOverdue_Rate.SetDecimalPlace(2);
            
            if (this.GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled)
            {
                FocusControl = txtOrganization_ID; ;
            }
            else
            {
                FocusControl = txtContract_No;
            }
        }
        /// <summary>
        /// Payment-term list form hosted in tabDue. It follows the same create-once rule as the
        /// item and job forms.
        /// </summary>
        FrmContract_Due_EditList mFrmContract_Due_EditList;
        /// <summary>
        /// Same hosting steps as ShowContractItem, applied to the payment-term list in tabDue.
        /// </summary>
        public void ShowContractDue()
        {
            tabDue.Controls.Clear();
            tabDue.Controls.Add(this.mFrmContract_Due_EditList);
            this.mFrmContract_Due_EditList.Visible = true;
            this.mFrmContract_Due_EditList.Size = tabDue.ClientSize;
            this.mFrmContract_Due_EditList.Location = new System.Drawing.Point(0, 0);
            this.mFrmContract_Due_EditList.TopLevel = false;
            this.mFrmContract_Due_EditList.TopMost = false;
            this.mFrmContract_Due_EditList.ControlBox = false;
            this.mFrmContract_Due_EditList.FormBorderStyle = FormBorderStyle.None;
            this.mFrmContract_Due_EditList.StartPosition = FormStartPosition.Manual;
            this.mFrmContract_Due_EditList.Dock = DockStyle.Fill;
            
        }
        
        private void LoadOther()
        {


            // A tab is built only when row 0 exists, is neither Added (unsaved) nor Deleted, and
            // its form was not created before. So a new contract shows empty tabs until it is
            // saved.
            if (DataObject.IsValidRow(0) && DataObject.DataTable.Rows[0].RowState != DataRowState.Added && DataObject.DataTable.Rows[0].RowState != DataRowState.Deleted && (mFrmContract_Item_EditList == null))
            {

                // The child list receives the contract type, the contract number and the currency
                // id from row 0. Those are the values it is built around.
                mFrmContract_Item_EditList = new FrmContract_Item_EditList(this.GARRERIAMain, ((GARRERIA.AccBusiness.Contracts.Contract)DataObject).ContractType, ((Contract)DataObject).GetValue("CONTRACT_NO").ToString(), ((Contract)DataObject).GetValue("CURRENCY_ID").ToString());

                ShowContractItem();
            }
            
            // Same guard as for items, checked separately for the job tab.
            if (DataObject.IsValidRow(0) && DataObject.DataTable.Rows[0].RowState != DataRowState.Added && DataObject.DataTable.Rows[0].RowState != DataRowState.Deleted && (mFrmContract_Job_EditList == null))
            {

                mFrmContract_Job_EditList = new FrmContract_Job_EditList(this.GARRERIAMain, ((GARRERIA.AccBusiness.Contracts.Contract)DataObject).ContractType, ((Contract)DataObject).GetValue("CONTRACT_NO").ToString(), ((Contract)DataObject).GetValue("CURRENCY_ID").ToString());

                ShowContractJob();
            }


            // Same guard again, for the payment-term tab.
            if (DataObject.IsValidRow(0) && DataObject.DataTable.Rows[0].RowState != DataRowState.Added && DataObject.DataTable.Rows[0].RowState != DataRowState.Deleted && (mFrmContract_Due_EditList == null))
            {

                mFrmContract_Due_EditList = new FrmContract_Due_EditList(this.GARRERIAMain, ((GARRERIA.AccBusiness.Contracts.Contract)DataObject).ContractType, ((Contract)DataObject).GetValue("CONTRACT_NO").ToString(), ((Contract)DataObject).GetValue("CURRENCY_ID").ToString());

                ShowContractDue();
            }
            
        }
        
        /// <summary>
        /// Sets up a FlowLayout with its container set to groupValue, near alignment and auto
        /// layout.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout layout = new FlowLayout();
            layout.ContainerControl = groupValue;

            layout.TopMargin = 25;
            layout.BottomMargin = 10;
            layout.VGap = 3;
            layout.HGap = 120;
            layout.AutoLayout = true;
            layout.Alignment = FlowAlignment.Near;  
        }


        /// <summary>
        /// Returns the list form type that GetTypeDicAcc maps to the given table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }
        /// <summary>
        /// Returns the edit-detail form type that GetTypeDicAcc maps to the given table name.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail (tablename);
        }
        /// <summary>
        /// Only wired to GARRERIANameIDCom controls, so the cast is sound. Any failure is routed to
        /// the exception manager, so leaving a field never throws to the user.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Raised by the same NameID controls as Control_Leave. Errors go to the exception manager
        /// instead of reaching the user.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// After the base refresh, the account and organization fields call UpdateInfo, while the
        /// partner field calls UpdateInfoNoLoad.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtAccount_Id.UpdateInfo();
            txtPr_Detail_Id.UpdateInfoNoLoad();
            txtOrganization_ID.UpdateInfo();
        }
        /// <summary>
        /// Sets which fields are visible from system settings and the contract type. This runs
        /// before bindings are added.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Currency and original amount appear only when foreign currency is used.
            if (ftsmain.UseForeignCurrency == true)
            {
                txtCurrency_Id.Visible = true;
                txtAmount_Orig.Visible = true;

            }
            else
            {
                txtCurrency_Id.Visible = false;
                txtAmount_Orig.Visible = false;
            }
            // The extra amount appears only when the main and second currencies differ.
            if (ftsmain.MainCurrency != ftsmain.SecondCurrency)
            {

                txtAmount_Extra.Visible = true;

            }
            else
            {
                txtAmount_Extra.Visible = false;

            }

            if (this.GARRERIAMain.IsMultiOrganization == true)
            {
                txtOrganization_ID.Visible = true;

            }
            else
            {
                txtOrganization_ID.Visible = false; ;
            }

            // Only PURCHASE and SALE contracts get the item, job and payment-term tabs. Other
            // types hide all three pages.
            if (this.mContractType == ContractType.PURCHASE || this.mContractType == ContractType.SALE)
            {
                tabItem.Visible = true;
                tabJob.Visible = true;
                tabDue.Visible = true;
            }
            else
            {
                tabItem.PageVisible = false;
                tabJob.PageVisible = false;
                tabDue.PageVisible = false;
            }

        }

        /// <summary>
        /// After the base save, LoadOther runs again. A row that has just left the Added state now
        /// gets its detail tabs, and tabs already built are left alone.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
            LoadOther();
        }
        /// <summary>
        /// Each child form is closed in its own try block. A form that was never created (null), or
        /// one whose Close throws, therefore does not stop the others from closing or block
        /// base.OnClosing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                this.mFrmContract_Item_EditList.Close();
            }
            catch (Exception ex)
            {


            }
            try
            {
                this.mFrmContract_Job_EditList.Close();
            }
            catch (Exception ex)
            {


            }
            try
            {
                this.mFrmContract_Due_EditList.Close();
            }
            catch (Exception ex)
            {


            }
            base.OnClosing(e);
        }
        #endregion
        #region Control event
        private GARRERIANumericCom txtOverdue_Rate;
       
        /// <summary>
        /// Runs only when the original amount actually changed. It pushes that value into the row,
        /// then lets the business object react to AMOUNT_ORIG.
        /// </summary>
        private void txtAmount_Orig_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtAmount_Orig.IsChanged)
                {
                    // The pending edit must be committed first. Otherwise DataChanged would read
                    // the row's old value.
                    this.EndScreenEdit();
                    ((Contract)DataObject).DataChanged("AMOUNT_ORIG");
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Same commit-then-notify steps as txtAmount_Orig_Leave, notifying EXCHANGE_RATE.
        /// </summary>
        private void  txtExchange_Rate_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtAmount_Orig.IsChanged)
                {
                    this.EndScreenEdit();
                    ((Contract)DataObject).DataChanged("EXCHANGE_RATE");

                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region End Edit
        /// <summary>
        /// Ends the current edit on the binding manager for the contract table. This writes the
        /// pending values from the bound controls into the current DataRow.
        /// </summary>
        private void EndScreenEdit()
        {
            BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
        }
        #endregion
    }


}
