/*
 * Lists industrial zone records in a grid, built on the shared FrmDataList base. The constructors
 * pass GARRERIAMain and the zone table name to the base, then bind the grid columns to the
 * business object, configure the grid and restore its saved layout. LoadData supplies the
 * Dm_Industrial_Zone object that BindGrid reads, and GetfrmDataEditDetail opens the matching edit
 * form for a row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using System.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Industrial_Zone_List : FrmDataList
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the filter condition given to the second constructor, or empty when that condition
        /// is "1=1".
        /// </summary>
        String mDm_Industrial_Zone = String.Empty;

        public FrmDm_Industrial_Zone_List()
        {
            InitializeComponent();
        }
        public FrmDm_Industrial_Zone_List(GARRERIAMain ftsmain)
            : base(ftsmain, TableNameList.DM_INDUSTRIAL_ZONE)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// Unlike the other constructor, this one also calls ConfigAction before the saved layout
        /// is loaded.
        /// </summary>
        public FrmDm_Industrial_Zone_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, TableNameList.DM_INDUSTRIAL_ZONE, condition, val, allowempty)
        {
            // "1=1" matches every row, so it is stored as no filter; any other condition, such as
            // "ACTIVE=1", is kept as given.
            if (condition == "1=1")
            {
                mDm_Industrial_Zone = String.Empty;
            }
            else
            {
                mDm_Industrial_Zone = condition;
            }
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            // In select mode the business object is built on the DataSet and table handed in by
            // the calling form; otherwise it is built from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new GARRERIA.ShareBusiness.HR.Dm_Industrial_Zone(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new GARRERIA.ShareBusiness.HR.Dm_Industrial_Zone(GARRERIAMain);
            }
        }
        public override void BindGrid()
        {
            // DataObject must already be set when this runs, because the grid takes its DataSet,
            // table and name from it; BindData comes last, after every column is defined.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("INDUSTRIAL_ZONE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("INDUSTRIAL_ZONE_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("INDUSTRIAL_ZONE_NAME_EN"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PROVINCE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PROVINCE_NAME"), false);
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form gets this list form, the new-or-existing flag, the row id and the
            // list's current Condition.
            frmDataEditDetail = new FrmDm_Industrial_Zone_EditDetail(GARRERIAMain, this, isnew, true, id, this.Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // The edit-list form type for a table name comes from the shared GetTypeDic helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal; base disposal always
            // follows.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Industrial_Zone_List";
            this.Name = "FrmDm_Industrial_Zone_List";
        }
    }
}
