/*
 * List form for vehicle-type-of records over the DM_VEHICLE_TYPE_OF table, with id and name
 * columns in a grid. The second constructor passes a data set, condition, value and allow-empty
 * flag to the base. When Mode is SELECT, LoadData then wraps that data set instead of creating its
 * own. Editing a row creates a vehicle-type-of edit form that receives this list as its parent.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.TP.Vehicle
{
    public class FrmDm_Vehicle_Type_Of_List : FrmDataList
    {
        private System.ComponentModel.IContainer components;

        public FrmDm_Vehicle_Type_Of_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each full constructor binds the grid before configuring the grid, the actions and the
        /// layout.
        /// </summary>
        public FrmDm_Vehicle_Type_Of_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_VEHICLE_TYPE_OF")
        {
            InitializeComponent();
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public FrmDm_Vehicle_Type_Of_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_VEHICLE_TYPE_OF", condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        #region Overide methods
        public override void LoadData()
        {
            // SELECT mode reuses the DataSet held by the base, so the grid shows the caller's
            // rows. Any other mode creates an independent data object.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Vehicle_Type_Of(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Vehicle_Type_Of(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);
            // Only the id column receives the true flag.
            grid.SetTextColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_OF_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_OF_NAME"), false);

            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // SaveandClose is always true here, and Condition is the list's own. The isnew and id
            // values come through unchanged.
            frmDataEditDetail = new FrmDm_Vehicle_Type_Of_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Vehicle_Type_Of_List";
            this.Name = "FrmDm_Vehicle_Type_Of_List";
        }
    }
}
