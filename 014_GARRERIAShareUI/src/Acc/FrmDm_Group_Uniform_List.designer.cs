using System;
using System.ComponentModel;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Group_Uniform_List : FrmDataList
    {
        private IContainer components;
        public FrmDm_Group_Uniform_List()
        {
            InitializeComponent();
        }

        public FrmDm_Group_Uniform_List(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIA.ShareBusiness.HR.constants.T_DM_GROUP_UNIFORM)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public FrmDm_Group_Uniform_List(Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, GARRERIA.ShareBusiness.HR.constants.T_DM_GROUP_UNIFORM, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            if (Mode == Base.Classes.ListMode.SELECT)
                DataObject = new ShareBusiness.HR.Dm_Group_Uniform(GARRERIAMain, DataSet);
            else
                DataObject = new ShareBusiness.HR.Dm_Group_Uniform(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.constants.F_UI_CODE), Constant.ColumnIsEnabled == 1 ? false : true, Constant.ColumnIsVisible == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.constants.F_UI_NAME), Constant.ColumnIsEnabled == 1 ? false : true, Constant.ColumnIsVisible == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.constants.F_DESCRIPTION), Constant.ColumnIsEnabled == 1 ? false : true, Constant.ColumnIsVisible == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.constants.F_SORT_INDEX), Constant.ColumnIsEnabled == 1 ? false : true, Constant.ColumnIsVisible == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.constants.F_REF_CODE), Constant.ColumnIsEnabled == 1 ? false : true, Constant.ColumnIsVisible == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.constants.F_REF_NAME), Constant.ColumnIsEnabled == 1 ? false : true, Constant.ColumnIsVisible == 1 ? false : true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.constants.F_ACTIVE));
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new GARRERIA.ShareUI.HRM.FrmDm_Group_Uniform_EditDetail(GARRERIAMain, this, isnew, Constant.Demo == 1 ? true : false, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(940, 0);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(940, 492);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(940, 0);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 127);
            this.palBottom.Size = new System.Drawing.Size(940, 25);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(11, 139);
            this.palRight.Size = new System.Drawing.Size(306, 400);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(542, 139);
            this.splitRight.Size = new System.Drawing.Size(10, 400);
            // 
            // FrmDm_Group_Uniform_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(940, 550);
            this.Name = "FrmDm_Group_Uniform_List";
            this.Text = "FrmDm_Group_Uniform_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
