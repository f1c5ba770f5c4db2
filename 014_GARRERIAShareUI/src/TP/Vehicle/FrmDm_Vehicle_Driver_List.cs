/*
 * Shows vehicle–driver assignment records from the DM_VEHICLE_DRIVER table in a grid built on the
 * FrmDataList framework. Each data constructor hands the table name to the base, then builds the
 * grid with InitializeComponent, BindGrid, ConfigGrid, ConfigAction and LoadLayout in that order.
 * BindGrid reads DataObject, so DataObject must exist before it runs. A checkbox under the grid
 * sets a filter flag on the business object and reloads it.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareUI.TP.Vehicle
{
    public partial class FrmDm_Vehicle_Driver_List : FrmDataList
    {
        private string mDm_Vehicle_DriverType = string.Empty;

        #region Functions & Procedures
        public FrmDm_Vehicle_Driver_List()
        {
            InitializeComponent();
        }
        public FrmDm_Vehicle_Driver_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_VEHICLE_DRIVER")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        public FrmDm_Vehicle_Driver_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_VEHICLE_DRIVER", condition, val, allowempty)
        {
            // A condition of "1=1" means no filter, so the field stays empty; any other condition
            // string is stored exactly as given.
            if (condition == "1=1")
            {
                this.mDm_Vehicle_DriverType = string.Empty;
            }
            else
            {
                this.mDm_Vehicle_DriverType = condition;
            }

            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion

        #region Overide Functions & Procedures
        public override void LoadData()
        {
            // In SELECT mode the business object is built on the DataSet the caller passed in; in
            // other modes it gets its own.
            if (Mode == ListMode.SELECT)
                DataObject = new ShareBusiness.TP.Vehicle.Dm_Vehicle_Driver(GARRERIAMain, DataSet);
            else
                DataObject = new ShareBusiness.TP.Vehicle.Dm_Vehicle_Driver(GARRERIAMain);
        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"),false);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("VEHICLE_ID"),false);
            // Both driver columns look up the HR_EMPLOYEE_INFO table, so that table must be in the
            // same DataSet. They show EMPLOYEE_NAME and store EMPLOYEE_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DRIVER_ID"), DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"], "EMPLOYEE_NAME", "EMPLOYEE_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SECOND_DRIVER_ID"), DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"], "EMPLOYEE_NAME", "EMPLOYEE_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form receives this list and the current Condition.
            frmDataEditDetail = new FrmDm_Vehicle_Driver_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

        #region Events
        private void chkValidate_CheckedChanged(object sender, EventArgs e)
        {
            ((GARRERIA.ShareBusiness.TP.Vehicle.Dm_Vehicle_Driver)DataObject).xCondition = this.chkValidate.CheckBox.Checked;
            DataObject.LoadData();
        }
        #endregion


    }
}
