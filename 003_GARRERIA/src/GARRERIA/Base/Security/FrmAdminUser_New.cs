/*
 * Shows a dialog for creating or editing one system user account. The constructor fills the
 * organization, group, role and department pickers and pre-fills the fields from the passed values
 * and the matching sec_user row. btnOK_Click checks the input in a fixed order, copies it into the
 * public fields and RoleID, and closes with DialogResult.OK; the caller reads those fields
 * afterwards. The other handlers generate a password, email a login report, pick an employee or
 * support departments, and open the device list. The "OrganizationTree" system variable switches
 * the department fields and the duplicate-employee check on or off, and flagEdit decides the
 * password rules and whether the user ID can be edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net.Mail;
using System.Web.Security;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using System.Web;
using FrmSecUserGroupEditDetail = GARRERIA.Base.Security.FrmDm_User_Group_New_EditDetail;
using WaitDialogForm = DevExpress.Utils.WaitDialogForm;

namespace GARRERIA.Base.Security
{
    public class FrmAdminUser_New : FrmBaseForm
    {
        #region Variables
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Password handed to the account report in btnEmail_Click; set from the constructor
        /// argument and replaced by btnGeneratePassord_Click, but never by typed text.
        /// </summary>
        private string _cPassword = string.Empty;
        /// <summary>
        /// These public fields are the dialog's output: btnOK_Click fills them just before closing
        /// with OK, so they only mean something after an OK result.
        /// </summary>
        public string UserId = string.Empty;
        public string UserName = string.Empty;
        public string OrganizationId = string.Empty;
        public string PassWord = string.Empty;
        public string UserGroup = string.Empty;
        public string OrganizationID = string.Empty;
        /// <summary>
        /// Filled only when OrganizationTree is on: the support-department text and the
        /// comma-separated department checklist value.
        /// </summary>
        public string List_PrOrganization = string.Empty;
        public string List_GroupUser = string.Empty;
        public bool FirstLogin;
        public DateTime ChangePassDate;
        public bool Active = false;
        public string EmployeeID = string.Empty;
        /// <summary>
        /// Backing field for RoleID, which only btnOK_Click sets, from the role combo.
        /// </summary>
        private string _roleID = "";
        /// <summary>
        /// Holds the OrganizationID column of the employee chosen in lookEmployee_Lookup;
        /// btnOK_Click uses it when no organization is selected.
        /// </summary>
        private string _cEmployeeName = string.Empty;
        /// <summary>
        /// User table passed in by the caller; Rows.Find on it needs a primary key on the user ID
        /// column.
        /// </summary>
        private DataTable secUser;
        /// <summary>
        /// True when editing an existing user: the user ID is locked and both password boxes may be
        /// left empty.
        /// </summary>
        private bool flagEdit;
        /// <summary>
        /// Original password from the constructor; it is saved back when the password box is left
        /// empty on save.
        /// </summary>
        private string cPasswordTMP;

        // Controls
        private GARRERIA.Base.Controls.GARRERIAButton btnExit;
        private GARRERIA.Base.Controls.GARRERIAButton btnSave;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtConfirmPassword;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtPassword;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtUser_Name;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtUser_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbbUserGroup;
        private GARRERIA.Base.Controls.GARRERIACheckCom eChkLock;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbbOrganizationId;
        private GARRERIA.Base.Controls.GARRERIADateCom eDateChangePassDate;
        private GARRERIA.Base.Controls.GARRERIACheckCom eChkFirstLogin;
        private System.Windows.Forms.PictureBox picConfirmPasswordShow;
        private System.Windows.Forms.PictureBox picPasswordShow;
        private GARRERIA.Base.Controls.GARRERIAButton btnGeneratePassord;
        private GARRERIA.Base.Controls.GARRERIAButton btnEmail;
        private GARRERIA.Base.Controls.GARRERIACheckListCom _eComUserDepartment;
        private GARRERIA.Base.Controls.GARRERIAButton btnOrganizationSupport;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganizationSupport;
        private GARRERIA.Base.Controls.GARRERIAButton btnCustom;
        private GARRERIA.Base.Controls.GARRERIANameIDCom lookEmployee;
        private GARRERIA.Base.Controls.GARRERIAButton btnDevice;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbbRole;
        #endregion

        #region Constructors
        public FrmAdminUser_New()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Thêm mới form
        /// </summary>
        /// <param name="garreriaMain"></param>
        public FrmAdminUser_New(GARRERIAMain garreriaMain, string userId, string userName, string userGroupId,
            string organizationId, string employeeId, string employeeName, string passWord,
            bool active, bool flagedit, DataTable sec_user)
            : base(garreriaMain, false)
        {
            InitializeComponent();
            // Button tooltips come from the localized "PasswordManagement" resources because these
            // buttons show an image and no caption.
            btnGeneratePassord.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("PasswordManagement", "TaoMatKhau");
            btnEmail.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("PasswordManagement", "GuiMailMatKhau");
            btnDevice.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("PasswordManagement", "DanhSachThietBiDangNhap");
            LoadLayout(GARRERIAMain);
            DataSet dSet = new DataSet();
            // Admins load the organization table with its full filter; other users load it by a
            // command that takes the current user's ID.
            if (GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain))
            {
                DataTable tableDm_Organization = GARRERIAMain.TableManager.LoadTableByFilter(dSet, "Tab_Dm_Organization", "OrganizationId");
            }
            else
            {
                // Builds a single-quoted SQL literal from the user ID and doubles any apostrophe,
                // so ab'c becomes 'ab''c'; a null ID becomes ''.
                string cListOrganizationID = String.Format("'{0}'", (GARRERIAMain.UserInfo.UserID ?? string.Empty).Replace("'", "''"));
                DataTable tblTMP = GARRERIAMain.TableManager.LoadTableByCommand(dSet, "Tab_Dm_Organization", "OrganizationId", "OrganizationName", cListOrganizationID);
                DataTable tableDm_Organization = dSet.Tables["Tab_Dm_Organization"];
                // Sets OrganizationId as the primary key of the loaded table so its rows can be
                // found by key.
                DataColumn[] keys = new DataColumn[1];
                keys[0] = dSet.Tables["Tab_Dm_Organization"].Columns["OrganizationId"];
                tableDm_Organization.PrimaryKey = keys;
            }
            // Phòng ban trực thuộc
            if (GARRERIAMain.TableDm_Organization != null && !GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain))
            {
                // A DataTable can belong to only one DataSet, so the shared table is copied before
                // it is added here.
                dSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
            }
            else
            {
                // Admins, or sessions with no cached table, load Dm_Organization from the database
                // instead.
                DataTable tableDmOrganization = GARRERIAMain.TableManager.LoadTableByFilter(dSet, "Dm_Organization", "OrganizationId");
            }
            // Phòng ban quản lý
            DataTable _dmOrganization = GARRERIAMain.TableManager.LoadTableByFilter(dSet, "OrganizationManager", "OrganizationId");
            List<ItemCombobox> itemList = new List<ItemCombobox>();
            // iiOrMana always equals the current list count, so each Insert appends at the end;
            // three rows go to indexes 0, 1 and 2 in table order.
            int iiOrMana = 000;
            foreach (DataRow dr in dSet.Tables["OrganizationManager"].Rows)
            {
                ItemCombobox item;
                item = new ItemCombobox(dr["OrganizationID"].ToString(), dr["OrganizationName"].ToString());
                itemList.Insert(iiOrMana, item);

                iiOrMana = iiOrMana + 001;
            }
            // All four pickers read the same OrganizationManager table: the group and department
            // pickers use its ID and name, and the role picker its RoleID and RoleName columns.
            cbbUserGroup.Set(GARRERIAMain, "OrganizationManager", dSet, "OrganizationId", "OrganizationName", ComboComType.NameOnly, true);
            cbbOrganizationId.Set(itemList, false);
            cbbRole.Set(GARRERIAMain, "OrganizationManager", dSet, "RoleID", "RoleName", ComboComType.NameOnly, false);
            _eComUserDepartment.Set(GARRERIAMain, dSet, "OrganizationManager", "OrganizationId", "OrganizationName");
            txtUser_Id.Textbox.Text = userId;
            txtUser_Name.Textbox.Text = userName;
            _cPassword = passWord;
            cPasswordTMP = passWord;
            eChkLock.CheckBox.Checked = active;
            cbbUserGroup.ComboBox.EditValue = userGroupId;
            cbbOrganizationId.ComboBox.EditValue = organizationId;
            lookEmployee.txtID.EditValue = employeeId;
            lookEmployee.txtName.Text = employeeName;
            // '~' masks both password boxes; the show-password picture handlers switch between
            // this and '\0'.
            txtPassword.Textbox.Properties.PasswordChar = '~';
            txtConfirmPassword.Textbox.Properties.PasswordChar = '~';
            secUser = sec_user;
            // Looks up the edited user by primary key; a new user has no row here.
            DataRow row = sec_user.Rows.Find(userId);
            if (row != null)
            {
                // FirstLogin is stored as a short 0 or 1, and btnOK_Click turns it back into a
                // bool.
                eChkFirstLogin.CheckBox.EditValue = Convert.ToInt16(row["FirstLogin"]);
                eDateChangePassDate.DateTime.EditValue = Convert.ToDateTime(row["ChangePassDate"]);
                // The support-department text and the department checklist are only pre-filled
                // when the organization tree setting is on.
                if ((bool)GARRERIAMain.SystemVars["OrganizationTree"])
                {
                    txtOrganizationSupport.Textbox.EditValue = row["OrganizationSupport"];
                    _eComUserDepartment.PopupEdit.EditValue = row["OrganizationInUser"];
                }
                cbbRole.ComboBox.EditValue = row["RoleID"].ToString();
            }
            else
            {
                // A new user starts with first login off and a change-password date equal to the
                // server's current time.
                eChkFirstLogin.CheckBox.EditValue = (short)0;
                eDateChangePassDate.DateTime.EditValue = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            }
            flagEdit = flagedit;
            // In edit mode the user ID is the lookup key and cannot be changed; for a new user it
            // can be typed.
            txtUser_Id.Textbox.Properties.CharacterCasing = CharacterCasing.Normal;
            if (flagEdit)
            {
                txtUser_Id.Enabled = false;
            }
            else
            {
                txtUser_Id.Enabled = true;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Role chosen on save; callers can read it but only btnOK_Click can set it.
        /// </summary>
        public string RoleID
        {
            get
            {
                return _roleID;
            }
            private set
            {
                _roleID = value;
            }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Setup
        /// <summary>
        /// Creates and places the controls and wires their events. btnSave calls btnOK_Click. The
        /// password picture box pairs picPasswordShow_MouseDown with picConfrim_MouseUp, and the
        /// confirm picture box pairs picPreviewPassword_MouseDown with picPreview_MouseUp.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdminUser_New));
            this.btnExit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSave = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtConfirmPassword = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPassword = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUser_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUser_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cbbUserGroup = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.eChkLock = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cbbOrganizationId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.eChkFirstLogin = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.eDateChangePassDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnGeneratePassord = new GARRERIA.Base.Controls.GARRERIAButton();
            this.picPasswordShow = new System.Windows.Forms.PictureBox();
            this.picConfirmPasswordShow = new System.Windows.Forms.PictureBox();
            this.btnEmail = new GARRERIA.Base.Controls.GARRERIAButton();
            this._eComUserDepartment = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.txtOrganizationSupport = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnOrganizationSupport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCustom = new GARRERIA.Base.Controls.GARRERIAButton();
            this.lookEmployee = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnDevice = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbbRole = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPasswordShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConfirmPasswordShow)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cbbRole);
            this.groupBox.Controls.Add(this.txtUser_Id);
            this.groupBox.Controls.Add(this.txtUser_Name);
            this.groupBox.Controls.Add(this.txtPassword);
            this.groupBox.Controls.Add(this.txtConfirmPassword);
            this.groupBox.Controls.Add(this.cbbUserGroup);
            this.groupBox.Controls.Add(this._eComUserDepartment);
            this.groupBox.Controls.Add(this.txtOrganizationSupport);
            this.groupBox.Controls.Add(this.btnOrganizationSupport);
            this.groupBox.Controls.Add(this.cbbOrganizationId);
            this.groupBox.Controls.Add(this.lookEmployee);
            this.groupBox.Controls.Add(this.eChkFirstLogin);
            this.groupBox.Controls.Add(this.eDateChangePassDate);
            this.groupBox.Controls.Add(this.btnSave);
            this.groupBox.Controls.Add(this.btnExit);
            this.groupBox.Controls.Add(this.btnEmail);
            this.groupBox.Controls.Add(this.btnDevice);
            this.groupBox.Controls.Add(this.btnCustom);
            this.groupBox.Controls.Add(this.picConfirmPasswordShow);
            this.groupBox.Controls.Add(this.picPasswordShow);
            this.groupBox.Controls.Add(this.btnGeneratePassord);
            this.groupBox.Controls.Add(this.eChkLock);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.groupBox.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox.Size = new System.Drawing.Size(444, 397);
            this.groupBox.UseBorderColor = false;
            // 
            // btnExit
            // 
            this.btnExit.HelpText = "";
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(302, 358);
            this.btnExit.Margin = new System.Windows.Forms.Padding(5);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(87, 32);
            this.btnExit.TabIndex = 22;
            this.btnExit.Text = "Thoát";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(206, 358);
            this.btnSave.Margin = new System.Windows.Forms.Padding(5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 32);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "&Ghi";
            this.btnSave.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtConfirmPassword.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfirmPassword.HelpText = "";
            this.txtConfirmPassword.LabelLength = 160;
            this.txtConfirmPassword.LabelText = "Xác nhận mật khẩu: ";
            this.txtConfirmPassword.Location = new System.Drawing.Point(10, 100);
            this.txtConfirmPassword.Margin = new System.Windows.Forms.Padding(5);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new System.Drawing.Size(374, 28);
            this.txtConfirmPassword.TabIndex = 6;
            this.txtConfirmPassword.Text = "Xác nhận mật khẩu: ";
            // 
            // txtPassword
            // 
            this.txtPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPassword.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPassword.HelpText = "";
            this.txtPassword.LabelLength = 160;
            this.txtPassword.LabelText = "Mật khẩu : ";
            this.txtPassword.Location = new System.Drawing.Point(10, 65);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(5);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(374, 28);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.Text = "Mật khẩu : ";
            // 
            // txtUser_Name
            // 
            this.txtUser_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUser_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUser_Name.HelpText = "";
            this.txtUser_Name.LabelLength = 160;
            this.txtUser_Name.LabelText = "Tên đăng nhập : ";
            this.txtUser_Name.Location = new System.Drawing.Point(10, 30);
            this.txtUser_Name.Margin = new System.Windows.Forms.Padding(5);
            this.txtUser_Name.Name = "txtUser_Name";
            this.txtUser_Name.Size = new System.Drawing.Size(374, 28);
            this.txtUser_Name.TabIndex = 4;
            this.txtUser_Name.Text = "Tên đăng nhập : ";
            // 
            // txtUser_Id
            // 
            this.txtUser_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUser_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUser_Id.Enabled = false;
            this.txtUser_Id.HelpText = "";
            this.txtUser_Id.LabelLength = 160;
            this.txtUser_Id.LabelText = "Mã nhân viên đăng nhập : ";
            this.txtUser_Id.Location = new System.Drawing.Point(10, 135);
            this.txtUser_Id.Margin = new System.Windows.Forms.Padding(5);
            this.txtUser_Id.Name = "txtUser_Id";
            this.txtUser_Id.Size = new System.Drawing.Size(374, 28);
            this.txtUser_Id.TabIndex = 7;
            this.txtUser_Id.Text = "Mã nhân viên đăng nhập : ";
            // 
            // cbbUserGroup
            // 
            this.cbbUserGroup.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbbUserGroup.HelpText = "";
            this.cbbUserGroup.IsChanged = false;
            this.cbbUserGroup.LabelLength = 160;
            this.cbbUserGroup.LabelText = "Nhóm người dùng : ";
            this.cbbUserGroup.Location = new System.Drawing.Point(10, 170);
            this.cbbUserGroup.Margin = new System.Windows.Forms.Padding(5);
            this.cbbUserGroup.Name = "cbbUserGroup";
            this.cbbUserGroup.Size = new System.Drawing.Size(374, 28);
            this.cbbUserGroup.TabIndex = 8;
            this.cbbUserGroup.Text = "Nhóm người dùng : ";
            // 
            // eChkLock
            // 
            this.eChkLock.HelpText = "";
            this.eChkLock.LabelLenght = 160;
            this.eChkLock.LabelText = "Khóa / Mở";
            this.eChkLock.Location = new System.Drawing.Point(10, 240);
            this.eChkLock.Margin = new System.Windows.Forms.Padding(5);
            this.eChkLock.Name = "eChkLock";
            this.eChkLock.Size = new System.Drawing.Size(374, 28);
            this.eChkLock.TabIndex = 12;
            this.eChkLock.Text = "Khóa / Mở";
            // 
            // cbbOrganizationId
            // 
            this.cbbOrganizationId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbbOrganizationId.HelpText = "";
            this.cbbOrganizationId.IsChanged = false;
            this.cbbOrganizationId.LabelLength = 160;
            this.cbbOrganizationId.LabelText = "Đơn vị áp dụng: ";
            this.cbbOrganizationId.Location = new System.Drawing.Point(10, 205);
            this.cbbOrganizationId.Margin = new System.Windows.Forms.Padding(5);
            this.cbbOrganizationId.Name = "cbbOrganizationId";
            this.cbbOrganizationId.Size = new System.Drawing.Size(374, 28);
            this.cbbOrganizationId.TabIndex = 9;
            this.cbbOrganizationId.Text = "Đơn vị áp dụng: ";
            // 
            // eChkFirstLogin
            // 
            this.eChkFirstLogin.HelpText = "";
            this.eChkFirstLogin.LabelLenght = 160;
            this.eChkFirstLogin.LabelText = "Đăng nhập lần đầu";
            this.eChkFirstLogin.Location = new System.Drawing.Point(10, 275);
            this.eChkFirstLogin.Margin = new System.Windows.Forms.Padding(5);
            this.eChkFirstLogin.Name = "eChkFirstLogin";
            this.eChkFirstLogin.Size = new System.Drawing.Size(374, 28);
            this.eChkFirstLogin.TabIndex = 13;
            this.eChkFirstLogin.Text = "Đăng nhập lần đầu";
            // 
            // eDateChangePassDate
            // 
            this.eDateChangePassDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.eDateChangePassDate.HelpText = "";
            this.eDateChangePassDate.IsChanged = false;
            this.eDateChangePassDate.LabelLength = 160;
            this.eDateChangePassDate.LabelText = "Ngày pass lần cuối:";
            this.eDateChangePassDate.Location = new System.Drawing.Point(10, 310);
            this.eDateChangePassDate.Margin = new System.Windows.Forms.Padding(5);
            this.eDateChangePassDate.Name = "eDateChangePassDate";
            this.eDateChangePassDate.Size = new System.Drawing.Size(374, 28);
            this.eDateChangePassDate.TabIndex = 14;
            this.eDateChangePassDate.Text = "Ngày pass lần cuối:";
            // 
            // btnGeneratePassord
            // 
            this.btnGeneratePassord.Appearance.Options.UseTextOptions = true;
            this.btnGeneratePassord.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGeneratePassord.HelpText = "";
            this.btnGeneratePassord.Image = ((System.Drawing.Image)(resources.GetObject("btnGeneratePassord.Image")));
            this.btnGeneratePassord.Location = new System.Drawing.Point(10, 345);
            this.btnGeneratePassord.Margin = new System.Windows.Forms.Padding(5);
            this.btnGeneratePassord.Name = "btnGeneratePassord";
            this.btnGeneratePassord.Size = new System.Drawing.Size(110, 53);
            this.btnGeneratePassord.TabIndex = 15;
            this.btnGeneratePassord.Click += new System.EventHandler(this.btnGeneratePassord_Click);
            // 
            // picPasswordShow
            // 
            this.picPasswordShow.Image = ((System.Drawing.Image)(resources.GetObject("picPasswordShow.Image")));
            this.picPasswordShow.Location = new System.Drawing.Point(392, 65);
            this.picPasswordShow.Margin = new System.Windows.Forms.Padding(5);
            this.picPasswordShow.Name = "picPasswordShow";
            this.picPasswordShow.Size = new System.Drawing.Size(33, 28);
            this.picPasswordShow.TabIndex = 2123;
            this.picPasswordShow.TabStop = false;
            this.picPasswordShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPasswordShow_MouseDown);
            this.picPasswordShow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picConfrim_MouseUp);
            // 
            // picConfirmPasswordShow
            // 
            this.picConfirmPasswordShow.Image = ((System.Drawing.Image)(resources.GetObject("picConfirmPasswordShow.Image")));
            this.picConfirmPasswordShow.Location = new System.Drawing.Point(392, 100);
            this.picConfirmPasswordShow.Margin = new System.Windows.Forms.Padding(5);
            this.picConfirmPasswordShow.Name = "picConfirmPasswordShow";
            this.picConfirmPasswordShow.Size = new System.Drawing.Size(33, 28);
            this.picConfirmPasswordShow.TabIndex = 2125;
            this.picConfirmPasswordShow.TabStop = false;
            this.picConfirmPasswordShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPreviewPassword_MouseDown);
            this.picConfirmPasswordShow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseUp);
            // 
            // btnEmail
            // 
            this.btnEmail.Appearance.Options.UseTextOptions = true;
            this.btnEmail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnEmail.HelpText = "";
            this.btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.Image")));
            this.btnEmail.Location = new System.Drawing.Point(127, 345);
            this.btnEmail.Margin = new System.Windows.Forms.Padding(5);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(110, 53);
            this.btnEmail.TabIndex = 16;
            this.btnEmail.Text = "Thông tin đăng nhập";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // _eComUserDepartment
            // 
            this._eComUserDepartment.LabelLength = 160;
            this._eComUserDepartment.LabelText = "Phong ban trực thuộc";
            this._eComUserDepartment.Location = new System.Drawing.Point(10, 380);
            this._eComUserDepartment.Margin = new System.Windows.Forms.Padding(5);
            this._eComUserDepartment.Name = "_eComUserDepartment";
            this._eComUserDepartment.Size = new System.Drawing.Size(374, 28);
            this._eComUserDepartment.TabIndex = 17;
            this._eComUserDepartment.Text = "Phong ban trực thuộc";
            // 
            // txtOrganizationSupport
            // 
            this.txtOrganizationSupport.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganizationSupport.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganizationSupport.Enabled = false;
            this.txtOrganizationSupport.HelpText = "";
            this.txtOrganizationSupport.LabelLength = 160;
            this.txtOrganizationSupport.LabelText = "Phòng ban hỗ trợ";
            this.txtOrganizationSupport.Location = new System.Drawing.Point(10, 415);
            this.txtOrganizationSupport.Margin = new System.Windows.Forms.Padding(5);
            this.txtOrganizationSupport.Name = "txtOrganizationSupport";
            this.txtOrganizationSupport.Size = new System.Drawing.Size(374, 28);
            this.txtOrganizationSupport.TabIndex = 18;
            this.txtOrganizationSupport.Text = "Phòng ban hỗ trợ";
            // 
            // btnOrganizationSupport
            // 
            this.btnOrganizationSupport.Appearance.Options.UseTextOptions = true;
            this.btnOrganizationSupport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOrganizationSupport.HelpText = "";
            this.btnOrganizationSupport.Location = new System.Drawing.Point(392, 415);
            this.btnOrganizationSupport.Margin = new System.Windows.Forms.Padding(5);
            this.btnOrganizationSupport.Name = "btnOrganizationSupport";
            this.btnOrganizationSupport.Size = new System.Drawing.Size(25, 25);
            this.btnOrganizationSupport.TabIndex = 0;
            this.btnOrganizationSupport.Text = "...";
            this.btnOrganizationSupport.Click += new System.EventHandler(this.btnOrganizationSupport_Click);
            // 
            // btnCustom
            // 
            this.btnCustom.Appearance.Options.UseTextOptions = true;
            this.btnCustom.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCustom.HelpText = "";
            this.btnCustom.Image = ((System.Drawing.Image)(resources.GetObject("btnCustom.Image")));
            this.btnCustom.Location = new System.Drawing.Point(10, 358);
            this.btnCustom.Margin = new System.Windows.Forms.Padding(5);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Size = new System.Drawing.Size(110, 32);
            this.btnCustom.TabIndex = 21;
            this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
            // 
            // lookEmployee
            // 
            this.lookEmployee.DisplayName = "";
            this.lookEmployee.HelpText = "";
            this.lookEmployee.IsChanged = false;
            this.lookEmployee.LabelLength = 160;
            this.lookEmployee.LabelText = "Chọn nhân viên : ";
            this.lookEmployee.Location = new System.Drawing.Point(10, 450);
            this.lookEmployee.Margin = new System.Windows.Forms.Padding(5);
            this.lookEmployee.Name = "lookEmployee";
            this.lookEmployee.Size = new System.Drawing.Size(374, 180);
            this.lookEmployee.TabIndex = 19;
            this.lookEmployee.Text = "Chọn nhân viên : ";
            this.lookEmployee.TextIDLength = 30;
            this.lookEmployee.TextNameLength = 30;
            this.lookEmployee.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.lookEmployee_Lookup);
            // 
            // btnDevice
            // 
            this.btnDevice.Appearance.Options.UseTextOptions = true;
            this.btnDevice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDevice.HelpText = "";
            this.btnDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnDevice.Image")));
            this.btnDevice.Location = new System.Drawing.Point(245, 345);
            this.btnDevice.Margin = new System.Windows.Forms.Padding(5);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(70, 53);
            this.btnDevice.TabIndex = 19;
            this.btnDevice.Click += new System.EventHandler(this.btnDevice_Click);
            // 
            // cbbRole
            // 
            this.cbbRole.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbbRole.HelpText = "";
            this.cbbRole.IsChanged = false;
            this.cbbRole.LabelLength = 160;
            this.cbbRole.LabelText = "Chọn C.danh người dùng";
            this.cbbRole.Location = new System.Drawing.Point(10, 240);
            this.cbbRole.Margin = new System.Windows.Forms.Padding(5);
            this.cbbRole.Name = "cbbRole";
            this.cbbRole.Size = new System.Drawing.Size(374, 28);
            this.cbbRole.TabIndex = 12;
            this.cbbRole.Text = "Chọn C.danh người dùng";
            // 
            // FrmAdminUser_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(444, 397);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmAdminUser_New";
            this.Text = "Sec_ThembangDieuhanh_New";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPasswordShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConfirmPasswordShow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event
        /// <summary>
        /// Validates in a fixed order and stops at the first error with a message and focus: ID,
        /// name, passwords, group, employee, organization, password match, then duplicate ID. Only
        /// then does it copy the values to the output fields and close with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtUser_Id.Textbox.EditValue == null || txtUser_Id.Textbox.EditValue.ToString().Equals(string.Empty))
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_mgs_bancansnhapconthieu"));
                txtUser_Id.Focus();
                return;
            }
            if (txtUser_Name.Textbox.EditValue == null || txtUser_Name.Textbox.EditValue.ToString().Equals(string.Empty))
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_mgs_bancansnhapconthieu"));

                txtUser_Name.Focus();
                return;
            }
            // When editing, the two password boxes must be both empty (keep the old password) or
            // both filled; for example a password of "abc" with an empty confirmation is rejected.
            if (flagEdit)
            {
                if (!txtPassword.Textbox.EditValue.ToString().Equals(string.Empty) && txtConfirmPassword.Textbox.EditValue.ToString().Equals(string.Empty) ||
                    txtPassword.Textbox.EditValue.ToString().Equals(string.Empty) && !txtConfirmPassword.Textbox.EditValue.ToString().Equals(string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_mgs_bancansnhapconthieu"));
                    txtPassword.Focus();
                    return;
                }
            }
            // A new user must have both password boxes filled.
            if (!flagEdit)
            {
                if (txtPassword.Textbox.EditValue.ToString().Equals(string.Empty) || txtConfirmPassword.Textbox.EditValue.ToString().Equals(string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_mgs_bancansnhapconthieu"));
                    txtPassword.Focus();
                    return;
                }
            }
            // With the organization tree on, an empty group is allowed if at least one department
            // is checked, and the group is then taken from the departments; with it off, the group
            // is always required.
            if ((bool)GARRERIAMain.SystemVars["OrganizationTree"])
            {
                if (cbbUserGroup.ComboBox.EditValue == null || cbbUserGroup.ComboBox.EditValue.ToString().Equals(string.Empty))
                {
                    if (_eComUserDepartment.PopupEdit.EditValue == null ||
                        _eComUserDepartment.PopupEdit.EditValue.ToString().Equals(string.Empty))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "msg_phongbantructhuoc"));
                        cbbUserGroup.Focus();
                        return;
                    }
                    string strCompare = _eComUserDepartment.PopupEdit.EditValue.ToString();
                    string[] _department = strCompare.Split(new char[] { ',' });
                    // A list with one or more comma-separated entries fills the group, using
                    // the first entry. For example, "D01,D02" gives "D01", and a single "D01"
                    // gives "D01".
                    if (_department.Length >= 1)
                    {
                        cbbUserGroup.ComboBox.EditValue = _department[0];
                    }
                }
            }
            else
            {
                if (cbbUserGroup.ComboBox.EditValue == null || cbbUserGroup.ComboBox.EditValue.ToString().Equals(string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "msg_phongbantructhuoc"));
                    cbbUserGroup.Focus();
                    return;
                }
            }
            // && binds tighter than ||, so this runs when the group is null, or when it is neither
            // Sec_Permission_New.ADMIN nor starts with Sec_Permission_New.TMP; only those two
            // kinds of group can be saved without an employee.
            if (cbbUserGroup.ComboBox.EditValue == null || !cbbUserGroup.ComboBox.EditValue.ToString().Equals(Sec_Permission_New.ADMIN) && !cbbUserGroup.ComboBox.EditValue.ToString().StartsWith(Sec_Permission_New.TMP))
            {
                if (lookEmployee.txtID.EditValue.ToString().Trim().Equals(string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("frn_mgs_bancansnhap"));
                    lookEmployee.Focus();
                    return;
                }
                //Kiểm tra nhân viên đã có sử dụng tài khoản đăng nhập
                if ((bool)GARRERIAMain.SystemVars["OrganizationTree"])
                {
                    // Nhân viên đã có tài khoản đăng nhập
                    string sCommand3 = "SELECT COUNT(UserID) FROM dbo.Sys_User WHERE ISNULL(Active, 0) = 1 AND ISNULL(EmployeeID, '') = @EmployeeID AND UserID <> @UserId";
                    // Counts other active users linked to the same employee; Convert.ToBoolean
                    // turns a count of 0 into false and any count above 0 into true, so a count of
                    // 1 blocks the save.
                    DbCommand dbCommand3 = GARRERIAMain.DbMain.GetSqlStringCommand(sCommand3);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand3, "EmployeeID", DbType.String, lookEmployee.txtID.EditValue.ToString().Trim());
                    GARRERIAMain.DbMain.AddInParameter(dbCommand3, "@UserId", DbType.String, txtUser_Id.Textbox.EditValue.ToString().Trim());
                    object objFolowLeaner = GARRERIAMain.DbMain.ExecuteScalar(dbCommand3);
                    if (objFolowLeaner != null && objFolowLeaner != DBNull.Value)
                    {
                        if (Convert.ToBoolean(objFolowLeaner))
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("frn_msg_taikhoansudungdanhin"));
                            return;
                        }
                    }
                }


            }
            // With no organization selected, it falls back to the organization of the employee
            // picked in the lookup; if no employee was picked that way, the save stops.
            if (cbbOrganizationId.ComboBox.EditValue == null || cbbOrganizationId.ComboBox.EditValue.ToString().Equals(string.Empty))
            {
                if (_cEmployeeName.Equals(string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_mgs_bancansnhapconthieu"));
                    cbbOrganizationId.Focus();
                    return;
                }
                cbbOrganizationId.ComboBox.EditValue = _cEmployeeName;
            }
            // Compares the untrimmed text of both boxes, while the stored password below is
            // trimmed, so " abc" and "abc" count as a mismatch.
            if (!txtPassword.Textbox.Text.Equals(txtConfirmPassword.Textbox.Text))
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("frn_mgs_matkhaukhongphuhop"));
                return;
            }

            //Kiểm tra trùng mã User
            if (!flagEdit)
            {
                // Only new users are checked for an existing ID, by primary key in the passed
                // table.
                DataRow srow = secUser.Rows.Find(txtUser_Id.Textbox.Text.Trim());
                if (srow != null)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("frn_mgs_mavanguoidungdatontai"));
                    return;
                }
            }
            UserName = txtUser_Name.Textbox.Text.Trim();
            UserId = txtUser_Id.Textbox.Text.Trim();
            // An empty password box keeps the original password passed to the constructor.
            if (!txtPassword.Textbox.Text.Trim().Equals(string.Empty))
            {
                PassWord = txtPassword.Textbox.Text.Trim();
            }
            else
            {
                PassWord = cPasswordTMP;
            }
            Active = eChkLock.CheckBox.Checked;
            // The earlier checks make sure the group has a value by this point.
            UserGroup = cbbUserGroup.ComboBox.EditValue.ToString();
            OrganizationID = cbbOrganizationId.ComboBox.EditValue.ToString();
            EmployeeID = lookEmployee.txtID.EditValue.ToString();
            // Department lists are only captured with the organization tree on; otherwise the two
            // list fields keep their earlier values.
            if ((bool)GARRERIAMain.SystemVars["OrganizationTree"])
            {
                List_PrOrganization = txtOrganizationSupport.Textbox.Text.Trim();
                if (_eComUserDepartment.PopupEdit.EditValue != null)
                {
                    List_GroupUser = _eComUserDepartment.PopupEdit.EditValue.ToString().Trim();
                }
            }
            FirstLogin = Convert.ToBoolean(eChkFirstLogin.CheckBox.EditValue);
            ChangePassDate = Convert.ToDateTime(eDateChangePassDate.DateTime.EditValue);
            RoleID = Convert.ToString(cbbRole.ComboBox.EditValue);
            // Setting DialogResult to OK tells the caller that the output fields are filled.
            DialogResult = DialogResult.OK;
            Close();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller to ignore the output fields.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Returns the user group detail form type no matter which table name is passed.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return typeof(FrmSecUserGroupEditDetail);
        }
        private void picPasswordShow_MouseDown(object sender, MouseEventArgs e)
        {
            // '\0' turns masking off while the mouse button is held on the picture.
            txtPassword.Textbox.Properties.PasswordChar = '\0';
        }

        private void picPreviewPassword_MouseDown(object sender, MouseEventArgs e)
        {
            txtConfirmPassword.Textbox.Properties.PasswordChar = '\0';
        }
        private void picConfrim_MouseUp(object sender, MouseEventArgs e)
        {
            // Masks the password box again when the mouse button is released.
            txtPassword.Textbox.Properties.PasswordChar = '~';
        }
        private void picPreview_MouseUp(object sender, MouseEventArgs e)
        {
            txtConfirmPassword.Textbox.Properties.PasswordChar = '~';
        }
        private void btnGeneratePassord_Click(object sender, EventArgs e)
        {
            // Makes an 8-character password with at least 2 non-alphanumeric characters. It fills
            // both boxes so the match check passes, copies it to the clipboard, and stores it in
            // _cPassword so the email report sends this value.
            string password = System.Web.Security.Membership.GeneratePassword(8, 2);

            txtPassword.Textbox.EditValue = password.Trim();
            txtConfirmPassword.Textbox.EditValue = password.Trim();

            System.Windows.Forms.Clipboard.SetText(password.Trim());
            _cPassword = password.Trim();
            PassWord = password.Trim();

            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_msg_datinhmatkhau"));
        }

        /// <summary>
        /// Builds the Rpt_User_Account report for the current user ID and _cPassword and renders it
        /// as HTML to use as the email body. It then looks up the selected employee's address and
        /// sends the mail through one of two send paths.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                string processId = String.Empty;
                DevExpress.XtraReports.UI.XtraReport inReport = GARRERIAMain.ReportTemplate;
                // Lấy XFARReport
                string sCommand = "SELECT XFARReportId FROM ReportSystem WHERE ReportCode = 'Rpt_User_Account' AND ReportSystem.Disable = 0";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sCommand);
                object xfarReportId = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                // Without a configured report the processId stays empty and the report is still
                // built with it.
                if (xfarReportId != null)
                {
                    processId = FrmTranPrint.GetFile(GARRERIAMain, Convert.ToDecimal(xfarReportId));
                }
                inReport = new Rpt_User_Account(GARRERIAMain, "", processId, FormPrintVersion.STANDARD, txtUser_Id.Textbox.Text,
                    false, _cPassword);

                string strFileName = string.Empty;
                if (inReport != null)
                {
                    MemoryStream mStream = new MemoryStream();
                    try
                    {
                        inReport.ExportToHtml(mStream);
                        // The HTML export leaves the stream at its end, so it is rewound before it
                        // is read back as a string.
                        mStream.Seek(0, System.IO.SeekOrigin.Begin);
                        System.IO.StreamReader sr = new System.IO.StreamReader(mStream);
                        strFileName = sr.ReadToEnd();
                    }
                    catch (GARRERIAException ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        mStream.Close();
                        mStream.Flush();
                    }
                }

                try
                {
                    string sMail = string.Empty;

                    // Uses the employee's default address when it is set and not blank, and the
                    // personal address otherwise.
                    string s = @"DECLARE @Email VARCHAR(100)
                    SELECT @Email = 
								 (CASE WHEN ISNULL(A.DefaultEmailAddress, '') = '' THEN b.PersonalEmail
									  ELSE A.DefaultEmailAddress END)
                        FROM dbo.HR_Employee A WITH (NOLOCK)
                        LEFT JOIN dbo.HR_Employee_Personal B WITH (NOLOCK) ON B.EmployeeID = A.EmployeeID
                        WHERE A.EmployeeID = @EmployeeID
                        SELECT @Email";

                    DbCommand oCommand = GARRERIAMain.DbMain.GetSqlStringCommand(s);
                    GARRERIAMain.DbMain.AddInParameter(oCommand, "EmployeeID", DbType.String, lookEmployee.txtID.EditValue);

                    object objMail = GARRERIAMain.DbMain.ExecuteScalar(oCommand);

                    // When no employee matches, the final SELECT still returns one NULL row.
                    // ExecuteScalar then gives DBNull, whose text is empty, so the invalid-address
                    // message is shown.
                    if (objMail != null)
                    {
                        sMail = objMail.ToString();
                        if ((!String.IsNullOrEmpty(sMail)) && (GARRERIA.Base.Utilities.Functions.Is_Mail(sMail)))
                        {
                            string strTitle = GARRERIAMain.ResourceManager.GetLocalizedText("system",
                                "frn_msg_xacnhanthongtindangnhaphethong");
                            string strBody = strFileName;

                            try
                            {
                                GARRERIAMain.WaitDialogShow(
                                    GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_msg_guimailvuilongdoi"),
                                    "",
                                    WaitDialogForm.WaitToDialog,
                                    0);

                                string cSMTPMail = GARRERIAMain.SystemVars["gcSmptMailSend"].ToString();
                                bool checkMail = false;

                                // The length of the SMTP setting picks the send path: more than 15
                                // characters uses SendMailByServer, anything shorter uses
                                // SendEmail.
                                if (cSMTPMail.Length > 15)
                                {
                                    if (GARRERIA.Base.Utilities.Functions.SendMailByServer(GARRERIAMain, sMail, null, strBody, string.Empty, strTitle))
                                    {
                                        checkMail = true;
                                    }
                                }
                                else
                                {
                                    checkMail = GARRERIA.Base.Utilities.Functions.SendEmail(GARRERIAMain, strTitle, strBody, sMail, "", false);
                                }

                                // The wait dialog is hidden in both branches before the result
                                // message, so it does not cover the message box.
                                if (checkMail)
                                {
                                    GARRERIAMain.WaitDialogHide();
                                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(
                                        GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_msg_quagmailthanhcong"));
                                }
                                else
                                {
                                    GARRERIAMain.WaitDialogHide();
                                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(
                                        GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_mgs_taikhoanhethongkhongidungquagmail"));
                                }
                            }
                            catch (SmtpException ex)
                            {
                                // SMTP errors are passed to the exception manager; any other
                                // exception is caught by the outer handler below.
                                GARRERIAMain.ExceptionManager.ProcessException(ex);
                            }
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_lb_thongbao"));
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("system", "frn_lb_thongbaotendangnhapcanhekhongidung"));
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnOrganizationSupport_Click(object sender, EventArgs e)
        {
            // Passes the current support-department text to the picker so it opens with those
            // entries already chosen.
            string stringValue = txtOrganizationSupport.Textbox.EditValue != null ? txtOrganizationSupport.Textbox.EditValue.ToString() : string.Empty;

            var frmFDmOrganization = new FrmDm_Hr_Organization_List(GARRERIAMain, true, stringValue, "");
            frmFDmOrganization.MdiParent = this.MdiParent;
            if (frmFDmOrganization.ShowDialog() == DialogResult.OK)
            {
                // Replaces the text with the picker's list only on OK.
                txtOrganizationSupport.Textbox.EditValue = frmFDmOrganization.Pr_Organizaiton_List;
            }
        }
        private void btnCustom_Click(object sender, EventArgs e)
        {
            // Removes any open customization form before making a new one, and SaveConfig marks
            // the layout to be saved.
            DestroyCustomization();
            customizationForm = CreateCustomizationForm(GARRERIAMain);
            AddOwnedForm(customizationForm);
            customizationForm.ShowCustomization(new System.Drawing.Point(0, 0));
            SaveConfig = true;
        }
        private void lookEmployee_Lookup(object sender, EventArgs e)
        {
            try
            {
                FrmSelectEmployeeAddUser_EditList frmSelectEmployeeAddUser_EditList = new FrmSelectEmployeeAddUser_EditList(GARRERIAMain, SelectEmployeeAddUser.SELECT_EMPLOYEE,
                      "", "");
                frmSelectEmployeeAddUser_EditList.MdiParent = this.MdiParent;
                var result = frmSelectEmployeeAddUser_EditList.ShowDialog(this);
                // Only an OK result with exactly one selected row fills the employee ID, name and
                // organization; zero or several rows leave the current values as they are.
                if (frmSelectEmployeeAddUser_EditList.DialogResult == DialogResult.OK)
                {
                    switch (result)
                    {
                        case DialogResult.OK:
                            if (frmSelectEmployeeAddUser_EditList.TblResult != null)
                            {
                                if (frmSelectEmployeeAddUser_EditList.TblResult.Rows.Count == 1)
                                {
                                    lookEmployee.txtID.EditValue = frmSelectEmployeeAddUser_EditList.TblResult.Rows[0]["EmployeeID"].ToString().Trim();
                                    lookEmployee.txtName.Text = frmSelectEmployeeAddUser_EditList.TblResult.Rows[0]["EmployeeName"].ToString().Trim();
                                    // Keeps the employee's OrganizationID for the organization
                                    // fallback in btnOK_Click.
                                    _cEmployeeName = frmSelectEmployeeAddUser_EditList.TblResult.Rows[0]["OrganizationID"].ToString().Trim();
                                }
                            }
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Lookup errors are shown as a message, and the form stays open.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        private void btnDevice_Click(object sender, EventArgs e)
        {
            try
            {

                if (txtUser_Id.Textbox.EditValue != null)
                {
                    // Updates UserId from the text box first, so a new user's typed ID is used
                    // before saving.
                    UserId = txtUser_Id.Textbox.EditValue.ToString();
                }
                FrmSec_User_Device_List frmSec_User_Device_List = new FrmSec_User_Device_List(GARRERIAMain, UserId);
                frmSec_User_Device_List.MdiParent = this.MdiParent;
                var result = frmSec_User_Device_List.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
