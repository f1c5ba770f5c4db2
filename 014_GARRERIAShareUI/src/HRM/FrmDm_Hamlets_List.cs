/*
 * Shows rows of the DM_HAMLETS table in a grid, built on FrmDataList. The full constructor binds
 * the grid, configures it and loads the saved layout. The selection constructor also keeps the
 * filter condition and calls ConfigAction. LoadData builds the Dm_Hamlets data object, sharing the
 * caller's DataSet in SELECT mode, and BindGrid reads that object to define the columns. Editing a
 * row opens FrmDm_Hamlets_EditDetail with the list's Condition.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hamlets_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Filter condition from the selection constructor. It stays empty when no condition is
        /// given or when the caller passes the match-all "1=1".
        /// </summary>
        private string mDm_Hamlets = string.Empty;

        public FrmDm_Hamlets_List()
        {
            InitializeComponent();
        }

        public FrmDm_Hamlets_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_HAMLETS")
        {
            InitializeComponent();
            BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }

        public FrmDm_Hamlets_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_HAMLETS", condition, val, allowempty)
        {
            // Treating "1=1" as empty gives a caller who asks for every row the same value that
            // the other constructors leave.
            if (condition == "1=1")
            {
                mDm_Hamlets = string.Empty;
            }
            else
            {
                mDm_Hamlets = condition;
            }
            InitializeComponent();
            BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        public override void LoadData()
        {
            // In SELECT mode the data object uses the caller's DataSet and table name. Otherwise
            // it is built from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Hamlets(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new Dm_Hamlets(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            // DataObject must already be set, as LoadData does. The grid is created first, the
            // columns are added, and BindData runs only after all columns are defined.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("HAMLET_ID"), true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("COMMUNE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("HAMLET_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMUNE_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form receives this list, the id and the list's Condition.
            frmDataEditDetail = new FrmDm_Hamlets_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override System.Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

        #region Component Designer generated code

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Hamlets_List";
            this.Name = "FrmDm_Hamlets_List";
        }

        #endregion
    }
}
