/*
 * Edits one membership record by binding each input control to a column of the data object's
 * table, so loading a row fills the controls and typing writes back into the DataSet row. The full
 * constructor records the new/edit flag, parent list and record id, builds, binds and configures
 * the controls, then starts a new record or loads the one matching the id. The password box is
 * masked and read-only, and the Reset button changes it through the business object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;

using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.POS {
    public partial class FrmDm_Membership_EditDetail : FrmDataEditDetail {
        #region:Init

        /// <summary>
        /// Builds the controls only; binds no data and loads no record.
        /// </summary>
        public FrmDm_Membership_EditDetail() {
            InitializeComponent();
        }

        /// <summary>
        /// Binding and control setup run before NewRecord or LoadDataByID, so the new or loaded row
        /// goes into a DataSet the controls already display.
        /// </summary>
        public FrmDm_Membership_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool saveAndclose, Object id, string condition)
            : base(ftsmain, saveAndclose, condition) {

            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();

            LoadLayout();
            LayoutItems();

            this.BinControls();
            this.SetControls();
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            if (this.FlagNew == true)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);

            // Applied after the record is loaded; the box still shows MEMBERSHIP_PASSWORD through
            // its binding but can't be typed into.
            txtMembership_Password.Textbox.Properties.PasswordChar = '*';
            txtMembership_Password.Textbox.Properties.ReadOnly = true;
        }

        #endregion

        #region:Method
        /// <summary>
        /// Each binding maps a control's EditValue to TableName.COLUMN in the data object's
        /// DataSet, so DataObject must exist before this runs. It is meant to run once, because
        /// WinForms rejects a second binding to the same EditValue property.
        /// </summary>
        public override void BinControls() {
            txtMembership_Id.Textbox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MEMBERSHIP_ID");

            txtMembership_Name.Textbox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MEMBERSHIP_NAME");

            cboMembership_Type_Id.ComboBox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MEMBERSHIP_CLASS_ID");

            dateBoD.DateTime.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DOB");
                        
            txtPhone.Textbox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PHONE");

            txtAddress.Textbox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ADDRESS");

            txtEmail.Textbox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EMAIL");

            txtNote.Textbox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NOTE");

            dateShelf.DateTime.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SHELF");

            chkActive.CheckBox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");

            txtMembership_Code.Textbox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MEMBERSHIP_CODE");

            txtMembership_Password.Textbox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MEMBERSHIP_PASSWORD");

            chkSend_Sms_Dob.CheckBox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SEND_SMS_DOB");

            chkSend_Sms_Log.CheckBox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SEND_SMS_LOG");

            chkSend_Email_Dob.CheckBox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SEND_EMAIL_DOB");

            chkSend_Email_Log.CheckBox.DataBindings
                .Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SEND_EMAIL_LOG");
            
        }

        public override void LoadData() {
            // Built from the Condition the list form passes on; the extra true selects a
            // Dm_Membership constructor the list form does not use.
            DataObject = new Dm_Membership(GARRERIAMain, Condition, true);
        }

        public override void SetControls() {
            // Only the id box gets SetCase(true); maximum lengths come from each column's field
            // info, and code and password get none here.
            txtMembership_Id.SetCase(true);
            txtMembership_Id.SetTextLength(DataObject.GetFieldInfo("MEMBERSHIP_ID"));
            txtMembership_Name.SetTextLength(DataObject.GetFieldInfo("MEMBERSHIP_NAME"));
            txtAddress.SetTextLength(DataObject.GetFieldInfo("ADDRESS"));
            txtPhone.SetTextLength(DataObject.GetFieldInfo("PHONE"));
            txtEmail.SetTextLength(DataObject.GetFieldInfo("EMAIL"));
            txtNote.SetTextLength(DataObject.GetFieldInfo("NOTE"));

            FocusControl = txtMembership_Id;

            // Choices come from DM_MEMBERSHIP_CLASS in the same DataSet, keyed by
            // MEMBERSHIP_CLASS_ID and showing MEMBERSHIP_CLASS_NAME; the row with id '00000' is
            // filtered out and can't be picked.
            this.cboMembership_Type_Id.Set(this.GARRERIAMain
                , "DM_MEMBERSHIP_CLASS"
                , "MEMBERSHIP_CLASS_ID <> '00000'"
                , this.DataObject.DataSet
                , "MEMBERSHIP_CLASS_ID"
                , "MEMBERSHIP_CLASS_NAME"
                , Base.Controls.ComboComType.NameOnly, true);
        }

        /// <summary>
        /// Both lookups delegate to GetTypeDic, which maps a table name to the list or detail form
        /// type to open for it.
        /// </summary>
        public override Type GetFrmDicList(string tablename) {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename) {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary>
        /// The cast relies on DataObject being the Dm_Membership created in LoadData; a bad cast or
        /// a failing reset is passed to the exception manager instead of escaping the click
        /// handler.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e) {
            try {
                ((Dm_Membership)DataObject).ResetPassword();
            } catch (Exception ex) {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

    }
}
