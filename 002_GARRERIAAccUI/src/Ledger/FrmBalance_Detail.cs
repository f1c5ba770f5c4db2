/*
 * Shows and edits the detail rows of one balance entry in a grid. The entry is picked by a parent
 * key, an account, a currency and a debit/credit side. The constructor puts these values on a
 * Balance_Detail data object, loads its rows by parent key, then calls ConfigGrid and LoadLayout.
 * BindGrid builds the typed columns. LayoutGrid shows or hides columns from the data object's Show
 * checks and the currency settings. SaveGridLayout first restores the positions that LayoutGrid
 * stored in each column's Tag. Cell validation and textbox lookup fill name columns from catalog
 * tables and send amount edits to the data object, while F4 can open a sale payment dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccUI.Sale;
using GARRERIA.ShareBusiness.Acc;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.AccUI.Ledger 
{
    public class FrmBalance_Detail : FrmDataEditList
	{	
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Points to the same object as DataObject, so Balance_Detail members can be used without
        /// casting each time.
        /// </summary>
        private Balance_Detail mBalance_Detail;
        /// <summary>
        /// Backs the Fr_key property only; the constructor stores the parent key on
        /// mBalance_Detail, not here.
        /// </summary>
        private Guid mFr_key = Guid.Empty;
        /// <summary>
        /// Backs the Account_id property; ProcessF4Key reads the account from mBalance_Detail
        /// instead, so setting this property does not change F4 behavior.
        /// </summary>
        private string mAccount_id = string.Empty;
        public FrmBalance_Detail(GARRERIAMain ftsmain, object fr_key, string account_id, string currency_id, string debitcredit) : base(ftsmain)
		{
            InitializeComponent();
            mBalance_Detail = (Balance_Detail)DataObject;
            mBalance_Detail.Fr_key = (Guid)fr_key;
            mBalance_Detail.Account_id = account_id;
            mBalance_Detail.Currency_Id = currency_id;
            mBalance_Detail.DebitCredit = debitcredit;
            // Loads the rows here, so ConfigGrid and LoadLayout below run against a filled data
            // object.
            mBalance_Detail.LoadDataByFrkey(fr_key);
            // With no MDI parent the form opens as its own window and not inside the main MDI
            // frame.
            MdiParent = null;
			ConfigGrid();
			LoadLayout() ;
		}

        public Guid Fr_key
        {
            get { return mFr_key; }
            set { mFr_key = value; }
        }

        public string Account_id
        {
            get { return mAccount_id; }
            set { mAccount_id = value; }
        }
        #region " Windows Form Designer generated code "

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true, that is from Dispose() and not
			// from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.groupGrid.DockPadding.Bottom = 8;
            this.groupGrid.DockPadding.Left = 5;
            this.groupGrid.DockPadding.Right = 8;
            this.groupGrid.DockPadding.Top = 5;
            this.groupGrid.Name = "groupGrid";
            this.groupGrid.Size = new System.Drawing.Size(456, 250);
            this.grid.EmbeddedNavigator.Name = "";
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(443, 237);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(456, 350);
            this.Name = "FrmBalance_Detail";
            this.Text = "FrmBalance_Detail";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		
        }
		#endregion
        /// <summary>
        /// The four decimal counts come from system variables and are unboxed as int, so a variable
        /// stored as another type throws here.
        /// </summary>
        public override void BindGrid()
		{
            int mAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int mAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int mQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int mPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            // The grid is created from the data object's dataset and table before any column is
            // set up, because each Set call below works on that grid.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FR_KEY"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            // Combo columns take their choices from catalog tables in the same DataSet, showing
            // the name field and storing the id field.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EXPENSE_ID"), DataObject.DataSet.Tables["DM_EXPENSE"], "EXPENSE_NAME", "EXPENSE_ID",ComboComType.NameOnly,true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("BANK_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_NAME"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("JOB_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_NAME"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("WAREHOUSE_ID"), DataObject.DataSet.Tables["DM_WAREHOUSE"], "WAREHOUSE_NAME", "WAREHOUSE_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ITEM_ID"), DataObject.DataSet.Tables["DM_ITEM"], "ITEM_NAME", "ITEM_ID", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("LOT_NO"),true);
            grid.SetDateColumn(DataObject.GetFieldInfo("RECEIVE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("MANU_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("EXPIRE_DATE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), mQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_EXTRA"), mQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), mPrice);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), mAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), mAmountOrig);
            // AMOUNT_EXTRA uses GARRERIAMain.TPSTEXTRA for its decimals rather than one of the
            // system variables read above.
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_EXTRA"), GARRERIAMain.TPSTEXTRA);

            // Binds the data only after every column has been defined.
            grid.BindData();
            
		}
        #region " Method "
        /// <summary>
        /// Creates an empty Balance_Detail; rows are loaded later by LoadDataByFrkey in the
        /// constructor.
        /// </summary>
        public override void LoadData()
		{
            DataObject = new Balance_Detail(GARRERIAMain);
		}
        /// <summary>
        /// The list form type for a catalog table is resolved by table name through GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
		{
            return Systems.GetTypeDicAcc.GetTypeList(tablename);
		}
        public override Type GetFrmDicEditDetail(string tablename)
		{
            return Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
		}

        /// <summary>
        /// The user's visible index for each switchable column is stored in its Tag before any rule
        /// below hides or moves it. Example: BANK_ID at index 3 gets Tag 3 and BANK_NAME moves to
        /// 4. If ShowBank is false both are hidden, but Tag still holds 3 for SaveGridLayout to
        /// restore.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Each name column is moved to sit right after its id column, but only when the id
            // column is visible (index 0 or more).
            grid.ViewGrid.Columns["PR_DETAIL_ID"].Tag = grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex;
            if (grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex >= 0)
                grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex + 1;
            grid.ViewGrid.Columns["EXPENSE_ID"].Tag = grid.ViewGrid.Columns["EXPENSE_ID"].VisibleIndex;
            grid.ViewGrid.Columns["BANK_ID"].Tag = grid.ViewGrid.Columns["BANK_ID"].VisibleIndex;
            if (grid.ViewGrid.Columns["BANK_ID"].VisibleIndex >= 0)
                grid.ViewGrid.Columns["BANK_NAME"].VisibleIndex = grid.ViewGrid.Columns["BANK_ID"].VisibleIndex + 1;
            grid.ViewGrid.Columns["ITEM_ID"].Tag = grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex;
            grid.ViewGrid.Columns["JOB_ID"].Tag = grid.ViewGrid.Columns["JOB_ID"].VisibleIndex;
            if (grid.ViewGrid.Columns["JOB_ID"].VisibleIndex >= 0)
                grid.ViewGrid.Columns["JOB_NAME"].VisibleIndex = grid.ViewGrid.Columns["JOB_ID"].VisibleIndex + 1;
            grid.ViewGrid.Columns["AMOUNT"].Tag = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex;
            grid.ViewGrid.Columns["AMOUNT_ORIG"].Tag = grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex;
            grid.ViewGrid.Columns["AMOUNT_EXTRA"].Tag = grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex;

            if (!mBalance_Detail.ShowPrDetail())
            {
                grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = -1;
                grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = -1;
            }
            if (!mBalance_Detail.ShowItem())
            {
                grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = -1;
            }
            else
            {
                // A hidden ITEM_ID is brought back as the first column when items must be shown.
                if (grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex == -1) grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = 0;
            }
            if (!mBalance_Detail.ShowExpense())
            {
                grid.ViewGrid.Columns["EXPENSE_ID"].VisibleIndex = -1;
            }
            if (!mBalance_Detail.ShowBank())
            {
                grid.ViewGrid.Columns["BANK_ID"].VisibleIndex = -1;
                grid.ViewGrid.Columns["BANK_NAME"].VisibleIndex = -1;
            }
            else
            {
                // A hidden bank pair is placed at the front as id then name.
                if (grid.ViewGrid.Columns["BANK_ID"].VisibleIndex == -1)
                {
                    grid.ViewGrid.Columns["BANK_ID"].VisibleIndex = 0;
                    grid.ViewGrid.Columns["BANK_NAME"].VisibleIndex = 1;
                }
            }
            if (!mBalance_Detail.ShowJob())
            {
                grid.ViewGrid.Columns["JOB_ID"].VisibleIndex = -1;
                grid.ViewGrid.Columns["JOB_NAME"].VisibleIndex = -1;
            }
            // These six columns are always hidden and get no Tag, so SaveGridLayout saves them
            // hidden.
            grid.ViewGrid.Columns["WAREHOUSE_ID"].VisibleIndex = -1;
            grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = -1;
            grid.ViewGrid.Columns["LOT_NO"].VisibleIndex = -1;
            grid.ViewGrid.Columns["MANU_DATE"].VisibleIndex = -1;
            grid.ViewGrid.Columns["RECEIVE_DATE"].VisibleIndex = -1;
            grid.ViewGrid.Columns["EXPIRE_DATE"].VisibleIndex = -1;
            // With foreign currency on, a hidden AMOUNT_ORIG is placed at AMOUNT's current index.
            // With it off, AMOUNT_ORIG is hidden.
            if (GARRERIAMain.UseForeignCurrency)
            {
                if ((grid.ViewGrid.Columns["AMOUNT_ORIG"] != null) && (grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex < 0))
                    grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex;
            }
            else
            {
                if (grid.ViewGrid.Columns["AMOUNT_ORIG"] != null)
                    grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = -1;
            }
            // AMOUNT_EXTRA is shown right after AMOUNT only when the main and second currencies
            // differ.
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency && grid.ViewGrid.Columns["AMOUNT_EXTRA"] != null)
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
            }
            else
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
        }

        /// <summary>
        /// Puts back the indexes stored in Tag before the base saves, so columns hidden only by the
        /// Show checks are not saved as hidden. LayoutGrid must have run first, since unboxing a
        /// null Tag throws.
        /// </summary>
        protected override void SaveGridLayout()
        {
            grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = (int)grid.ViewGrid.Columns["PR_DETAIL_ID"].Tag;
            grid.ViewGrid.Columns["EXPENSE_ID"].VisibleIndex = (int)grid.ViewGrid.Columns["EXPENSE_ID"].Tag;
            grid.ViewGrid.Columns["BANK_ID"].VisibleIndex = (int)grid.ViewGrid.Columns["BANK_ID"].Tag;
            grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = (int)grid.ViewGrid.Columns["ITEM_ID"].Tag;
            grid.ViewGrid.Columns["JOB_ID"].VisibleIndex = (int)grid.ViewGrid.Columns["JOB_ID"].Tag;
            grid.ViewGrid.Columns["AMOUNT"].VisibleIndex = (int)grid.ViewGrid.Columns["AMOUNT"].Tag;
            grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = (int)grid.ViewGrid.Columns["AMOUNT_ORIG"].Tag;
            grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = (int)grid.ViewGrid.Columns["AMOUNT_EXTRA"].Tag;
            base.SaveGridLayout();
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // The active editor's Tag marks whether the form should process it. A missing or
                // non-bool Tag leaves mProcessForm false through the empty catch.
                BaseEdit mActiveControl = null;
                mActiveControl = gridview.ActiveEditor;
                bool mProcessForm = false;
                try
                {
                    mProcessForm = (bool)mActiveControl.Tag;
                }
                catch (Exception) { }
                // Only plain text editors qualify, not lookups or dates. The editor must be marked
                // for processing, and there must be a focused column and a real row; negative
                // handles such as group rows are skipped.
                if (!(gridview.ActiveEditor is LookUpEdit) &&
                    !(gridview.ActiveEditor is DateEdit) &&
                    gridview.ActiveEditor is TextEdit && mActiveControl != null && mActiveControl.Tag != null && mProcessForm &&
                    gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn mColumn = gridview.FocusedColumn;
                    int mRow = gridview.FocusedRowHandle;
                    // The typed value is written to the grid and EndEdit is called before the
                    // switch, so the lookups and ValueChanged see the new value in the data row.
                    grid.SetValue(mRow, mColumn.FieldName, e.Value);
                    Balance_Detail t = (Balance_Detail)DataObject;
                    t.EndEdit();

                    switch (mColumn.FieldName.ToUpper())
                    {
                        case "PR_DETAIL_ID":
                            // PR_DETAIL_ID passes an explicit field list, while JOB_ID and BANK_ID
                            // use the overload without one. In each case e.Value then takes the
                            // editor's value as set by the lookup.
                            ProcessGridColumn(Grid, mActiveControl, "dm_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", mRow, mColumn,
                                new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });
                            e.Value = mActiveControl.EditValue;
                            break;
                        case "JOB_ID":
                            ProcessGridColumn(Grid, mActiveControl, "DM_JOB", "1=1", mRow, mColumn,
                                new string[] { "JOB_NAME" }, new string[] { "JOB_NAME" });
                            e.Value = mActiveControl.EditValue;
                            break;
                        case "BANK_ID":
                            ProcessGridColumn(Grid, mActiveControl, "DM_BANK", "1=1", mRow, mColumn,
                                new string[] { "BANK_NAME" }, new string[] { "BANK_NAME" });
                            e.Value = mActiveControl.EditValue;
                            break;
                        case "QUANTITY":
                        case "UNIT_PRICE":
                        case "AMOUNT":
                        case "AMOUNT_ORIG":
                        case "AMOUNT_EXTRA":
                            // Any amount, quantity or price edit sends the focused data row and
                            // the upper-case field name to the data object's ValueChanged.
                            t.ValueChanged(grid.ViewGrid.GetDataRow(mRow), mColumn.FieldName.ToUpper());
                            break;
                    }
                }
            }
            catch (GARRERIAException FTSexcep)
            {
                // Errors are passed to the exception manager and not rethrown, so a failed lookup
                // does not end the validation event with an exception.
                GARRERIAMain.ExceptionManager.ProcessException(FTSexcep); ;
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        /// <summary>
        /// F4 acts only when a row is focused, the side is credit, and DM_ACCOUNT marks the entry's
        /// account as a sale payment. It then opens a modal payment form for that row's pr_key.
        /// </summary>
        protected override void ProcessF4Key()
        {
            try
            {
                DataRow mRow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (mRow != null)
                {
                    // This local hides the field of the same name and takes the account from the
                    // data object.
                    string mAccount_id = mBalance_Detail.Account_id;
                    if (mBalance_Detail.DebitCredit == DebitCredit.CRD && Dm_Account.IsSalePayment(DataObject.DataSet.Tables["DM_ACCOUNT"], mAccount_id))
                    {
                        FrmSale_Payment f = new FrmSale_Payment(GARRERIAMain, BalanceObject.GetBalanceObject(GARRERIAMain, "BALANCE", mRow["pr_key"], DebitCredit.CRD));
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        /// <summary>
        /// The footer shows the catalog row for the current expense or item id, and it is cleared
        /// for every other column.
        /// </summary>
        public override void SetTextFooter()
        {
            string mColumnName = grid.CurrentColumnName.ToUpper();
            string mValue = grid.CurrentCellValue.ToString();
            switch (mColumnName)
            {
                case "EXPENSE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataObject.DataSet.Tables["DM_EXPENSE"], "DM_EXPENSE", mValue));
                    break;
                case "ITEM_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataObject.DataSet.Tables["DM_ITEM"], "DM_ITEM", mValue));
                    break;
                default: grid.SetTextFooter(string.Empty); break;
            }
        }
        /// <summary>
        /// Handles the same three lookup columns as GridValidatingCell, going through
        /// ProcessLookupColumn; other columns do nothing.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    // PR_DETAIL_ID again passes the two-field list, matching its case in
                    // GridValidatingCell.
                    case "PR_DETAIL_ID":
                        ProcessLookupColumn(Grid, textbox, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", nrow, ncol,
                            new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });
                        break;
                    case "JOB_ID":
                        ProcessLookupColumn(Grid, textbox, "DM_JOB", "1=1", nrow, ncol,
                            new string[] { "JOB_NAME" }, new string[] { "JOB_NAME" });
                        break;
                    case "BANK_ID":
                        ProcessLookupColumn(Grid, textbox, "DM_BANK", "1=1", nrow, ncol,
                            new string[] { "BANK_NAME" }, new string[] { "BANK_NAME" });
                        break;

                }
            }
            catch (GARRERIAException FTSexcep)
            {
                GARRERIAMain.ExceptionManager.ProcessException(FTSexcep); ;
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        #endregion
    }
}
