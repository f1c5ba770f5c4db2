/*
 * Lists contract implementation rows in a grid and opens an edit-detail form for the chosen row.
 * Both constructors bind the grid, configure it, set up actions and load the layout in that order;
 * the first constructor then sets the contract type on the data object and loads it. LoadData
 * chooses how the data object is built from the list mode and stores a typed reference to it.
 * BindGrid and the first constructor both read that reference, so LoadData must have run before
 * either of them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.AccBusiness.Contracts;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Columns;
using GARRERIA.AccUI.Systems;

namespace GARRERIA.AccUI.Contracts
{
	public class FrmContract_Implementation_List : FrmDataList
	{
		/// <summary>
		/// Designer component container, released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Contract type given to the first constructor. It is put on the data object before
		/// loading and passed to every edit-detail form; the second constructor leaves it null.
		/// </summary>
		string mContractType;
		/// <summary>
		/// Typed view of DataObject, assigned only in LoadData and used without a null check in
		/// BindGrid and the first constructor.
		/// </summary>
		Contract_Implementation mContract_Implementation;

        public FrmContract_Implementation_List(GARRERIAMain ftsmain, string contracttype)
			:base(ftsmain, "Contract_Implementation")
		{
			InitializeComponent();

            mContractType = contracttype;
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();

			// The type is set before LoadData so the load runs for this contract type.
			mContract_Implementation.ContractType = mContractType;
			mContract_Implementation.LoadData();
		}

        /// <summary>
        /// Builds the list over a supplied DataSet, table, condition and value; no contract type is
        /// set and no load is started here.
        /// </summary>
        public FrmContract_Implementation_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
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
			this.Size=new System.Drawing.Size(300,300);
			this.Text="FrmContract_Implementation_List";
			this.Name="FrmContract_Implementation_List";

		}

		public override void LoadData()
		{
			// In LIST mode the object wraps the form's existing DataSet; in any other mode a fresh
			// object is built with the flag true.
			if (Mode==ListMode.LIST)
			{
				DataObject=new Contract_Implementation(GARRERIAMain, DataSet);
			}
			else
			{
                DataObject = new Contract_Implementation(GARRERIAMain, true);
			}

			// Kept so later code can use contract-specific members such as ContractType without
			// casting again.
			mContract_Implementation=(Contract_Implementation)this.DataObject;
		}

		public override void BindGrid()
		{
			// Decimal counts come from system variables and are unboxed straight to int, so each
			// variable must hold an int.
			int DECIMAL_QTY = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
			int DECIMAL_PRICE = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
			int DECIMAL_PRICE_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
			int DECIMAL_AMOUNT = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int DECIMAL_EXCHANGE_RATE = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_NO"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID_CONTRA"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            // ITEM_ID is shown as the ITEM_NAME matched by ITEM_ID in the DM_ITEM table of the
            // same DataSet, so that table must be present before binding.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ITEM_ID"), mContract_Implementation.DataSet.Tables["DM_ITEM"], "ITEM_NAME", "ITEM_ID", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENCY_ID"), false);
            // EXCHANGE_RATE_EXTRA shares the exchange-rate precision, and AMOUNT_EXTRA uses
            // DECIMAL_AMOUNT_ORIG rather than DECIMAL_AMOUNT.
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXCHANGE_RATE"), DECIMAL_EXCHANGE_RATE);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXCHANGE_RATE_EXTRA"), DECIMAL_EXCHANGE_RATE);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), DECIMAL_QTY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_ORIG"), DECIMAL_PRICE_ORIG);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), DECIMAL_PRICE);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), DECIMAL_AMOUNT_ORIG);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), DECIMAL_AMOUNT);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_EXTRA"), DECIMAL_AMOUNT_ORIG);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);

			// Binding comes last, after every column has been defined.
			grid.BindData();
		}

		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The edit form gets this list, the row id, the list's Condition and the stored
			// contract type, which is null when the second constructor was used.
			this.frmDataEditDetail=new FrmContract_Implementation_EditDetail(GARRERIAMain, this, isnew, true, id, Condition, mContractType);
		}

		public override Type GetFrmDicEditList(string tablename)
		{
			return GetTypeDicAcc.GetTypeEditList(tablename);
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Set after the base layout has been applied, so the edit-list toolbar item stays
			// hidden.
			toolbar.EditListVisible=DevExpress.XtraBars.BarItemVisibility.Never;
		}
	}
}
