/*
 * Shows contracts in a grid list form and opens the contract edit form for a chosen row. Each
 * constructor builds the grid in a fixed order: bind the columns, configure them, set up actions,
 * then load the saved layout. LoadData picks which Contract object backs the grid, and the typed
 * mContract field gives later steps access to that object. LayoutGrid then shows or hides the
 * organization, currency and extra-amount columns based on the application's settings.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Contracts;
using System.Data;
using GARRERIA.Base.Classes;
using System.ComponentModel;
using GARRERIA.Base.Forms;
using GARRERIA.AccUI.Systems;
using GARRERIA.AccBusiness.Systems;

namespace GARRERIA.AccUI.Contracts
{
    public class FrmContract_List : FrmDataList
    {
        private Container components = null;
        /// <summary>
        /// Contract type given to the first constructor. It filters the loaded rows and is passed
        /// on to the edit form.
        /// </summary>
        private string mContractType;
        /// <summary>
        /// Typed reference to the same object as DataObject. LoadData assigns it, so it is null
        /// until LoadData runs.
        /// </summary>
        private Contract mContract;
        public FrmContract_List(GARRERIAMain ftsmain, string contracttype)
            : base(ftsmain, "Contract")
        {
            InitializeComponent();
            mContractType = contracttype;
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // Relies on LoadData having already assigned mContract. The type must be set before
            // LoadData on the contract, so that only contracts of this type are loaded.
            mContract.ContractType = this.mContractType;
            mContract.LoadData();
        }

        /// <summary>
        /// Opens the list over a DataSet supplied by the caller.
        /// </summary>
        public FrmContract_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // The new, edit and delete actions are turned off, so this list can only be browsed
            // and picked from.
            ToolBar.EditEnable = false;
            ToolBar.NewEnable = false;
            ToolBar.DeleteEnable = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmContract_List";
            this.Name = "FrmContract_List";
        }

        public override void LoadData()
        {
            // In SELECT mode the Contract wraps the caller's DataSet. In any other mode it is
            // built with its own data.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Contract(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Contract(GARRERIAMain, true);
            }
            mContract = (Contract)DataObject;
        }

        public override void BindGrid()
        {
            // Decimal places come from the system variables: AMOUNT uses the main-currency
            // precision, and AMOUNT_ORIG and AMOUNT_EXTRA use the original-currency precision.
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // The grid must be created on the data object's table before any column setters run,
            // and BindData comes last.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_NO"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_NAME"), false);

            grid.SetDateColumn(DataObject.GetFieldInfo("CONTRACT_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("EXPIRE_DATE"));

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CONTRACT_TYPE"), ContractType.GetContractTypeList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("PAYMENT_TERM_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);

            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENCY_ID"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), decimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), decimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_EXTRA"), decimalAmountOrig);
            // The overdue rate always shows two decimal places, whatever the currency settings
            // are.
            grid.SetNumberColumn(DataObject.GetFieldInfo("OVERDUE_RATE"), 2);

            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("STATUS"), ContractStatus.GetContractStatusList(GARRERIAMain));
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes the current Condition and this list's contract type, so the edit form opens
            // in the same context.
            frmDataEditDetail = new FrmContract_EditDetail(GARRERIAMain, this, isnew, true, id, Condition, mContractType);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditList(tablename);
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Each rule only applies when its columns exist in the loaded table. A VisibleIndex of
            // -1 hides the column.
            if (this.DataObject.DataTable.Columns.IndexOf("ORGANIZATION_ID") >= 0)
            {
                if (this.GARRERIAMain.IsMultiOrganization)
                {
                    this.grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = 0;
                }
                else
                {
                    this.grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = -1;
                }
            }

            if (this.DataObject.DataTable.Columns.IndexOf("AMOUNT_ORIG") >= 0 && this.DataObject.DataTable.Columns.IndexOf("AMOUNT") >= 0)
            {
                if (this.GARRERIAMain.UseForeignCurrency)
                {
                    // A hidden CURRENCY_ID or AMOUNT_ORIG column is placed at AMOUNT's position.
                    // For example, if AMOUNT is at 5, CURRENCY_ID goes to 5 and AMOUNT moves to 6.
                    // AMOUNT_ORIG then takes 6 and AMOUNT moves to 7, giving the order
                    // CURRENCY_ID, AMOUNT_ORIG, AMOUNT.
                    if (this.grid.ViewGrid.Columns["CURRENCY_ID"] != null && this.grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex < 0)
                        this.grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex = this.grid.ViewGrid.Columns["AMOUNT"].VisibleIndex;
                    if (this.grid.ViewGrid.Columns["AMOUNT_ORIG"] != null && this.grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex < 0)
                        this.grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = this.grid.ViewGrid.Columns["AMOUNT"].VisibleIndex;
                }
                else
                {
                    if (this.grid.ViewGrid.Columns["CURRENCY_ID"] != null)
                        this.grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex = -1;
                    if (this.grid.ViewGrid.Columns["AMOUNT_ORIG"] != null)
                        this.grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = -1;
                }
            }
            if (this.DataObject.DataTable.Columns.IndexOf("AMOUNT_EXTRA") >= 0 && this.DataObject.DataTable.Columns.IndexOf("AMOUNT") >= 0)
            {
                // AMOUNT_EXTRA only shows when the second currency differs from the main currency.
                // If hidden, it is placed straight after AMOUNT, at AMOUNT's index plus 1.
                if (this.GARRERIAMain.MainCurrency != this.GARRERIAMain.SecondCurrency)
                {
                    if (this.grid.ViewGrid.Columns["AMOUNT_EXTRA"] != null && this.grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex < 0)
                        this.grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = this.grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
                }
                else if (this.grid.ViewGrid.Columns["AMOUNT_EXTRA"] != null)
                {
                    this.grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
                }
            }
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The base layout is loaded first, then the edit-list toolbar item is always hidden on
            // this form.
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
    }
}
