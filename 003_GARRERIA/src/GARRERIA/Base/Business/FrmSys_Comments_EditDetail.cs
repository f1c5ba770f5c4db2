/*
 * Shows a single comment record in an edit form, with its text, author, active flag, status and
 * the form, key and field it belongs to. Its controls are bound to the data object's table, so
 * edits go straight into the first row. Saving goes through UpdateAndClose, and the toolbar's own
 * save buttons are hidden. The constructor taking form, key and field names also tags the record
 * with those names. When it opens an existing comment that is already approved, or that another
 * user wrote, it locks that comment.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Business
{
    public class FrmSys_Comments_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// The same object as DataObject, cast to Sys_Comments so its KeyTable, NameForm and
        /// FieldName can be set. It is assigned only in LoadData.
        /// </summary>
        private Sys_Comments mSys_Comments;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnUpdate;
        private GARRERIACheckCom cbActive;
        private GARRERIATextCom txtCreateBy;
        private GARRERIAComboCom cbStatus;
        private GARRERIATextCom txtNameForm;
        private GARRERIATextCom txtKeyTable;
        private GARRERIATextCom txtFieldName;
        private GARRERIADateCom dtCreateOn;
        private GARRERIATextCom txtModifyBy;
        private GARRERIATextCom txtModifyName;
        private GARRERIAMemoCom txtCommentText;
        private GARRERIAButton btnApproved;
        /// <summary>
        /// The form name, key and field given to the nine-argument constructor. They stay empty
        /// when the form is built with the six-argument constructor.
        /// </summary>
        private string mstrNameForm = string.Empty;
        private string mKeyTable = string.Empty;
        private string mFieldName = string.Empty;

        public FrmSys_Comments_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a comment with no form, key or field context. It does not apply the approval or
        /// author lock that the nine-argument constructor applies.
        /// </summary>
        public FrmSys_Comments_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are set before InitializeComponent and the layout
            // calls, so those steps already see the mode and the record id.
            this.FlagNew = isnew;

            this.FrmParent = frm;
            this.IdValue = id;

            InitializeComponent();



            // LoadLayout, LayoutItems, BinControls, then SetControls. BinControls needs DataObject
            // and its DataSet to exist, and SetControls writes into controls that are already
            // bound.
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            //Danh cho form Sys_Comments_EditDetail
            if (FlagNew == true)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        public FrmSys_Comments_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, String NameForm, String KeyTable, String FieldName)
            : base(ftsmain, SaveandClose, condition)
        {
            mstrNameForm = string.Empty;
            mKeyTable = string.Empty;
            mFieldName = string.Empty;
            mKeyTable = KeyTable;
            mFieldName = FieldName;
            mstrNameForm = NameForm;
            this.FlagNew = isnew;

            this.FrmParent = frm;
            this.IdValue = id;

            InitializeComponent();



            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // Needs mSys_Comments to have been set by LoadData before this point, or this line
            // throws a NullReferenceException.
            mSys_Comments.KeyTable = mKeyTable;
            mSys_Comments.NameForm = mstrNameForm;
            mSys_Comments.FieldName = mFieldName;
            //Danh cho form Sys_Comments_EditDetail
            if (FlagNew == true)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
                // Reads row 0, so it expects LoadDataByID to have loaded one row. If the status is
                // Approval, or the creator is not the signed-in user, the approve and cancel
                // buttons are disabled and the only fields still editable are made read-only.
                if (DataObject.DataTable.Rows[0][Sys_Comments.cs_Status].ToString() == Comment_Status.Approval || DataObject.DataTable.Rows[0][Sys_Comments.cs_CreateBy].ToString() != ftsmain.UserInfo.UserID)
                {
                    btnApproved.Enabled = false;
                    btnCancel.Enabled = false;
                    txtCreateBy.Textbox.Properties.ReadOnly = true;
                    txtCommentText.Memo.Properties.ReadOnly = true;
                    cbActive.CheckBox.Properties.ReadOnly = true;
                }
            }
            this.txtCreateBy.Focus();
        }

        public override void LoadData()
        {
            // The second constructor argument is true here. Binding, the status lock and the
            // approve handler all go through this object.
            DataObject = new Sys_Comments(GARRERIAMain, true);
            mSys_Comments = (Sys_Comments)DataObject;
        }

        /// <summary>
        /// Hides Save and SaveClose and makes the context, status, modifier and date fields
        /// read-only. After this, only the author, comment text and active flag can be edited.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            txtNameForm.Textbox.Properties.ReadOnly = true;
            txtModifyName.Textbox.Properties.ReadOnly = true;
            txtKeyTable.Textbox.Properties.ReadOnly = true;
            cbStatus.ComboBox.Properties.ReadOnly = true;
            txtModifyBy.Textbox.Properties.ReadOnly = true;
            txtFieldName.Textbox.Properties.ReadOnly = true;
            dtCreateOn.DateTime.Properties.ReadOnly = true;
        }

        public override void SetControls()
        {
            // Loads the status choices before any bound value is shown, so the combo can display
            // the stored status.
            cbStatus.Set(Comment_Status.GetListItem(GARRERIAMain));
            txtNameForm.Textbox.EditValue = mstrNameForm;
            txtKeyTable.Textbox.EditValue = mFieldName;
            txtKeyTable.Textbox.EditValue = mKeyTable;
            // Shows the creation date with a mask and uses that mask as the display format.
            dtCreateOn.DateTime.Properties.EditMask = GARRERIAMessage.DateTimeFormatJP;
            dtCreateOn.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ExpressionCalculationVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.AddExpressionVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Binds each editor's EditValue to an AA_ column of DataObject's table, named as TableName
        /// plus a dot and the column. Each column binding can be added only once per control, so
        /// this runs once, in the constructor. The key-table box is bound to AA_MScreen.
        /// </summary>
        public override void BinControls()
        {
            ((System.Windows.Forms.Control)txtCommentText.Memo).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_CommentText");
            ((System.Windows.Forms.Control)txtCreateBy.Textbox).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_CreateBy");
            ((System.Windows.Forms.Control)txtNameForm.Textbox).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_NameForm");
            ((System.Windows.Forms.Control)txtModifyName.Textbox).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_ModifyName");
            ((System.Windows.Forms.Control)cbStatus.ComboBox).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_Status");
            ((System.Windows.Forms.Control)txtKeyTable.Textbox).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_MScreen");
            ((System.Windows.Forms.Control)txtModifyBy.Textbox).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_ModifyBy");
            ((System.Windows.Forms.Control)txtFieldName.Textbox).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_FieldName");
            ((System.Windows.Forms.Control)dtCreateOn.DateTime).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_CreateOn");
            ((System.Windows.Forms.Control)cbActive.CheckBox).DataBindings.Add("EditValue", (object)DataObject.DataSet, DataObject.TableName + ".AA_Active");
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before the status is changed. If the security check throws, the handler
                // shows the message and leaves the row as it was.
                GARRERIAMain.SecurityManager.CheckSecurity(DataObject.GARRERIAFunction, DataObject.mMIRORIAFunction, DataAction.ExecuteAction, "");
                // Marks the row approved. UpdateAndClose then saves it, and a later open of this
                // comment will find it locked by the constructor's check.
                this.DataObject.DataTable.Rows[0][Sys_Comments.cs_Status] = Comment_Status.Approval;
                this.UpdateAndClose();
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the current edits through UpdateAndClose without changing the status.
                UpdateAndClose();
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shows any failure from the base save-and-close as a message box instead of passing it
        /// on. Callers such as the button handlers therefore do not see save errors as exceptions.
        /// </summary>
        public override void UpdateAndClose()
        {
            try
            {
                base.UpdateAndClose();

            }
            catch (GARRERIAException fe)
            {
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }


        /// <summary>
        /// The button labelled Close. It calls CloseForm without saving.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose, then lets the base form
        /// release its own resources.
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSys_Comments_EditDetail));
            this.btnApproved = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            this.txtCreateBy = new GARRERIATextCom();
            this.cbActive = new GARRERIACheckCom();
            this.cbStatus = new GARRERIAComboCom();
            this.txtNameForm = new GARRERIATextCom();
            this.txtKeyTable = new GARRERIATextCom();
            this.txtModifyBy = new GARRERIATextCom();
            this.dtCreateOn = new GARRERIADateCom();
            this.txtFieldName = new GARRERIATextCom();
            this.txtModifyName = new GARRERIATextCom();
            this.txtCommentText = new GARRERIAMemoCom();
            this.btnUpdate = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.toolbar.Size = new System.Drawing.Size(553, 33);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtNameForm);
            this.palMain.Controls.Add(this.txtKeyTable);
            this.palMain.Controls.Add(this.txtModifyName);
            this.palMain.Controls.Add(this.txtModifyBy);
            this.palMain.Controls.Add(this.dtCreateOn);
            this.palMain.Controls.Add(this.txtFieldName);
            this.palMain.Controls.Add(this.cbStatus);
            this.palMain.Controls.Add(this.txtCreateBy);
            this.palMain.Controls.Add(this.cbActive);
            this.palMain.Controls.Add(this.txtCommentText);
            this.palMain.Controls.Add(this.btnUpdate);
            this.palMain.Controls.Add(this.btnCancel);
            this.palMain.Controls.Add(this.btnApproved);
            this.palMain.Margin = new System.Windows.Forms.Padding(3);
            this.palMain.Size = new System.Drawing.Size(553, 249);
            // 
            // btnApproved
            // 
            this.btnApproved.Appearance.Options.UseTextOptions = true;
            this.btnApproved.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.None;
            this.btnApproved.HelpText = "";
            this.btnApproved.Image = ((System.Drawing.Image)(resources.GetObject("btnApproved.Image")));
            this.btnApproved.Location = new System.Drawing.Point(355, 182);
            this.btnApproved.Margin = new System.Windows.Forms.Padding(7);
            this.btnApproved.Name = "btnApproved";
            this.btnApproved.Size = new System.Drawing.Size(82, 34);
            this.btnApproved.TabIndex = 23;
            this.btnApproved.Text = "Approved";
            this.btnApproved.ToolTip = "Approved";
            this.btnApproved.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Options.UseTextOptions = true;
            this.btnCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.None;
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(440, 182);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 34);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtCreateBy
            // 
            this.txtCreateBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtCreateBy.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreateBy.HelpText = "";
            this.txtCreateBy.LabelLength = 28;
            this.txtCreateBy.LabelText = "User";
            this.txtCreateBy.Location = new System.Drawing.Point(271, 99);
            this.txtCreateBy.Margin = new System.Windows.Forms.Padding(7);
            this.txtCreateBy.Name = "txtCreateBy";
            this.txtCreateBy.Size = new System.Drawing.Size(255, 34);
            this.txtCreateBy.TabIndex = 7;
            this.txtCreateBy.Text = "User";
            // 
            // cbActive
            // 
            this.cbActive.HelpText = "";
            this.cbActive.LabelLenght = 64;
            this.cbActive.LabelText = "Active";
            this.cbActive.Location = new System.Drawing.Point(7, 140);
            this.cbActive.Margin = new System.Windows.Forms.Padding(7);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new System.Drawing.Size(166, 34);
            this.cbActive.TabIndex = 22;
            this.cbActive.Text = "Active";
            // 
            // cbStatus
            // 
            this.cbStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbStatus.HelpText = "";
            this.cbStatus.IsChanged = false;
            this.cbStatus.LabelLength = 57;
            this.cbStatus.LabelText = "Status";
            this.cbStatus.Location = new System.Drawing.Point(7, 99);
            this.cbStatus.Margin = new System.Windows.Forms.Padding(7);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(255, 34);
            this.cbStatus.TabIndex = 21;
            this.cbStatus.Text = "Status";
            // 
            // txtNameForm
            // 
            this.txtNameForm.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtNameForm.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNameForm.HelpText = "";
            this.txtNameForm.LabelLength = 102;
            this.txtNameForm.LabelText = "KeyForm";
            this.txtNameForm.Location = new System.Drawing.Point(7, 7);
            this.txtNameForm.Margin = new System.Windows.Forms.Padding(7);
            this.txtNameForm.Name = "txtNameForm";
            this.txtNameForm.Size = new System.Drawing.Size(255, 34);
            this.txtNameForm.TabIndex = 0;
            this.txtNameForm.Text = "KeyForm";
            // 
            // txtKeyTable
            // 
            this.txtKeyTable.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtKeyTable.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtKeyTable.HelpText = "";
            this.txtKeyTable.LabelLength = 57;
            this.txtKeyTable.LabelText = "Idvalue";
            this.txtKeyTable.Location = new System.Drawing.Point(271, 33);
            this.txtKeyTable.Margin = new System.Windows.Forms.Padding(7);
            this.txtKeyTable.Name = "txtKeyTable";
            this.txtKeyTable.Size = new System.Drawing.Size(255, 34);
            this.txtKeyTable.TabIndex = 5;
            this.txtKeyTable.Text = "Idvalue";
            // 
            // txtModifyBy
            // 
            this.txtModifyBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtModifyBy.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtModifyBy.HelpText = "";
            this.txtModifyBy.LabelLength = 35;
            this.txtModifyBy.LabelText = "Code";
            this.txtModifyBy.Location = new System.Drawing.Point(271, 206);
            this.txtModifyBy.Margin = new System.Windows.Forms.Padding(7);
            this.txtModifyBy.Name = "txtModifyBy";
            this.txtModifyBy.Size = new System.Drawing.Size(255, 34);
            this.txtModifyBy.TabIndex = 20;
            this.txtModifyBy.Text = "Code";
            // 
            // dtCreateOn
            // 
            this.dtCreateOn.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtCreateOn.HelpText = "";
            this.dtCreateOn.IsChanged = false;
            this.dtCreateOn.LabelLength = 64;
            this.dtCreateOn.LabelText = "CreateOn";
            this.dtCreateOn.Location = new System.Drawing.Point(271, 140);
            this.dtCreateOn.Margin = new System.Windows.Forms.Padding(7);
            this.dtCreateOn.Name = "dtCreateOn";
            this.dtCreateOn.Size = new System.Drawing.Size(255, 34);
            this.dtCreateOn.TabIndex = 18;
            this.dtCreateOn.Text = "CreateOn";
            // 
            // txtFieldName
            // 
            this.txtFieldName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtFieldName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFieldName.HelpText = "";
            this.txtFieldName.LabelLength = 102;
            this.txtFieldName.LabelText = "OrderNumber";
            this.txtFieldName.Location = new System.Drawing.Point(271, 66);
            this.txtFieldName.Margin = new System.Windows.Forms.Padding(7);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.Size = new System.Drawing.Size(255, 34);
            this.txtFieldName.TabIndex = 4;
            this.txtFieldName.Text = "OrderNumber";
            // 
            // txtModifyName
            // 
            this.txtModifyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtModifyName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtModifyName.HelpText = "";
            this.txtModifyName.LabelLength = 93;
            this.txtModifyName.LabelText = "OrderSort";
            this.txtModifyName.Location = new System.Drawing.Point(271, 7);
            this.txtModifyName.Margin = new System.Windows.Forms.Padding(7);
            this.txtModifyName.Name = "txtModifyName";
            this.txtModifyName.Size = new System.Drawing.Size(255, 34);
            this.txtModifyName.TabIndex = 19;
            this.txtModifyName.Text = "OrderSort";
            // 
            // txtCommentText
            // 
            this.txtCommentText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtCommentText.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtCommentText.HelpText = "";
            this.txtCommentText.IsEnterBreakLine = false;
            this.txtCommentText.LabelLength = 57;
            this.txtCommentText.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtCommentText.LabelText = "Memo";
            this.txtCommentText.Location = new System.Drawing.Point(7, 292);
            this.txtCommentText.Name = "txtCommentText";
            this.txtCommentText.Size = new System.Drawing.Size(540, 89);
            this.txtCommentText.TabIndex = 11;
            this.txtCommentText.Text = "Memo";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Appearance.Options.UseTextOptions = true;
            this.btnUpdate.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.None;
            this.btnUpdate.HelpText = "";
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(7, 182);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(7);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(65, 34);
            this.btnUpdate.TabIndex = 25;
            this.btnUpdate.Text = "Close";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // FrmSys_Comments_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 294);
            this.Margin = new System.Windows.Forms.Padding(11, 11, 11, 11);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(569, 332);
            this.MinimumSize = new System.Drawing.Size(569, 332);
            this.Name = "FrmSys_Comments_EditDetail";
            this.Text = "FrmSys_Comments_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
