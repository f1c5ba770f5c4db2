/*
 * Edit form for one uniform record, whose input controls are bound to columns of the DataObject's
 * DataSet so that editing a control edits the row. The detailed constructor stores the new-record
 * flag, the parent list and the ID, then runs layout, binding and control setup. It then either
 * creates a blank record or loads the existing one by ID. FlagNew decides whether Save-and-new is
 * shown and whether the ID can be edited.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using DevExpress.XtraBars;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Uniform_EditDetail : Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private Base.Controls.GARRERIATextCom txtUniform_Name;
        private Base.Controls.GARRERIATextCom txtUniform_Id;
        /// <summary>
        /// Unbound caption placed at x 178, just right of txtTime_Expired, which starts at x 10 and
        /// is 162 wide, so it reads as that field's unit.
        /// </summary>
        private Base.Controls.GARRERIALabel lbThang;
        private Base.Controls.GARRERIANumericCom txtMoney_Deposit;
        private Base.Controls.GARRERIANumericCom txtCost_Assistance;
        private Base.Controls.GARRERIANumericCom txtUnit_Price;
        private Base.Controls.GARRERIANumericCom txtTime_Expired;
        private Base.Controls.GARRERIATextCom txtComments;
        private Base.Controls.GARRERIACheckCom txtActive;
        private Base.Controls.GARRERIATextCom txtUniform_Name_Short;
      
        public FrmDm_Uniform_EditDetail()
        {
            InitializeComponent();

        }

        public FrmDm_Uniform_EditDetail(Base.Systems.GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are stored before any setup because the LoadLayout
            // and UpdateInfo overrides below read FlagNew, and the load branch reads IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();
            this.BinControls();
            SetControls();
            
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // Editing an existing row: asks DataObject to load the record whose key is IdValue
                // into the already bound controls' source.
                base.DataObject.LoadDataByID(base.IdValue);
            }
            
        }

        #region Databind
        /// <summary>
        /// Binds each control's EditValue to a table.column path in DataObject.DataSet; with a
        /// TableName of DM_UNIFORM the ID box binds to DM_UNIFORM.UNIFORM_ID. WinForms rejects a
        /// second binding to the same property, so this must run only once per form, after
        /// DataObject is assigned.
        /// </summary>
        public override void BinControls()
        {
            this.txtUniform_Id.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".UNIFORM_ID");
            this.txtUniform_Name.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".UNIFORM_NAME");
            this.txtUniform_Name_Short.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".UNIFORM_NAME_SHORT");
            this.txtComments.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".COMMENTS");
            this.txtTime_Expired.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".TIME_EXPIRED");
            this.txtUnit_Price.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".UNIT_PRICE");
            this.txtCost_Assistance.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".COST_ASSISTANCE");
            this.txtMoney_Deposit.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".MONEY_DEPOSIT");
            this.txtActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }
        #endregion

        #region Methods


        /// <summary>
        /// Supplies the business object behind the bindings; BinControls reads its DataSet and
        /// TableName, so it has to be set before binding.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new ShareBusiness.HR.Dm_Uniform(this.GARRERIAMain, true);
        }

        public override void SetControls()
        {
            this.txtUniform_Id.SetCase(true);
            this.FocusControl = this.txtUniform_Id;
        }

        /// <summary>
        /// Applies the base layout first, then shows the Save-and-new toolbar item only when
        /// FlagNew is true and hides it otherwise.
        /// </summary>
        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if (this.FlagNew)
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// After the base refresh, the ID box is enabled only for a new record, so an existing
        /// record's key cannot be changed from this form.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            if (!FlagNew)
            {
                this.txtUniform_Id.Enabled = false;
            }
            else
            {
                this.txtUniform_Id.Enabled = true;
            }
        }

        /// <summary>
        /// Both dictionary lookups hand the table name to Common.GetTypeDic and return the form
        /// Type it maps that name to.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer, before the base releases the rest.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUniform_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUniform_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTime_Expired = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtUnit_Price = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtCost_Assistance = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtMoney_Deposit = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.lbThang = new GARRERIA.Base.Controls.GARRERIALabel();
            this.txtActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtUniform_Name_Short = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(272, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtUniform_Id);
            this.palMain.Controls.Add(this.txtUniform_Name);
            this.palMain.Controls.Add(this.txtUniform_Name_Short);
            this.palMain.Controls.Add(this.txtTime_Expired);
            this.palMain.Controls.Add(this.txtUnit_Price);
            this.palMain.Controls.Add(this.txtCost_Assistance);
            this.palMain.Controls.Add(this.txtMoney_Deposit);
            this.palMain.Controls.Add(this.txtComments);
            this.palMain.Controls.Add(this.txtActive);
            this.palMain.Controls.Add(this.lbThang);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(272, 280);
            // 
            // txtUniform_Name
            // 
            this.txtUniform_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtUniform_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUniform_Name.HelpText = "";
            this.txtUniform_Name.LabelLength = 90;
            this.txtUniform_Name.LabelText = "Tên đồng phục";
            this.txtUniform_Name.Location = new System.Drawing.Point(10, 37);
            this.txtUniform_Name.Name = "txtUniform_Name";
            this.txtUniform_Name.Size = new System.Drawing.Size(251, 20);
            this.txtUniform_Name.TabIndex = 1;
            this.txtUniform_Name.Text = "Tên đồng phục";
            // 
            // txtUniform_Id
            // 
            this.txtUniform_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtUniform_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUniform_Id.HelpText = "";
            this.txtUniform_Id.LabelLength = 90;
            this.txtUniform_Id.LabelText = "Mã đồng phục";
            this.txtUniform_Id.Location = new System.Drawing.Point(10, 9);
            this.txtUniform_Id.Name = "txtUniform_Id";
            this.txtUniform_Id.Size = new System.Drawing.Size(251, 20);
            this.txtUniform_Id.TabIndex = 3;
            this.txtUniform_Id.Text = "Mã đồng phục";
            // 
            // txtTime_Expired
            // 
            this.txtTime_Expired.BackColor = System.Drawing.Color.Transparent;
            this.txtTime_Expired.HelpText = "";
            this.txtTime_Expired.IsChanged = false;
            this.txtTime_Expired.LabelLength = 90;
            this.txtTime_Expired.LabelText = "Thời gian hết hạn";
            this.txtTime_Expired.Location = new System.Drawing.Point(10, 92);
            this.txtTime_Expired.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTime_Expired.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTime_Expired.Name = "txtTime_Expired";
            this.txtTime_Expired.Size = new System.Drawing.Size(162, 20);
            this.txtTime_Expired.TabIndex = 4;
            this.txtTime_Expired.Text = "Thời gian hết hạn";
            // 
            // txtUnit_Price
            // 
            this.txtUnit_Price.BackColor = System.Drawing.Color.Transparent;
            this.txtUnit_Price.HelpText = "";
            this.txtUnit_Price.IsChanged = false;
            this.txtUnit_Price.LabelLength = 90;
            this.txtUnit_Price.LabelText = "Đơn giá";
            this.txtUnit_Price.Location = new System.Drawing.Point(10, 120);
            this.txtUnit_Price.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUnit_Price.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUnit_Price.Name = "txtUnit_Price";
            this.txtUnit_Price.Size = new System.Drawing.Size(251, 20);
            this.txtUnit_Price.TabIndex = 4;
            this.txtUnit_Price.Text = "Đơn giá";
            // 
            // txtCost_Assistance
            // 
            this.txtCost_Assistance.BackColor = System.Drawing.Color.Transparent;
            this.txtCost_Assistance.HelpText = "";
            this.txtCost_Assistance.IsChanged = false;
            this.txtCost_Assistance.LabelLength = 90;
            this.txtCost_Assistance.LabelText = "Chi phí được cấp";
            this.txtCost_Assistance.Location = new System.Drawing.Point(10, 148);
            this.txtCost_Assistance.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCost_Assistance.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCost_Assistance.Name = "txtCost_Assistance";
            this.txtCost_Assistance.Size = new System.Drawing.Size(251, 20);
            this.txtCost_Assistance.TabIndex = 4;
            this.txtCost_Assistance.Text = "Chi phí được cấp";
            // 
            // txtMoney_Deposit
            // 
            this.txtMoney_Deposit.BackColor = System.Drawing.Color.Transparent;
            this.txtMoney_Deposit.HelpText = "";
            this.txtMoney_Deposit.IsChanged = false;
            this.txtMoney_Deposit.LabelLength = 90;
            this.txtMoney_Deposit.LabelText = "Số tiền đặt cọc";
            this.txtMoney_Deposit.Location = new System.Drawing.Point(10, 176);
            this.txtMoney_Deposit.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMoney_Deposit.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMoney_Deposit.Name = "txtMoney_Deposit";
            this.txtMoney_Deposit.Size = new System.Drawing.Size(251, 20);
            this.txtMoney_Deposit.TabIndex = 4;
            this.txtMoney_Deposit.Text = "Số tiền đặt cọc";
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 90;
            this.txtComments.LabelText = "Ghi chú";
            this.txtComments.Location = new System.Drawing.Point(10, 202);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(251, 20);
            this.txtComments.TabIndex = 1;
            this.txtComments.Text = "Ghi chú";
            // 
            // lbThang
            // 
            this.lbThang.AutoSize = true;
            this.lbThang.HelpText = "";
            this.lbThang.Location = new System.Drawing.Point(178, 96);
            this.lbThang.Name = "lbThang";
            this.lbThang.Size = new System.Drawing.Size(37, 13);
            this.lbThang.TabIndex = 1;
            this.lbThang.Text = "Tháng";
            // 
            // txtActive
            // 
            this.txtActive.BackColor = System.Drawing.Color.Transparent;
            this.txtActive.HelpText = "";
            this.txtActive.LabelLenght = 57;
            this.txtActive.LabelText = "Active";
            this.txtActive.Location = new System.Drawing.Point(10, 228);
            this.txtActive.Name = "txtActive";
            this.txtActive.Size = new System.Drawing.Size(77, 20);
            this.txtActive.TabIndex = 5;
            this.txtActive.Text = "Active";
            // 
            // txtUniform_Name_Short
            // 
            this.txtUniform_Name_Short.BackColor = System.Drawing.Color.Transparent;
            this.txtUniform_Name_Short.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUniform_Name_Short.HelpText = "";
            this.txtUniform_Name_Short.LabelLength = 90;
            this.txtUniform_Name_Short.LabelText = "Tên ngắn";
            this.txtUniform_Name_Short.Location = new System.Drawing.Point(10, 63);
            this.txtUniform_Name_Short.Name = "txtUniform_Name_Short";
            this.txtUniform_Name_Short.Size = new System.Drawing.Size(251, 20);
            this.txtUniform_Name_Short.TabIndex = 1;
            this.txtUniform_Name_Short.Text = "Tên ngắn";
            // 
            // FrmDm_Uniform_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 306);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmDm_Uniform_EditDetail";
            this.Text = "Danh mục đồng phục";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.palMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
