/*
 * A WinForms form for editing one university record, with six text boxes bound to columns of a
 * data object's table. The full constructor stores the new-or-existing flag, parent list form and
 * record id, then builds the controls, binds them, applies length and casing limits, and finally
 * either starts a new record or loads the existing one by id. System parameters decide code casing
 * and whether the code box is editable.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

// FormEditDetail: Frm<NameTable>_EditDetail
namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_University_EditDetail : FrmDataEditDetail
    {
        private IContainer components = null;
        private GARRERIATextCom txtUniversityCode;
        private GARRERIATextCom txtUniversityName;
        private GARRERIATextCom txtTaxCode;
        private GARRERIATextCom txtAddress;
        private GARRERIATextCom txtTel;
        private GARRERIATextCom txtEmail;

        /// <summary>
        /// Builds the controls only; no binding, layout or record loading happens here.
        /// </summary>
        public FrmDm_Hr_University_EditDetail()
        {
            this.InitializeComponent();
        }

        public FrmDm_Hr_University_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
             : base(ftsmain, SaveandClose, condition)
        {
            // These three values are stored before any setup call, because LoadLayout and
            // UpdateInfo branch on FlagNew.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // Runs last, after binding and control setup have used DataObject.
            if (this.FlagNew) this.NewRecord();
            else this.DataObject.LoadDataByID(this.IdValue);
        }

        public override void BinControls()
        {
            // Each binding member is the data object's table name plus "." plus a column name, so
            // every box tracks that column of the table's current row.
            this.txtUniversityCode.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".UniversityCode");
            this.txtUniversityName.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".UniversityName");
            this.txtEmail.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Email");
            this.txtTaxCode.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".TaxCode");
            this.txtAddress.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Address");
            this.txtTel.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Tel");
        }

        public override void LoadData()
        {
            // The system parameter value is prefixed with "" so a null PValue becomes an empty
            // string before conversion.
            this.DataObject = new GARRERIA.ShareBusiness.HR.Dm_Hr_University(this.GARRERIAMain, GARRERIA.Tools.Common.ConvertTextToBool("" + this.GARRERIAMain.GetSysParameters(30).PValue));
        }

        public override void SetControls()
        {
            // Parameter 44 decides casing for the code box; each SetTextLength call uses the field
            // info the data object returns for the matching column.
            this.txtUniversityCode.SetCase(GARRERIA.Tools.Common.ConvertTextToBool("" + this.GARRERIAMain.GetSysParameters(44).PValue));
            this.txtUniversityCode.SetTextLength(this.DataObject.GetFieldInfo("UniversityCode"));
            this.txtUniversityName.SetTextLength(this.DataObject.GetFieldInfo("UniversityName"));
            this.txtAddress.SetTextLength(this.DataObject.GetFieldInfo("Address"));
            this.txtTel.SetTextLength(this.DataObject.GetFieldInfo("Tel"));
            this.txtEmail.SetTextLength(this.DataObject.GetFieldInfo("Email"));
            this.txtTaxCode.SetTextLength(this.DataObject.GetFieldInfo("TaxCode"));
            this.FocusControl = this.txtUniversityCode;
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new toolbar button appears only when the form was opened for a new
            // record.
            if (this.FlagNew) this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // New records use parameter 27 to enable the code box, existing ones parameter 28.
            if (this.FlagNew == false) this.txtUniversityCode.Enabled = GARRERIA.Tools.Common.ConvertTextToBool("" + this.GARRERIAMain.GetSysParameters(28).PValue);
            else this.txtUniversityCode.Enabled = GARRERIA.Tools.Common.ConvertTextToBool("" + this.GARRERIAMain.GetSysParameters(27).PValue); // khi them moi
        }

        /// <summary>
        /// Both overrides look up a form type by table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Auto generate code
        /// <summary>
        /// Places the six boxes on the inherited palMain panel; tab indexes run code, name, tax
        /// code, address, phone, email.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUniversityCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUniversityName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTaxCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTel = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.toolbar.Size = new System.Drawing.Size(561, 40);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtTel);
            this.palMain.Controls.Add(this.txtUniversityCode);
            this.palMain.Controls.Add(this.txtUniversityName);
            this.palMain.Controls.Add(this.txtEmail);
            this.palMain.Controls.Add(this.txtTaxCode);
            this.palMain.Controls.Add(this.txtAddress);
            this.palMain.Location = new System.Drawing.Point(5, 50);
            this.palMain.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palMain.Size = new System.Drawing.Size(1087, 711);
            // 
            // txtUniversityCode
            // 
            this.txtUniversityCode.BackColor = System.Drawing.Color.Transparent;
            this.txtUniversityCode.CharacterCasing = CharacterCasing.Upper;
            this.txtUniversityCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUniversityCode.HelpText = "";
            this.txtUniversityCode.LabelText = "Mã";
            this.txtUniversityCode.Location = new System.Drawing.Point(16, 21);
            this.txtUniversityCode.Name = "txtPointCode";
            this.txtUniversityCode.Size = new System.Drawing.Size(175, 22);
            this.txtUniversityCode.TabIndex = 0;
            this.txtUniversityCode.Text = "Mã";
            // 
            // txtUniversityName
            // 
            this.txtUniversityName.BackColor = System.Drawing.Color.Transparent;
            this.txtUniversityName.CharacterCasing = CharacterCasing.Normal;
            this.txtUniversityName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUniversityName.HelpText = "";
            this.txtUniversityName.LabelText = "Tên";
            this.txtUniversityName.Location = new System.Drawing.Point(16, 51);
            this.txtUniversityName.Name = "txtPointName";
            this.txtUniversityName.Size = new System.Drawing.Size(175, 22);
            this.txtUniversityName.TabIndex = 1;
            this.txtUniversityName.Text = "Tên";
            // 
            // txtTaxCode
            // 
            this.txtTaxCode.BackColor = System.Drawing.Color.Transparent;
            this.txtTaxCode.CharacterCasing = CharacterCasing.Upper;
            this.txtTaxCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTaxCode.HelpText = "";
            this.txtTaxCode.LabelText = "MST";
            this.txtTaxCode.Location = new System.Drawing.Point(16, 111);
            this.txtTaxCode.Name = "txtTaxCode";
            this.txtTaxCode.Size = new System.Drawing.Size(175, 22);
            this.txtTaxCode.TabIndex = 2;
            this.txtTaxCode.Text = "MST";
            // 
            // txtPointAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = CharacterCasing.Upper;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelText = "Địa chỉ";
            this.txtAddress.Location = new System.Drawing.Point(16, 81);
            this.txtAddress.Name = "txtPointAddress";
            this.txtAddress.Size = new System.Drawing.Size(175, 22);
            this.txtAddress.TabIndex = 4;
            this.txtAddress.Text = "Địa chỉ";
            // 
            // txtTel
            // 
            this.txtTel.BackColor = System.Drawing.Color.Transparent;
            this.txtTel.CharacterCasing = CharacterCasing.Normal;
            this.txtTel.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTel.HelpText = "";
            this.txtTel.LabelText = "ĐT";
            this.txtTel.Location = new System.Drawing.Point(16, 141);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(175, 22);
            this.txtTel.TabIndex = 6;
            this.txtTel.Text = "ĐT";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = CharacterCasing.Normal;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelText = "Email";
            this.txtEmail.Location = new System.Drawing.Point(16, 171);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(175, 22);
            this.txtEmail.TabIndex = 7;
            this.txtEmail.Text = "Email";
            // 
            // FrmDm_Hr_University_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1097, 766);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(163)));
            this.Name = "FrmDm_Hr_University_EditDetail";
            this.Text = "Chỉnh sửa";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
