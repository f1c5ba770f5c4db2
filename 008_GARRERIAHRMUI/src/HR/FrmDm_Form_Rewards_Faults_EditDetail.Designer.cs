using System;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Form_Rewards_Faults_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCode;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFineMoney;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboType;

        public FrmDm_Form_Rewards_Faults_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Form_Rewards_Faults_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        public GARRERIA.HRMBusiness.HR.Dm_Form_Rewards_Faults mDm_Form_Rewards_Faults;

        public override void LoadData()
        {
            DataObject = new GARRERIA.HRMBusiness.HR.Dm_Form_Rewards_Faults(GARRERIAMain, false);
            mDm_Form_Rewards_Faults = (Dm_Form_Rewards_Faults)DataObject;
        }

        public override void BinControls()
        {
            txtCode.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".code");
            txtFineMoney.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".fine_money");
            cboType.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".type");
            txtName.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".name");
        }

        public override void SetControls()
        {
            FocusControl = txtCode;
            cboType.Set(GARRERIA.HRMBusiness.HR.Hr_Employee_Rewards_Faults_Type.GetEmployeeRewardFaultsList(GARRERIAMain));
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {                
                txtCode.Enabled = true;
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {                
                txtCode.Enabled = false;
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        /// <summary>
        /// Get type remlation Dm_form and form detail
        /// </summary>
        /// <param name="tablename">The table that you select in datalist</param>
        /// <returns>return type of form detail</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Get type remlation Dm_form and form list
        /// </summary>
        /// <param name="tablename">The table that you select in datalist</param>
        /// <returns>return type of form list</returns>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void UpdateAndNew()
        {
            base.UpdateAndNew();
            //khi insert xong thi khong cho thay doi
            txtCode.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.txtCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtName = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtFineMoney = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboType = new GARRERIA.Base.Controls.GARRERIAComboCom();

            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar 
            // 
            this.toolbar.Size = new System.Drawing.Size(400, 40);
            // 
            // palMain 
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtCode);
            this.palMain.Controls.Add(this.txtFineMoney);
            this.palMain.Controls.Add(this.cboType);
            this.palMain.Controls.Add(this.txtName);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(400, 296);
            // 
            // txtCode 
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCode.HelpText = "";
            this.txtCode.LabelText = "Mã";
            this.txtCode.Location = new System.Drawing.Point(68, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(201, 20);
            this.txtCode.TabIndex = 0;
            this.txtCode.Text = "Mã";
            // 
            // txtName 
            // 
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtName.HelpText = "";
            this.txtName.LabelText = "Tên";
            this.txtName.Location = new System.Drawing.Point(68, 115);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(201, 92);
            this.txtName.TabIndex = 3;
            this.txtName.Text = "Tên";
            // 
            // txtFineMoney 
            // 
            this.txtFineMoney.BackColor = System.Drawing.Color.Transparent;
            this.txtFineMoney.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFineMoney.HelpText = "";
            this.txtFineMoney.LabelText = "Số tiền phạt";
            this.txtFineMoney.Location = new System.Drawing.Point(68, 66);
            this.txtFineMoney.Name = "txtFineMoney";
            this.txtFineMoney.Size = new System.Drawing.Size(201, 20);
            this.txtFineMoney.TabIndex = 2;
            this.txtFineMoney.Text = "Số tiền phạt";
            // 
            // cboType 
            // 
            this.cboType.BackColor = System.Drawing.Color.Transparent;
            this.cboType.HelpText = "";
            this.cboType.IsChanged = false;
            this.cboType.LabelText = "Phân loại";
            this.cboType.Location = new System.Drawing.Point(68, 39);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(201, 20);
            this.cboType.TabIndex = 1;
            this.cboType.Text = "Phân loại";
            // 
            // FrmDm_Form_Rewards_Faults_EditDetail 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 336);
            this.Name = "FrmDm_Form_Rewards_Faults_EditDetail";
            this.Text = "FrmDm_Form_Rewards_Faults_EditDetail";

            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
