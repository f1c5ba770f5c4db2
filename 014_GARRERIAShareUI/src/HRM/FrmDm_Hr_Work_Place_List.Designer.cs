using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using System.Data;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Work_Place_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Hr_Work_Place_List()
        {
            InitializeComponent();
        }

        public FrmDm_Hr_Work_Place_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "DM_HR_WORK_PLACE")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Hr_Work_Place(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new Dm_Hr_Work_Place(GARRERIAMain);
            }            
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("WORK_PLACE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("WORK_PLACE_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();        
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Hr_Work_Place(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override System.Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns["WORK_PLACE_ID"].VisibleIndex = 0;
            grid.ViewGrid.Columns["WORK_PLACE_NAME"].VisibleIndex = 1;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);                 
        }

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
            this.Text = "FrmDm_Hr_Work_Place_List";
            this.Name = "FrmDm_Hr_Work_Place_List";
        }
        #endregion
    }
}
