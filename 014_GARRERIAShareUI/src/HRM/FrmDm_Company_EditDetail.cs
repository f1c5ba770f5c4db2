/*
 * A Windows Forms edit form for one company record, built on the base data-edit form. The
 * constructor stores the new/existing flag, the parent list and the record id, then builds the
 * controls, binds five of them to columns of the data object's table, and either starts a new
 * record or loads the record by id. The tax code box and the save-and-new toolbar item are
 * available only for new records. The email button opens a configuration list dialog and copies
 * the chosen value into the record and the email box.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Company_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private IContainer components = null;
        GARRERIATextCom txtNganhnghe;
        GARRERIATextCom txtMaSothue;
        GARRERIATextCom txtCoquan_tt;
        GARRERIACheckCom chapnhan;
        GARRERIAButton btnGetEmail;
        GARRERIATextCom txtEmail;

        public FrmDm_Company_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Company_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, Boolean isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These are set before anything else because the steps below read FlagNew and IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            this.LayoutItems();
            // Binding happens before the record is created or loaded, so the controls show
            // whatever row NewRecord or LoadDataByID puts in the table.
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
        public override void BinControls()
        {
            // Each binding ties a control's EditValue to a column of DataObject.TableName in the
            // shared DataSet; txtNganhnghe is bound to Address.
            var binding41 = txtMaSothue.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Mst");
            var binding6 = txtNganhnghe.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Address");
            var binding48 = txtCoquan_tt.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Cqtt");
            var binding42 = chapnhan.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Chapnhan");
            var binding26 = txtEmail.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Email");
        }

        public override void LoadData()
        {
            // BinControls and the email handler rely on this object's DataSet, TableName and
            // DataTable.
            DataObject = new Dm_Company(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            txtMaSothue.SetCase(false);
            FocusControl = txtMaSothue;
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                // Save-and-new is offered only while creating a record.
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (FlagNew == false)
            {
                // The tax code is locked on existing records, so it can only be entered for a new
                // one.
                txtMaSothue.Enabled = false;

            }
            else
            {
                txtMaSothue.Enabled = true;
            }
        }
        public override Type GetFrmDicList(string tablename)
        {
            // Both type lookups by table name go to GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        private void btnGetEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives this form's DataSet, the key Emlthcfg.EMLTHSETCTY, "_18", an
                // empty string and true, all passed as given.
                FrmHr_Calculate_Config_Email_List frm = new FrmHr_Calculate_Config_Email_List(this.GARRERIAMain, this.DataObject.DataSet, Emlthcfg.EMLTHSETCTY, "_18", string.Empty, true);
                DialogResult dr = frm.ShowDialog(this);
                // On OK, the EMLTHSMTP value of the returned row is written to row 0 of the table,
                // which throws if the table has no rows. txtEmail is disabled in the designer, so
                // this dialog is the form's way to fill it.
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.DataObject.DataTable.Rows[0][Emlthcfg.EMLTHSMTP] = frm.RetRow[Emlthcfg.EMLTHSMTP].ToString();
                    this.txtEmail.Textbox.EditValue = frm.RetRow[Emlthcfg.EMLTHSMTP].ToString();
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, with its stack intact.
                throw;
            }
        }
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
        /// <summary>
        /// Designer layout for the six controls placed on palMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCoquan_tt = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMaSothue = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNganhnghe = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chapnhan = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnGetEmail = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.Size = new System.Drawing.Size(1172, 32);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.btnGetEmail);
            this.palMain.Controls.Add(this.txtEmail);
            this.palMain.Controls.Add(this.chapnhan);
            this.palMain.Controls.Add(this.txtNganhnghe);
            this.palMain.Controls.Add(this.txtCoquan_tt);
            this.palMain.Controls.Add(this.txtMaSothue);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1172, 136);
            // 
            // txtNganhnghe
            // 
            this.txtNganhnghe.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNganhnghe.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNganhnghe.HelpText = "";
            this.txtNganhnghe.LabelText = "Địa chỉ cơ quan";
            this.txtNganhnghe.Location = new System.Drawing.Point(12, 42);
            this.txtNganhnghe.Name = "txtNganhnghe";
            this.txtNganhnghe.Size = new System.Drawing.Size(418, 21);
            this.txtNganhnghe.TabIndex = 5;
            this.txtNganhnghe.Text = "Địa chỉ cơ quan";
            // 
            // txtCoquan_tt
            // 
            this.txtCoquan_tt.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCoquan_tt.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCoquan_tt.HelpText = "";
            this.txtCoquan_tt.LabelText = "Cơ quan thuế";
            this.txtCoquan_tt.Location = new System.Drawing.Point(12, 68);
            this.txtCoquan_tt.Name = "txtCoquan_tt";
            this.txtCoquan_tt.Size = new System.Drawing.Size(418, 21);
            this.txtCoquan_tt.TabIndex = 7;
            this.txtCoquan_tt.Text = "Cơ quan thuế";
            // 
            // txtMaSothue
            // 
            this.txtMaSothue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaSothue.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMaSothue.HelpText = "";
            this.txtMaSothue.LabelText = "Mã số thuế";
            this.txtMaSothue.Location = new System.Drawing.Point(12, 12);
            this.txtMaSothue.Name = "txtMaSothue";
            this.txtMaSothue.Size = new System.Drawing.Size(418, 21);
            this.txtMaSothue.TabIndex = 3;
            this.txtMaSothue.Text = "Mã số thuế";
            // 
            // chapnhan
            // 
            this.chapnhan.HelpText = "";
            this.chapnhan.LabelLenght = 160;
            this.chapnhan.LabelText = "Nội dung xac nhan";
            this.chapnhan.Location = new System.Drawing.Point(12, 94);
            this.chapnhan.Name = "chapnhan";
            this.chapnhan.Size = new System.Drawing.Size(417, 21);
            this.chapnhan.TabIndex = 8;
            this.chapnhan.Text = "Nội dung xac nhan";
            // 
            // txtEmail
            // 
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.Enabled = false;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelText = "Email";
            this.txtEmail.Location = new System.Drawing.Point(10, 120);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(346, 21);
            this.txtEmail.TabIndex = 13;
            this.txtEmail.Text = "Email";
            // 
            // btnGetEmail
            // 
            this.btnGetEmail.Appearance.Options.UseTextOptions = true;
            this.btnGetEmail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGetEmail.HelpText = "";
            this.btnGetEmail.Location = new System.Drawing.Point(362, 119);
            this.btnGetEmail.Name = "btnGetEmail";
            this.btnGetEmail.Size = new System.Drawing.Size(68, 23);
            this.btnGetEmail.TabIndex = 14;
            this.btnGetEmail.Text = "Chọn ...";
            this.btnGetEmail.Click += new System.EventHandler(this.btnGetEmail_Click);
            // 
            // FrmDm_Company_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1172, 168);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmDm_Company_EditDetail";
            this.Text = "FrmDm_Company_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
