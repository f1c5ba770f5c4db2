using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;


namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Work_Place_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Hr_Work_Place_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Hr_Work_Place_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Dm_Hr_Work_Place(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("WORK_PLACE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("WORK_PLACE_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();            
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Hr_Work_Place_EditList";
            this.Name = "FrmDm_Hr_Work_Place_EditList";
        }
        #endregion
        #endregion
    }
}
