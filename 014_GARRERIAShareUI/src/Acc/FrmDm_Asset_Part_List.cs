/*
 * Shows asset part records in a grid, backed by a Dm_Asset_Part business object. Both constructors
 * run the same steps in the same order: InitializeComponent, BindGrid, then ConfigGrid,
 * ConfigAction and LoadLayout, so the columns exist before they are configured and laid out.
 * LoadData decides how the business object is built. In SELECT mode it is created over the form's
 * DataSet, and otherwise it gets its own data. BindGrid reads DataObject, which this class assigns
 * only in LoadData, so the object must already exist when the constructor body runs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Asset_Part_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        #region Constructor
        public FrmDm_Asset_Part_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Asset_Part")
        {
            InitializeComponent();

            BindGrid();

            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Passes the caller's DataSet, table name, condition, value and empty-allowed flag to the
        /// base form, then repeats the setup sequence of the single-argument constructor.
        /// </summary>
        public FrmDm_Asset_Part_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, Boolean allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();

            BindGrid();

            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion

        /// <summary>
        /// Releases the components container only on an explicit dispose (disposing true), then
        /// always passes the call on so the base form can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Control Contructor
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmDm_Asset_Part_List";
            this.Name = "FrmDm_Asset_Part_List";


        }
        #endregion
        #region Loaddata , BindGrid
        public override void LoadData()
        {
            // In SELECT mode the business object shares the form's existing DataSet instead of
            // creating a separate one.
            if (Mode == ListMode.SELECT)
                DataObject = new Dm_Asset_Part(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_Asset_Part(GARRERIAMain);
        }
        public override void BindGrid()
        {
            int decimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decimalExchanRate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");


            // The grid is created first, every column is declared after that, and BindData comes
            // last. Each column is looked up by field name, so these names must match fields that
            // the business object defines. Only the key column is passed true.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_PART_KEY"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_NO_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_NO"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_PART_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_PART_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_STATUS_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_STATUS_ASSET_ID"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("USE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("LIQUID_DATE"));
            grid.BindData();

        }


        #endregion

    }
}
