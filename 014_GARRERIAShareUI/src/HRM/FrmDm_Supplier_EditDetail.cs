/*
 * Edit form for a single supplier record, built on the shared data-edit base form. The detailed
 * constructor records whether the record is new, the parent list form and the record id. It then
 * builds the controls and binds them to the supplier table in DataObject's DataSet. Finally it
 * either starts a new record or loads the existing one by id. The new/existing flag also decides
 * two things: whether the supplier ID field can be edited, and whether the save-and-new toolbar
 * item is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Supplier_EditDetail : Base.Forms.FrmDataEditDetail
    {
        protected GARRERIA.ShareBusiness.HR.Dm_Supplier mDm_Supplier;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel FTSpalMain;
        private GARRERIA.Base.Controls.GARRERIACheckCom FTScheck_Block;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Supplier_Name;
        /// <summary>
        /// Numeric boxes like this one sit nested inside the text controls in InitializeComponent,
        /// and BinControls binds none of them.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericTextBox FTStextAddress;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Address;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox GarreriaNub_Contact_Person;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Contact_Person;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox GarreriaNub_Phone_No;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Phone_No;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox GarreriaNub_Fax;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Supplier_ID;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox GarreriaNub_Supplier_ID;

        public FrmDm_Supplier_EditDetail():base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Khởi tạo form.
        /// </summary>
        public FrmDm_Supplier_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, Boolean isnew, Boolean SaveandClose, object id , string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // BinControls reads this.DataObject, so DataObject must already be assigned when this
            // line is reached.
            LoadLayout();
            this.LayoutItems();
            BinControls();
            SetControls();
            // Bindings are added before the record is created or loaded, so that row is meant to
            // show up in the bound controls.
            if (FlagNew)
                this.NewRecord();
            else
                this.DataObject.LoadDataByID(IdValue);

        }
        /// <summary>
        /// Ràng buộc để update dữ liệu lên form
        /// </summary>
        public override void BinControls()
        {
           
            // Each binding ties the control's EditValue to a column path in the form
            // TableName.Column inside DataObject.DataSet, so TableName must match the table that
            // holds these columns.
            txt_Supplier_ID.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Supplier_ID");
            txt_Supplier_Name.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Supplier_Name");
            txt_Address.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Address");
            txt_Contact_Person.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Contact_Person");
            txt_Phone_No.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Phone_No");
            FTScheck_Block.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Block");
        }
        /// <summary>
        /// Nạp dữ liệu.
        /// </summary>
        public override void LoadData()
        {
            // The business object replaces DataObject, and every binding and load in this form
            // goes through it.
            this.DataObject = new GARRERIA.ShareBusiness.HR.Dm_Supplier(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            txt_Supplier_ID.SetCase(true);
            // The supplier ID control is named as the form's FocusControl.
            FocusControl = txt_Supplier_ID;
        }
        /// <summary>
        /// Load toolbal theo phân quyền.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new toolbar item appears only while adding a record and is hidden when
            // editing an existing one.
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

        }
        /// <summary>
        /// Chỉ cho phép sửa mã khi thêm mới.
        /// </summary>
        public override void UpdateInfo()
        {
            // The enable state is set after the base update runs, so the base call cannot leave
            // the ID field editable for an existing record.
            base.UpdateInfo();
            if (!FlagNew)
                txt_Supplier_ID.Enabled = false;
            else
                txt_Supplier_ID.Enabled = true;
        }
        /// <summary>
        /// Nạp từ điển danh sách.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // The table name is passed straight through to the shared lookup, which picks the list
            // form type.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Nạp từ điển chi tiết.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Same pass-through as GetFrmDicList, but for the detail form type.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The components container is disposed only when it exists.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the text rows step down by 25 pixels (ID at y 35, then name, address,
        /// contact and phone at 135), and the block checkbox sits at 210. Every text row forces
        /// upper-case input.
        /// </summary>
        private void InitializeComponent()
        {
            this.FTSpalMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.FTScheck_Block = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txt_Supplier_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.FTStextAddress = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.txt_Address = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.GarreriaNub_Contact_Person = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.txt_Contact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.GarreriaNub_Phone_No = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.txt_Phone_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.GarreriaNub_Fax = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.txt_Supplier_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.GarreriaNub_Supplier_ID = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FTSpalMain)).BeginInit();
            this.FTSpalMain.SuspendLayout();
            this.txt_Supplier_Name.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FTStextAddress.Properties)).BeginInit();
            this.txt_Address.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GarreriaNub_Contact_Person.Properties)).BeginInit();
            this.txt_Contact_Person.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GarreriaNub_Phone_No.Properties)).BeginInit();
            this.txt_Phone_No.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GarreriaNub_Fax.Properties)).BeginInit();
            this.txt_Supplier_ID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GarreriaNub_Supplier_ID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1049, 39);
            // 
            // palMain
            // 
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.FTSpalMain);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(1049, 620);
            // 
            // FTSpalMain
            // 
            this.FTSpalMain.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.FTSpalMain.Appearance.Options.UseBackColor = true;
            this.FTSpalMain.BorderColor = System.Drawing.Color.Empty;
            this.FTSpalMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.FTSpalMain.Controls.Add(this.FTScheck_Block);
            this.FTSpalMain.Controls.Add(this.txt_Supplier_Name);
            this.FTSpalMain.Controls.Add(this.txt_Address);
            this.FTSpalMain.Controls.Add(this.txt_Contact_Person);
            this.FTSpalMain.Controls.Add(this.txt_Phone_No);
            this.FTSpalMain.Controls.Add(this.txt_Supplier_ID);
            this.FTSpalMain.Location = new System.Drawing.Point(3, 3);
            this.FTSpalMain.Name = "FTSpalMain";
            this.FTSpalMain.NoBorderColor = true;
            this.FTSpalMain.ShowCaption = false;
            this.FTSpalMain.Size = new System.Drawing.Size(1042, 613);
            this.FTSpalMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.FTSpalMain.TabIndex = 0;
            this.FTSpalMain.Text = "FTSpalMain";
            // 
            // FTScheck_Block
            // 
            this.FTScheck_Block.HelpText = "";
            this.FTScheck_Block.LabelLenght = 100;
            this.FTScheck_Block.LabelText = "Ngừng sử dụng";
            this.FTScheck_Block.Location = new System.Drawing.Point(7, 210);
            this.FTScheck_Block.Name = "FTScheck_Block";
            this.FTScheck_Block.Size = new System.Drawing.Size(330, 24);
            this.FTScheck_Block.TabIndex = 20;
            this.FTScheck_Block.Text = "Ngừng sử dụng";
            // 
            // txt_Supplier_Name
            // 
            this.txt_Supplier_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Supplier_Name.Controls.Add(this.FTStextAddress);
            this.txt_Supplier_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Supplier_Name.HelpText = "";
            this.txt_Supplier_Name.LabelLength = 120;
            this.txt_Supplier_Name.LabelText = "Tên nhà cung cấp";
            this.txt_Supplier_Name.Location = new System.Drawing.Point(7, 60);
            this.txt_Supplier_Name.Name = "txt_Supplier_Name";
            this.txt_Supplier_Name.Size = new System.Drawing.Size(717, 24);
            this.txt_Supplier_Name.TabIndex = 19;
            this.txt_Supplier_Name.Text = "Tên nhà cung cấp";
            // 
            // FTStextAddress
            // 
            this.FTStextAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FTStextAddress.ForeColor = System.Drawing.SystemColors.GrayText;
            this.FTStextAddress.Location = new System.Drawing.Point(115, 2);
            this.FTStextAddress.Name = "FTStextAddress";
            this.FTStextAddress.Text = "";
            this.FTStextAddress.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.FTStextAddress.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.FTStextAddress.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.FTStextAddress.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.FTStextAddress.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.FTStextAddress.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.FTStextAddress.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.FTStextAddress.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.FTStextAddress.Properties.Mask.EditMask = "n";
            this.FTStextAddress.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.FTStextAddress.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.FTStextAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FTStextAddress.Size = new System.Drawing.Size(100, 20);
            this.FTStextAddress.TabIndex = 0;
            // 
            // txt_Address
            // 
            this.txt_Address.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Address.Controls.Add(this.GarreriaNub_Contact_Person);
            this.txt_Address.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Address.HelpText = "";
            this.txt_Address.LabelLength = 120;
            this.txt_Address.LabelText = "Địa chỉ";
            this.txt_Address.Location = new System.Drawing.Point(7, 85);
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.Size = new System.Drawing.Size(582, 24);
            this.txt_Address.TabIndex = 18;
            this.txt_Address.Text = "Địa chỉ";
            // 
            // GarreriaNub_Contact_Person
            // 
            this.GarreriaNub_Contact_Person.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.GarreriaNub_Contact_Person.ForeColor = System.Drawing.SystemColors.GrayText;
            this.GarreriaNub_Contact_Person.Location = new System.Drawing.Point(115, 2);
            this.GarreriaNub_Contact_Person.Name = "GarreriaNub_Contact_Person";
            this.GarreriaNub_Contact_Person.Text = "";
            this.GarreriaNub_Contact_Person.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GarreriaNub_Contact_Person.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.GarreriaNub_Contact_Person.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.GarreriaNub_Contact_Person.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.GarreriaNub_Contact_Person.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.GarreriaNub_Contact_Person.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.GarreriaNub_Contact_Person.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.GarreriaNub_Contact_Person.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.GarreriaNub_Contact_Person.Properties.Mask.EditMask = "n";
            this.GarreriaNub_Contact_Person.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.GarreriaNub_Contact_Person.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.GarreriaNub_Contact_Person.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GarreriaNub_Contact_Person.Size = new System.Drawing.Size(100, 20);
            this.GarreriaNub_Contact_Person.TabIndex = 0;
            // 
            // txt_Contact_Person
            // 
            this.txt_Contact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Contact_Person.Controls.Add(this.GarreriaNub_Phone_No);
            this.txt_Contact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Contact_Person.HelpText = "";
            this.txt_Contact_Person.LabelLength = 120;
            this.txt_Contact_Person.LabelText = "Liên hệ";
            this.txt_Contact_Person.Location = new System.Drawing.Point(7, 110);
            this.txt_Contact_Person.Name = "txt_Contact_Person";
            this.txt_Contact_Person.Size = new System.Drawing.Size(582, 24);
            this.txt_Contact_Person.TabIndex = 17;
            this.txt_Contact_Person.Text = "Liên hệ";
            // 
            // GarreriaNub_Phone_No
            // 
            this.GarreriaNub_Phone_No.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.GarreriaNub_Phone_No.ForeColor = System.Drawing.SystemColors.GrayText;
            this.GarreriaNub_Phone_No.Location = new System.Drawing.Point(115, 2);
            this.GarreriaNub_Phone_No.Name = "GarreriaNub_Phone_No";
            this.GarreriaNub_Phone_No.Text = "";
            this.GarreriaNub_Phone_No.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GarreriaNub_Phone_No.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.GarreriaNub_Phone_No.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.GarreriaNub_Phone_No.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.GarreriaNub_Phone_No.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.GarreriaNub_Phone_No.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.GarreriaNub_Phone_No.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.GarreriaNub_Phone_No.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.GarreriaNub_Phone_No.Properties.Mask.EditMask = "n";
            this.GarreriaNub_Phone_No.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.GarreriaNub_Phone_No.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.GarreriaNub_Phone_No.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GarreriaNub_Phone_No.Size = new System.Drawing.Size(100, 20);
            this.GarreriaNub_Phone_No.TabIndex = 0;
            // 
            // txt_Phone_No
            // 
            this.txt_Phone_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Phone_No.Controls.Add(this.GarreriaNub_Fax);
            this.txt_Phone_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Phone_No.HelpText = "";
            this.txt_Phone_No.LabelLength = 120;
            this.txt_Phone_No.LabelText = "Điện thoại";
            this.txt_Phone_No.Location = new System.Drawing.Point(7, 135);
            this.txt_Phone_No.Name = "txt_Phone_No";
            this.txt_Phone_No.Size = new System.Drawing.Size(582, 24);
            this.txt_Phone_No.TabIndex = 16;
            this.txt_Phone_No.Text = "Điện thoại";
            // 
            // GarreriaNub_Fax
            // 
            this.GarreriaNub_Fax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.GarreriaNub_Fax.ForeColor = System.Drawing.SystemColors.GrayText;
            this.GarreriaNub_Fax.Location = new System.Drawing.Point(115, 2);
            this.GarreriaNub_Fax.Name = "GarreriaNub_Fax";
            this.GarreriaNub_Fax.Text = "";
            this.GarreriaNub_Fax.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GarreriaNub_Fax.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.GarreriaNub_Fax.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.GarreriaNub_Fax.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.GarreriaNub_Fax.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.GarreriaNub_Fax.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.GarreriaNub_Fax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.GarreriaNub_Fax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.GarreriaNub_Fax.Properties.Mask.EditMask = "n";
            this.GarreriaNub_Fax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.GarreriaNub_Fax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.GarreriaNub_Fax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GarreriaNub_Fax.Size = new System.Drawing.Size(100, 20);
            this.GarreriaNub_Fax.TabIndex = 0;
            // 
            // txt_Supplier_ID
            // 
            this.txt_Supplier_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Supplier_ID.Controls.Add(this.GarreriaNub_Supplier_ID);
            this.txt_Supplier_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Supplier_ID.HelpText = "";
            this.txt_Supplier_ID.LabelLength = 120;
            this.txt_Supplier_ID.LabelText = "Mã nhà cung cấp";
            this.txt_Supplier_ID.Location = new System.Drawing.Point(7, 35);
            this.txt_Supplier_ID.Name = "txt_Supplier_ID";
            this.txt_Supplier_ID.Size = new System.Drawing.Size(582, 24);
            this.txt_Supplier_ID.TabIndex = 14;
            this.txt_Supplier_ID.Text = "Mã nhà cung cấp";
            // 
            // GarreriaNub_Supplier_ID
            // 
            this.GarreriaNub_Supplier_ID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.GarreriaNub_Supplier_ID.ForeColor = System.Drawing.SystemColors.GrayText;
            this.GarreriaNub_Supplier_ID.Location = new System.Drawing.Point(115, 2);
            this.GarreriaNub_Supplier_ID.Name = "GarreriaNub_Supplier_ID";
            this.GarreriaNub_Supplier_ID.Text = "";
            this.GarreriaNub_Supplier_ID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GarreriaNub_Supplier_ID.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.GarreriaNub_Supplier_ID.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.GarreriaNub_Supplier_ID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.GarreriaNub_Supplier_ID.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.GarreriaNub_Supplier_ID.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.GarreriaNub_Supplier_ID.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.GarreriaNub_Supplier_ID.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.GarreriaNub_Supplier_ID.Properties.Mask.EditMask = "n";
            this.GarreriaNub_Supplier_ID.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.GarreriaNub_Supplier_ID.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.GarreriaNub_Supplier_ID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GarreriaNub_Supplier_ID.Size = new System.Drawing.Size(100, 20);
            this.GarreriaNub_Supplier_ID.TabIndex = 0;
            // 
            // FrmDm_Supplier_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1049, 659);
            this.Name = "FrmDm_Supplier_EditDetail";
            this.Text = "FrmDm_Supplier_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FTSpalMain)).EndInit();
            this.FTSpalMain.ResumeLayout(false);
            this.txt_Supplier_Name.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FTStextAddress.Properties)).EndInit();
            this.txt_Address.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GarreriaNub_Contact_Person.Properties)).EndInit();
            this.txt_Contact_Person.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GarreriaNub_Phone_No.Properties)).EndInit();
            this.txt_Phone_No.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GarreriaNub_Fax.Properties)).EndInit();
            this.txt_Supplier_ID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GarreriaNub_Supplier_ID.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
