/*
 * A WinForms edit dialog for one user group record. It binds its fields to the first row of a
 * Sec_User_Group data object and lets an administrator pick groups, users and organizations,
 * writing each pick into a Custom column of that row. A separate picker chooses task leaders, kept
 * as a pipe-separated string of login names. That picker also loads the matching Sec_User rows and
 * copies group and email password values into them. UpdateAndClose saves the group, either through
 * a copy-aware insert or the base save, and then saves any loaded Sec_User rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Security
{
    public class FrmDm_User_Group_New_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Bound to the User_Group_ID column in BinControls and disabled by UpdateInfo for existing
        /// records.
        /// </summary>
        GARRERIATextCom txtUserGroupID;
        GARRERIACheckCom chkIsActive;
        GARRERIATextCom txtUsingDays;
        GARRERIATextCom txtGroup_Count;
        GARRERIAButton btnSelectGroup;
        GARRERIAButton btnSelectUpperCode;
        GARRERIAButton btnSelectUser;
        GARRERIATextCom txtOrganization_list;
        GARRERIATextCom txtUser_list;
        /// <summary>
        /// Read-only and not data-bound; it only shows listUser, which is filled by the constructor
        /// or by CheckEmployeeClick.
        /// </summary>
        GARRERIATextCom txtTaskLeader_List;
        GARRERIAButton btnSelectEmployeeLeader;
        System.ComponentModel.IContainer components;
        private GARRERIACheckCom chkUpperCaseCode;
        /// <summary>
        /// Typed alias of DataObject, assigned in LoadData.
        /// </summary>
        private Sec_User_Group Sec_User_Groupdm;
        /// <summary>
        /// Stays null until task leaders are picked; when set, UpdateAndClose saves its rows after
        /// the group.
        /// </summary>
        private Sec_User Sec_Userdm;
        /// <summary>
        /// Despite its name, holds the usergroupid argument of the second constructor; a non-empty
        /// value sends new-record saves through UpdateAddNew.
        /// </summary>
        string moduleCopy = string.Empty;
        /// <summary>
        /// Login names joined with "|", for example "A|C" for two chosen leaders.
        /// </summary>
        string listUser = string.Empty;
        #region Constructors
        public FrmDm_User_Group_New_EditDetail()
        {
            // Designer-only path: no data object is loaded and nothing is bound.
            InitializeComponent();
        }

        public FrmDm_User_Group_New_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            // Controls must exist before LoadLayout, LayoutItems, BinControls and SetControls
            // touch them, so InitializeComponent runs first.
            InitializeComponent();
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
                // Existing records are loaded by key; the bindings set up in BinControls then show
                // that row.
                DataObject.LoadDataByID(IdValue);
            }
        }
        public FrmDm_User_Group_New_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, List<ItemCombobox> modulelist, string module_copy, string usergroupid, string listUser = "")
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            // Sec_User_Groupdm is assigned only in LoadData, so it must already be set when the
            // base constructor returns, or these assignments throw.
            moduleCopy = usergroupid;
            this.listUser = listUser;
            Sec_User_Groupdm.ModuleCopy = module_copy;
            Sec_User_Groupdm.ModuleList = modulelist;
            InitializeComponent();

            // Called before BinControls so the lookup tables are in the DataSet before any picker
            // reads them.
            Sec_User_Groupdm.LoadOtherDm();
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
                // The task leader box is not bound, so the list passed in by the caller is shown
                // by hand after loading.
                txtTaskLeader_List.Textbox.EditValue = this.listUser;
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer container, then lets the base form dispose its own resources.
        /// </summary>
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

        #region Code GARRERIAForm generated

        private void InitializeComponent()
        {
            this.txtUserGroupID = new GARRERIATextCom();
            this.chkIsActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtUsingDays = new GARRERIATextCom();
            this.txtGroup_Count = new GARRERIATextCom();
            this.btnSelectGroup = new GARRERIAButton();
            this.txtUser_list = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnSelectUser = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtOrganization_list = new GARRERIATextCom();
            this.btnSelectUpperCode = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkUpperCaseCode = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtTaskLeader_List = new GARRERIATextCom();
            this.btnSelectEmployeeLeader = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.Size = new System.Drawing.Size(889, 36);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.btnSelectEmployeeLeader);
            this.palMain.Controls.Add(this.txtTaskLeader_List);
            this.palMain.Controls.Add(this.chkUpperCaseCode);
            this.palMain.Controls.Add(this.btnSelectUpperCode);
            this.palMain.Controls.Add(this.btnSelectUser);
            this.palMain.Controls.Add(this.btnSelectGroup);
            this.palMain.Controls.Add(this.txtUserGroupID);
            this.palMain.Controls.Add(this.txtOrganization_list);
            this.palMain.Controls.Add(this.chkIsActive);
            this.palMain.Controls.Add(this.txtUser_list);
            this.palMain.Controls.Add(this.txtUsingDays);
            this.palMain.Controls.Add(this.txtGroup_Count);
            this.palMain.Location = new System.Drawing.Point(5, 45);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(700, 487);
            this.palMain.TabIndex = 2;
            // 
            // txtUserGroupID
            // 
            this.txtUserGroupID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserGroupID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUserGroupID.HelpText = "";
            this.txtUserGroupID.LabelLength = 88;
            this.txtUserGroupID.LabelText = "Group code";
            this.txtUserGroupID.Location = new System.Drawing.Point(10, 10);
            this.txtUserGroupID.Margin = new System.Windows.Forms.Padding(4);
            this.txtUserGroupID.Name = "txtUserGroupID";
            this.txtUserGroupID.Size = new System.Drawing.Size(222, 25);
            this.txtUserGroupID.TabIndex = 31;
            this.txtUserGroupID.Text = "Group code";
            // 
            // chkIsActive
            // 
            this.chkIsActive.HelpText = "";
            this.chkIsActive.LabelLenght = 91;
            this.chkIsActive.LabelText = "Kích hoạt";
            this.chkIsActive.Location = new System.Drawing.Point(558, 38);
            this.chkIsActive.Margin = new System.Windows.Forms.Padding(4);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(135, 20);
            this.chkIsActive.TabIndex = 32;
            this.chkIsActive.Text = "Kích hoạt";
            // 
            // txtUsingDays
            // 
            this.txtUsingDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUsingDays.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUsingDays.HelpText = "";
            this.txtUsingDays.LabelLength = 88;
            this.txtUsingDays.LabelText = "Số ngày sử dụng";
            this.txtUsingDays.Location = new System.Drawing.Point(10, 204);
            this.txtUsingDays.Margin = new System.Windows.Forms.Padding(4);
            this.txtUsingDays.Name = "txtUsingDays";
            this.txtUsingDays.Size = new System.Drawing.Size(336, 25);
            this.txtUsingDays.TabIndex = 34;
            this.txtUsingDays.Text = "Số ngày sử dụng";
            // 
            // txtGroup_Count
            // 
            this.txtGroup_Count.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGroup_Count.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtGroup_Count.HelpText = "";
            this.txtGroup_Count.LabelLength = 88;
            this.txtGroup_Count.LabelText = "Nhóm";
            this.txtGroup_Count.Location = new System.Drawing.Point(10, 423);
            this.txtGroup_Count.Margin = new System.Windows.Forms.Padding(4);
            this.txtGroup_Count.Name = "txtGroup_Count";
            this.txtGroup_Count.Size = new System.Drawing.Size(250, 25);
            this.txtGroup_Count.TabIndex = 25;
            this.txtGroup_Count.Text = "Nhóm";
            // 
            // btnSelectGroup
            // 
            this.btnSelectGroup.HelpText = "";
            this.btnSelectGroup.Location = new System.Drawing.Point(253, 422);
            this.btnSelectGroup.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectGroup.Name = "btnSelectGroup";
            this.btnSelectGroup.Size = new System.Drawing.Size(25, 25);
            this.btnSelectGroup.TabIndex = 26;
            this.btnSelectGroup.Text = "...";
            this.btnSelectGroup.ToolTip = "Chọn nhóm";
            this.btnSelectGroup.Click += new System.EventHandler(this.ButtonAll_Click);
            // 
            // txtUser_list
            // 
            this.txtUser_list.AccessibleDescription = "";
            this.txtUser_list.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUser_list.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUser_list.HelpText = "";
            this.txtUser_list.LabelLength = 88;
            this.txtUser_list.LabelText = "Người dùng";
            this.txtUser_list.Location = new System.Drawing.Point(10, 383);
            this.txtUser_list.Margin = new System.Windows.Forms.Padding(4);
            this.txtUser_list.Name = "txtUser_list";
            this.txtUser_list.Size = new System.Drawing.Size(250, 25);
            this.txtUser_list.TabIndex = 27;
            this.txtUser_list.Text = "Người dùng";
            // 
            // btnSelectUser
            // 
            this.btnSelectUser.HelpText = "";
            this.btnSelectUser.Location = new System.Drawing.Point(263, 381);
            this.btnSelectUser.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectUser.Name = "btnSelectUser";
            this.btnSelectUser.Size = new System.Drawing.Size(25, 25);
            this.btnSelectUser.TabIndex = 28;
            this.btnSelectUser.Text = "...";
            this.btnSelectUser.ToolTip = "Chọn người dùng";
            this.btnSelectUser.Click += new System.EventHandler(this.ButtonAll_Click);
            // 
            // txtOrganization_list
            // 
            this.txtOrganization_list.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrganization_list.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_list.HelpText = "";
            this.txtOrganization_list.LabelLength = 88;
            this.txtOrganization_list.LabelText = "Tổ chức";
            this.txtOrganization_list.Location = new System.Drawing.Point(10, 341);
            this.txtOrganization_list.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrganization_list.Name = "txtOrganization_list";
            this.txtOrganization_list.Size = new System.Drawing.Size(289, 25);
            this.txtOrganization_list.TabIndex = 29;
            this.txtOrganization_list.Text = "Tổ chức";
            // 
            // btnSelectUpperCode
            // 
            this.btnSelectUpperCode.HelpText = "";
            this.btnSelectUpperCode.Location = new System.Drawing.Point(660, 285);
            this.btnSelectUpperCode.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectUpperCode.Name = "btnSelectUpperCode";
            this.btnSelectUpperCode.Size = new System.Drawing.Size(25, 25);
            this.btnSelectUpperCode.TabIndex = 55;
            this.btnSelectUpperCode.Text = "...";
            this.btnSelectUpperCode.ToolTip = "Duyệt dữ liệu";
            this.btnSelectUpperCode.Click += new System.EventHandler(this.ButtonAll_Click);
            // 
            // chkUpperCaseCode
            // 
            this.chkUpperCaseCode.HelpText = "";
            this.chkUpperCaseCode.LabelLenght = 117;
            this.chkUpperCaseCode.LabelText = "Có code cấp trên?";
            this.chkUpperCaseCode.Location = new System.Drawing.Point(505, 255);
            this.chkUpperCaseCode.Margin = new System.Windows.Forms.Padding(4);
            this.chkUpperCaseCode.Name = "chkUpperCaseCode";
            this.chkUpperCaseCode.Size = new System.Drawing.Size(187, 20);
            this.chkUpperCaseCode.TabIndex = 51;
            this.chkUpperCaseCode.Text = "Có code cấp trên?";
            // 
            // txtTaskLeader_List
            // 
            this.txtTaskLeader_List.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTaskLeader_List.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTaskLeader_List.HelpText = "";
            this.txtTaskLeader_List.LabelLength = 88;
            this.txtTaskLeader_List.LabelText = "Task leader";
            this.txtTaskLeader_List.Location = new System.Drawing.Point(10, 122);
            this.txtTaskLeader_List.Margin = new System.Windows.Forms.Padding(4);
            this.txtTaskLeader_List.Name = "txtTaskLeader_List";
            this.txtTaskLeader_List.Size = new System.Drawing.Size(396, 25);
            this.txtTaskLeader_List.TabIndex = 33;
            this.txtTaskLeader_List.Text = "Task leader";
            // 
            // btnSelectEmployeeLeader
            // 
            this.btnSelectEmployeeLeader.HelpText = "";
            this.btnSelectEmployeeLeader.Location = new System.Drawing.Point(413, 121);
            this.btnSelectEmployeeLeader.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectEmployeeLeader.Name = "btnSelectEmployeeLeader";
            this.btnSelectEmployeeLeader.Size = new System.Drawing.Size(25, 25);
            this.btnSelectEmployeeLeader.TabIndex = 19;
            this.btnSelectEmployeeLeader.Text = "...";
            this.btnSelectEmployeeLeader.ToolTip = "Chọn người tạo";
            this.btnSelectEmployeeLeader.Click += new System.EventHandler(this.CheckEmployeeClick);
            // 
            // FrmDm_User_Group_New_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(709, 535);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDm_User_Group_New_EditDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmDm_User_Group_New_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Each binding reads from DataObject.TableName inside DataObject.DataSet, so DataObject
        /// must be loaded first; task leaders have no column binding here.
        /// </summary>
        public override void BinControls()
        {
            txtUserGroupID.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".User_Group_ID");
            txtUsingDays.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Using_Days");
            txtGroup_Count.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Group_Count");
            txtUser_list.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".User_List");
            txtOrganization_list.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Organization_List");
            chkIsActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Is_Active");
            chkUpperCaseCode.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Is_Upper_Code");
        }
        /// <summary>
        /// New records copied from another group (moduleCopy set, exactly one row) are saved
        /// through UpdateAddNew; all other cases go to the base save.
        /// </summary>
        public override void UpdateAndClose()
        {
            if (FlagNew)
            {
                if (moduleCopy != string.Empty && Sec_User_Groupdm != null)
                {
                    if (Sec_User_Groupdm.DataTable.Rows.Count == 1)
                    {
                        // Moving focus to the toolbar lets the focused editor push its pending
                        // value into the bound row before it is saved.
                        toolbar.Focus();
                        string message = string.Empty;
                        if (!Sec_User_Groupdm.UpdateAddNew(Sec_User_Groupdm.DataTable.Rows[0], moduleCopy, ref message))
                        {
                            GARRERIAMessageBox.ShowErrorMessage(message);
                            // A failed copy-save shows the message and returns, leaving the dialog
                            // open and any Sec_User changes unsaved.
                            return;
                        }
                        // Marks the saved row unchanged so a later save does not write it again.
                        Sec_User_Groupdm.AcceptChanges();
                        Result_close = System.Windows.Forms.DialogResult.OK;
                    }
                    else base.UpdateAndClose();
                }
                else base.UpdateAndClose();
            }
            else base.UpdateAndClose();

            // Runs after either save path, so leader edits made in CheckEmployeeClick are saved
            // even for existing groups.
            if (Sec_Userdm != null)
            {
                Sec_Userdm.UpdateData();
                Result_close = System.Windows.Forms.DialogResult.OK;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// Clears the leader list and drops the loaded Sec_User rows, so the copy does not inherit
        /// them or save them.
        /// </summary>
        public override void CopyRecord()
        {
            base.CopyRecord();
            listUser = string.Empty;
            txtTaskLeader_List.Textbox.EditValue = string.Empty;
            Sec_Userdm = null;
        }
        /// <summary>
        /// Creates the data object; every member that reads Sec_User_Groupdm depends on this having
        /// run.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Sec_User_Group(GARRERIAMain, false);
            Sec_User_Groupdm = (Sec_User_Group)DataObject;
        }
        public override void SetControls()
        {
            txtUserGroupID.SetCase(true);
            txtGroup_Count.SetCase(true);
            txtUserGroupID.SetTextLength(DataObject.GetFieldInfo("User_Group_ID"));
            txtUsingDays.SetTextLength(DataObject.GetFieldInfo("Task_Leader_List"));
            FocusControl = txtUserGroupID;
            if (!FlagNew)
            {
                // A non-admin opening their own group, or the PERSONAL or SYSTEM group, cannot
                // change its group, user or organization lists.
                if (!Functions.IsAdmin(GARRERIAMain) && (object.Equals(GARRERIAMain.UserInfo.UserGroupID, IdValue) || object.Equals(IdValue, Sec_Permission_New.PERSONAL) || object.Equals(IdValue, Sec_Permission_New.SYSTEM)))
                {
                    btnSelectGroup.Enabled = false;
                    btnSelectUser.Enabled = false;
                    btnSelectUpperCode.Enabled = false;
                }
                else
                {
                    btnSelectGroup.Enabled = true;
                    btnSelectUser.Enabled = true;
                    btnSelectUpperCode.Enabled = true;
                }
            }
            else
            {
                btnSelectGroup.Enabled = true;
                btnSelectUser.Enabled = true;
                btnSelectUpperCode.Enabled = true;
            }      
        }
        /// <summary>
        /// Copy is always hidden, and save-and-new is hidden for both new and existing records.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            // The list boxes can only be filled through their picker buttons, not by typing.
            txtGroup_Count.Textbox.Properties.ReadOnly = true;
            txtUser_list.Textbox.Properties.ReadOnly = true;
            txtTaskLeader_List.Textbox.Properties.ReadOnly = true;
            txtOrganization_list.Textbox.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Once a record exists its group code is locked, since it identifies the row.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!FlagNew)
            {
                txtUserGroupID.Enabled = false;
            }
            else
            {
                txtUserGroupID.Enabled = true;
            }
        }

        /// <summary>
        /// Shared handler for the group, user and organization buttons; it picks the branch by
        /// comparing the sender's Name.
        /// </summary>
        private void ButtonAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Every branch needs admin rights, even though SetControls may have enabled the
                // buttons for other users.
                if (!Functions.IsAdmin(GARRERIAMain))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_OPEN_RIGHT_ADMIN", "Bạn không đủ quyền mở chức năng này!"));
                    return;
                }
                // A sender that is not a GARRERIAButton gives null here, and the Name access
                // throws into the catch below.
                GARRERIAButton ctr = sender as GARRERIAButton;
                //Chon ap dung nhom
                if (ctr.Name.Equals(btnSelectGroup.Name))
                {
                    // The picker gets the target text box; the value is read back from it after
                    // the dialog closes, whatever the dialog result.
                    FrmGetList frm = new FrmGetList(GARRERIAMain, DataObject.DataSet.Tables["Sec_UserGroup"], "User_Group_ID", "User_Group_Name", txtGroup_Count.Textbox);
                    DialogResult result = frm.ShowDialog();
                    if (txtGroup_Count.Textbox.EditValue != null)
                    {
                        // Custom columns are written only when the table holds exactly one row;
                        // otherwise the pick stays in the bound text box only.
                        if (DataObject.DataTable.Rows.Count == 1)
                        {
                            DataObject.DataTable.Rows[0]["Custom1"] = txtGroup_Count.Textbox.EditValue.ToString();
                        }
                    }
                }
                //Chon ap dung nguoi dung
                else if (ctr.Name.Equals(btnSelectUser.Name))
                {
                    // Loads the Sec_User lookup table only when the user picker is opened.
                    Sec_User_Groupdm.LoadOtherDm("Sec_User");
                    FrmGetList frm = new FrmGetList(GARRERIAMain, DataObject.DataSet.Tables["Sec_User"], "login_name", "full_name", txtUser_list.Textbox);
                    DialogResult result = frm.ShowDialog();
                    if (txtUser_list.Textbox.EditValue != null)
                    {
                        if (DataObject.DataTable.Rows.Count == 1)
                        {
                            DataObject.DataTable.Rows[0]["Custom5"] = txtUser_list.Textbox.EditValue.ToString();
                        }
                    }
                }
                //Chon ap dung to chuc
                else if (ctr.Name.Equals(btnSelectUpperCode.Name))
                {
                    // The current organization list is passed in so the picker can start from the
                    // existing selection.
                    string orgCode = txtOrganization_list.Textbox.EditValue != null ? txtOrganization_list.Textbox.EditValue.ToString() : string.Empty;
                    FrmDm_Hr_Organization_List frm = new FrmDm_Hr_Organization_List(GARRERIAMain, true, orgCode, "");
                    frm.MdiParent = null;
                    // Unlike the other two branches, the value is taken only when the dialog
                    // returns OK.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        txtOrganization_list.Textbox.EditValue = frm.Pr_Organizaiton_List;
                        if (txtOrganization_list.Textbox.EditValue != null)
                        {
                            if (DataObject.DataTable.Rows.Count == 1)
                            {
                                DataObject.DataTable.Rows[0]["Custom4"] = txtOrganization_list.Textbox.EditValue.ToString();
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Opens the employee picker seeded with listUser and the current group code, then rebuilds
        /// the leader list from the rows it returns.
        /// </summary>
        private void CheckEmployeeClick(object sender, EventArgs e)
        {
            try
            {
                string userGroupId = txtUserGroupID.Textbox.EditValue != null ? txtUserGroupID.Textbox.EditValue.ToString() : string.Empty;
                FrmSelectEmployeeAddUser_EditList frm = new FrmSelectEmployeeAddUser_EditList(GARRERIAMain, SelectEmployeeAddUser.SELECT_USER, this.listUser, userGroupId);
                frm.MdiParent = null;
                DialogResult result = frm.ShowDialog(this);
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    if (frm.TblResult != null)
                    {
                        // An OK result with an empty table leaves listUser and the text box
                        // unchanged.
                        if (frm.TblResult.Rows.Count > 0)
                        {
                            this.listUser = string.Empty;
                            string code_list = string.Empty;
                            foreach (DataRow row in frm.TblResult.Rows)
                            {
                                // Only checked rows become leaders, while code_list takes every
                                // returned row; rows A (checked), B (unchecked), C (checked) give
                                // listUser "A|C" and code_list "A|B|C".
                                if (Convert.ToBoolean(row["Chon"]))
                                    this.listUser += (this.listUser == string.Empty ? row["Login_Name"].ToString() : "|" + row["Login_Name"].ToString());
                                code_list += (code_list == string.Empty ? row["Login_Name"].ToString() : "|" + row["Login_Name"].ToString());
                            }
                            txtTaskLeader_List.Textbox.EditValue = this.listUser;

                            //Tu dong them Employee vao Sec_User
                            Sec_Userdm = new Sec_User(GARRERIAMain, false);
                            // Loads existing Sec_User records for all returned login names,
                            // checked or not.
                            Sec_Userdm.LoadDataByIDList(code_list);

                            if (Sec_Userdm.DataTable.Rows.Count > 0)
                            {
                                // Setting the key allows Rows.Find by login name; duplicate login
                                // names in TblResult make this throw, and the error is shown by
                                // the generic catch.
                                frm.TblResult.PrimaryKey = new[] { frm.TblResult.Columns["Login_Name"] };
                                DataRow dr = null;
                                foreach (DataRow item in Sec_Userdm.DataTable.Rows)
                                {
                                    dr = frm.TblResult.Rows.Find(item["Login_Name"].ToString());
                                    if (dr != null)
                                    {
                                        // Copies User_Group_ID and Email_Password from the picker
                                        // row only when they differ, so unchanged rows stay
                                        // unmodified.
                                        if (item["User_Group_ID"].ToString() != dr["User_Group_ID"].ToString())
                                        {
                                            item["User_Group_ID"] = dr["User_Group_ID"];
                                        }
                                        if (item["Email_Password"].ToString() != dr["Email_Password"].ToString())
                                        {
                                            item["Email_Password"] = dr["Email_Password"];
                                        }
                                        // Ends the edit so the changes are pending in Sec_Userdm
                                        // until UpdateAndClose calls UpdateData.
                                        item.EndEdit();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ftex)
            {
                // Application exceptions go to the exception manager; any other error is shown
                // only as its message text.
                GARRERIAMain.ExceptionManager.ProcessException(ftex);
            }
            catch (Exception er)
            {
                GARRERIAMessageBox.ShowErrorMessage(er.Message);
            }
        }
    }
}
