using System;
using System.ComponentModel;
using DevExpress.Utils.Menu;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Group_Uniform_EditList : FrmDataEditList
    {
        private IContainer components;
        public FrmDm_Group_Uniform_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Group_Uniform_EditList(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            LoadData();
            ShowTextFooter = Constant.AccShowFooter != 0 ? true : false;
            ConfigGrid();
            LoadLayout();
        }
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new ShareBusiness.HR.Dm_Group_Uniform(GARRERIAMain, Constant.Demo == 1 ? true : false);
            }
            else
            {
                DataObject.LoadData();
            }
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

        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override void SetTextFooter()
        {
            var columnName = grid.CurrentColumnName.ToUpper();
            var value = (grid.CurrentCellValue).ToString();
            grid.SetTextFooter(string.Empty);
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
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 146);
            this.groupGrid.Size = new System.Drawing.Size(1039, 374);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 30);
            this.groupBox.Size = new System.Drawing.Size(1039, 116);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1039, 5);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1039, 30);
            // 
            // FrmDm_Group_Uniform_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1039, 520);
            this.Name = "FrmDm_Group_Uniform_EditList";
            this.Text = "FrmDm_Group_Uniform_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
}
}
