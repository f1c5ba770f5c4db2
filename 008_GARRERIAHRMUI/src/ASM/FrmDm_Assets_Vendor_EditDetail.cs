/*
 * Edit form for a single asset vendor record, built on a shared detail-form base. The constructor
 * records whether the record is new, the parent list form and the record id. It then builds the
 * controls, lays them out, binds them to the business object's table and sets the initial focus.
 * Last, it either starts a new record or loads the existing one by id. FlagNew controls whether
 * the save-and-new toolbar button shows and whether the code field can be edited.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;

using System.Data;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using GARRERIA.Tools;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// Chi tiết nhà cung cấp tài sản
    /// </summary>
    public class FrmDm_Assets_Vendor_EditDetail : Base.Forms.FrmDataEditDetail
    {
        #region khai báo

        private GARRERIATextCom sVendor_Code;
        private GARRERIACheckCom bIspOwner;
        private GARRERIACheckCom bIsActive;

        private GARRERIAMemoCom sDescription;
        private GARRERIATextCom sEmployeeName;
        private GARRERIATextCom sContact;
        private GARRERIATextCom sEmail;
        private GARRERIATextCom sUserName;

        private System.ComponentModel.IContainer components;
        #endregion

        #region Form
        public FrmDm_Assets_Vendor_EditDetail(GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These three values are set before any setup call so that later steps which branch on
            // FlagNew see the correct mode.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();

            // Binding has already happened by this point, so a loaded row or a new row shows up in
            // the controls at once.
            if (this.FlagNew)
            {
                NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
        }

        /// <summary>
        /// Each control is bound to the column path "TableName.column" in DataObject.DataSet, so
        /// DataObject must already exist when this runs. Text and memo controls bind Text, and
        /// check boxes bind Checked.
        /// </summary>
        public override void BinControls()
        {

            Binding bs19 = this.sVendor_Code.Textbox.DataBindings.Add("Text", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "sVendor_Code");

            Binding bs20 = this.sEmployeeName.Textbox.DataBindings.Add("Text", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "sEmployeeName");

            Binding bs221 = this.sUserName.Textbox.DataBindings.Add("Text", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "sUserName");

            Binding bs21 = this.sContact.Textbox.DataBindings.Add("Text", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "sContact");

            Binding bs22 = this.sEmail.Textbox.DataBindings.Add("Text", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "sEmail");

            Binding bs23 = this.sDescription.Memo.DataBindings.Add("Text", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "sDescription");

            Binding bs24 = this.bIspOwner.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "bIspOwner");

            Binding bs25 = this.bIsActive.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "bIsActive");
        }

        public override void LoadData()
        {
            // Creates the vendor business object whose DataSet and TableName the bindings and the
            // load-by-id call use.
            this.DataObject = new GARRERIA.HRMBusiness.ASM.Dm_Assets_Vendor(this.GARRERIAMain, true);
        }

        public override void SetControls()
        {
            // Sets the vendor code field as the control that receives focus first.
            this.FocusControl = this.sVendor_Code;
        }

        /// <summary>
        /// The save-and-new button is shown only when creating a record and hidden when editing
        /// one.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// After the base refresh, the vendor code is locked on existing records and editable only
        /// on new ones.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!this.FlagNew)
            {
                this.sVendor_Code.Enabled = false;
            }
            else
            {
                this.sVendor_Code.Enabled = true;
            }
        }

        /// <summary>
        /// Looks up the list form type for a lookup table through the shared helper.
        /// </summary>
        public override Type GetFrmDicList(String tablename)
        {

            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);


        }

        /// <summary>
        /// Looks up the edit-detail form type through the HRM-specific helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(String tablename)
        {


            return GetTypeHRMDic.GetTypeEditDetail(tablename);




        }

        #endregion

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Disposes the designer component container, if one exists, before base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// palMain and the form suspend layout while the controls are added and configured, then
        /// resume it once at the end.
        /// </summary>
        private void InitializeComponent()
        {

            this.sVendor_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.sUserName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.sEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.sContact = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.sEmployeeName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.sDescription = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.bIspOwner = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.bIsActive = new GARRERIA.Base.Controls.GARRERIACheckCom();

            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();

            this.toolbar.Size = new System.Drawing.Size(1211, 37);
            this.palMain.Controls.Add(this.sVendor_Code);
            this.palMain.Controls.Add(this.sUserName);
            this.palMain.Controls.Add(this.sEmail);
            this.palMain.Controls.Add(this.sContact);
            this.palMain.Controls.Add(this.sEmployeeName);
            this.palMain.Controls.Add(this.sDescription);
            this.palMain.Controls.Add(this.bIspOwner);
            this.palMain.Controls.Add(this.bIsActive);
            this.palMain.Size = new System.Drawing.Size(1211, 176);

            // 
            // sVendor_Code
            // 
            this.sVendor_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.sVendor_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.sVendor_Code.HelpText = "";
            this.sVendor_Code.LabelLength = 90;
            this.sVendor_Code.LabelText = "Tên sản phẩm";
            this.sVendor_Code.Location = new System.Drawing.Point(18, 10);
            this.sVendor_Code.Name = "sVendor_Code";
            this.sVendor_Code.Size = new System.Drawing.Size(198, 20);
            this.sVendor_Code.TabIndex = 0;
            this.sVendor_Code.Text = "Tên sản phẩm";

            // 
            // sEmployeeName
            // 
            this.sEmployeeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.sEmployeeName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.sEmployeeName.HelpText = "";
            this.sEmployeeName.LabelLength = 130;
            this.sEmployeeName.LabelText = "Tên hãng SX-Tên NCC";
            this.sEmployeeName.Location = new System.Drawing.Point(18, 37);
            this.sEmployeeName.Name = "sEmployeeName";
            this.sEmployeeName.Size = new System.Drawing.Size(238, 20);
            this.sEmployeeName.TabIndex = 1;
            this.sEmployeeName.Text = "Tên hãng SX-Tên NCC";
            // 
            // sUserName
            // 
            this.sUserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.sUserName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.sUserName.HelpText = "";
            this.sUserName.LabelLength = 90;
            this.sUserName.LabelText = "Mã khách hàng";
            this.sUserName.Location = new System.Drawing.Point(18, 90);
            this.sUserName.Name = "sUserName";
            this.sUserName.Size = new System.Drawing.Size(198, 20);
            this.sUserName.TabIndex = 3;
            this.sUserName.Text = "Mã khách hàng";
            // 
            // sContact
            // 
            this.sContact.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.sContact.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.sContact.HelpText = "";
            this.sContact.LabelLength = 90;
            this.sContact.LabelText = "Điện thoại";
            this.sContact.Location = new System.Drawing.Point(18, 116);
            this.sContact.Name = "sPhone";
            this.sContact.Size = new System.Drawing.Size(198, 20);
            this.sContact.TabIndex = 4;
            this.sContact.Text = "Điện thoại";
            // 
            // sEmail
            // 
            this.sEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.sEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.sEmail.HelpText = "";
            this.sEmail.LabelLength = 90;
            this.sEmail.LabelText = "Email";
            this.sEmail.Location = new System.Drawing.Point(18, 142);
            this.sEmail.Name = "sEmail";
            this.sEmail.Size = new System.Drawing.Size(238, 20);
            this.sEmail.TabIndex = 5;
            this.sEmail.Text = "Email";
            // 
            // sDescription
            // 
            this.sDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.sDescription.HelpText = "";
            this.sDescription.LabelLength = 77;
            this.sDescription.LabelText = "Ghi chú";
            this.sDescription.Location = new System.Drawing.Point(18, 168);
            this.sDescription.Name = "sDescription";
            this.sDescription.Size = new System.Drawing.Size(300, 50);
            this.sDescription.TabIndex = 6;
            this.sDescription.Text = "Ghi chú";
            // 
            // bIspOwner
            // 
            this.bIspOwner.HelpText = "";
            this.bIspOwner.LabelLenght = 90;
            this.bIspOwner.LabelText = "Nhà nước";
            this.bIspOwner.Location = new System.Drawing.Point(263, 168);
            this.bIspOwner.Name = "chkChuathanhtoan";
            this.bIspOwner.Size = new System.Drawing.Size(63, 20);
            this.bIspOwner.TabIndex = 7;
            this.bIspOwner.Text = "Nhà nước";

            // 
            // bIsActive
            // 
            this.bIsActive.HelpText = "";
            this.bIsActive.LabelLenght = 90;
            this.bIsActive.LabelText = "Dừng hoạt động";
            this.bIsActive.Location = new System.Drawing.Point(263, 194);
            this.bIsActive.Name = "chkDuyet";
            this.bIsActive.Size = new System.Drawing.Size(107, 20);
            this.bIsActive.TabIndex = 8;
            this.bIsActive.Text = "Dừng hoạt động";
            // 
            // FrmDm_Assets_Vendor_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1211, 408);
            this.Name = "FrmLnk_Company_EditDetail";
            this.Text = "FrmLnk_Company_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
