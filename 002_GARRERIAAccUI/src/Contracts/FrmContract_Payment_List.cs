/*
 * A list window for contract payment records. It shows them in a read-only grid and opens
 * FrmContract_Payment_EditDetail to edit a single record. The first constructor builds a
 * Contract_Payment object for a given contract type, binds and configures the grid, then applies
 * the type to the object and loads its data. The second constructor is used for selection. It
 * wraps a DataSet supplied by the caller and never sets a contract type. LoadData creates the
 * business object, and the other methods rely on it through DataObject and the cached
 * mContract_Payment.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness.Contracts;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using GARRERIA.AccUI.Systems;

namespace GARRERIA.AccUI.Contracts
{
	/// <summary>
	/// Summary description for FrmContract_Payment_List.
	/// </summary>
	public class FrmContract_Payment_List : FrmDataList
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Contract type from the first constructor, passed on to every edit-detail form. It stays
        /// null when the form is built through the second constructor.
        /// </summary>
        private string mContractType;
        /// <summary>
        /// Typed copy of DataObject, assigned only in LoadData. It lets the constructor set
        /// ContractType without a cast.
        /// </summary>
        private GARRERIA.AccBusiness.Contracts.Contract_Payment mContract_Payment;
        public FrmContract_Payment_List(GARRERIAMain ftsmain, string contracttype)
            : base(ftsmain, "Contract_Payment")
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mContractType = contracttype;
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // mContract_Payment is assigned only by LoadData, so the object must already exist by
            // here. The type is applied after the grid is bound, and then the object is asked to
            // load its data for that type.
            this.mContract_Payment.ContractType = mContractType;
            this.mContract_Payment.LoadData();
        }

        public FrmContract_Payment_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition,
            string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // In the selection path no contract type is set and the object is not reloaded, so the
            // grid shows the caller's DataSet as given.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(284, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(284, 136);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 136);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 162);
            this.palBottom.Size = new System.Drawing.Size(284, 100);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(117, 0);
            this.palRight.Size = new System.Drawing.Size(167, 136);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(112, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 136);
            // 
            // FrmContract_Payment_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "FrmContract_Payment_List";
            this.Text = "FrmContract_Payment_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        public override void LoadData()
        {
            // In SELECT mode the object wraps the DataSet passed to the second constructor. In
            // every other mode it is a new Contract_Payment built with the flag set to true.
            if (Mode == ListMode.SELECT)
            {
                this.DataObject = new GARRERIA.AccBusiness.Contracts.Contract_Payment(GARRERIAMain, DataSet);
            }
            else
            {
                this.DataObject = new GARRERIA.AccBusiness.Contracts.Contract_Payment(GARRERIAMain, true);
            }
            // Every later use of mContract_Payment depends on this cast, so DataObject must always
            // be a Contract_Payment.
            this.mContract_Payment = (GARRERIA.AccBusiness.Contracts.Contract_Payment)DataObject;
        }
        public override void BindGrid()
		{
            // BindGrid reads DataObject, so LoadData must have run before it. Each system variable
            // is unboxed straight to int, which throws InvalidCastException if a stored value is
            // not a boxed int.
            int decimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decimalExchangeRate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTRACT_NO"), true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TRAN_ID"), false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TRAN_NO"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID"),false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID_CONTRA"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CURRENCY_ID"), false);
            // Each number column takes its decimal count from one of the system variables read
            // above.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("EXCHANGE_RATE"), decimalExchangeRate);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("EXCHANGE_RATE_EXTRA"), decimalExchangeRate);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_ORIG"), decimalAmountOrig);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT"), decimalAmount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_EXTRA"), decimalAmountOrig);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("COMMENTS"), false);
            // BindData comes last, after every column has been configured.
            grid.BindData();

        }
		#region Overrides
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
            // A new edit-detail form is created on each call. It receives the list's current
            // Condition and contract type, and isnew chooses between adding a record and opening
            // record id.
            frmDataEditDetail = new FrmContract_Payment_EditDetail(GARRERIAMain, this, isnew, true, id, Condition, mContractType);
		}

    

        public override Type GetFrmDicEditList(string tablename)
		{
			// The form type is resolved by table name through GetTypeDicAcc.
			return GetTypeDicAcc.GetTypeEditList(tablename);
		}
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, so hiding the edit-list toolbar item is the last
            // setting made and cannot be reset by it.
            base.LoadLayout(ftsmain);
            this.toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion
    }
}
