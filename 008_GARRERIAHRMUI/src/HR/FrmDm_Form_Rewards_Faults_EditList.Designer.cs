using System;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Form_Rewards_Faults_EditList : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;        
        private string ExtCondition = string.Empty;

        public FrmDm_Form_Rewards_Faults_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Form_Rewards_Faults_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Form_Rewards_Faults")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public FrmDm_Form_Rewards_Faults_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Dm_Form_Rewards_Faults", condition, val, allowempty)
        {
            if (condition == "1=1")
                ExtCondition = string.Empty;
            else                 
                ExtCondition = condition;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void LoadData()
        {
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Dm_Form_Rewards_Faults(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Dm_Form_Rewards_Faults(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("code"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("fine_money"), true, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("type"), Hr_Employee_Rewards_Faults_Type.GetEmployeeRewardFaultsList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("note"), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("isactive"));
            grid.BindData();
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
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
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain 
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(387, 395);
            // 
            // split 
            // 
            this.split.Size = new System.Drawing.Size(387, 3);
            // 
            // palRight 
            // 
            this.palRight.Location = new System.Drawing.Point(387, 0);
            this.palRight.Size = new System.Drawing.Size(8, 348);
            // 
            // splitRight 
            // 
            this.splitRight.Location = new System.Drawing.Point(389, 0);
            // 
            // FrmDm_Form_Rewards_Faults_EditList 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 355);
            this.Name = "FrmDm_Form_Rewards_Faults_EditList";
            this.Text = "FrmDm_Form_Rewards_Faults_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
