/*
 * Shows cost expense results in a grid where copying, adding and deleting are turned off. One
 * constructor loads the rows for a single master key and the other loads the rows for a report
 * period. Both then configure the grid, load its saved layout and clear the toolbar message.
 * BindGrid sets up text, date and number columns, taking decimal places from system variables.
 * LayoutGrid then hides or places ACCOUNT_ID and AMOUNT_EXTRA, depending on whether a master key
 * was given and whether the two currencies differ.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.AccUI.Systems;
using GARRERIA.AccBusiness.Cost;


namespace GARRERIA.AccUI.Cost
{
    public class FrmCA_Expense_Result : FrmDataEditList
    {
        #region Design

        System.ComponentModel.IContainer components = null;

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
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(580, 287);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 313);
            this.groupBox.Size = new System.Drawing.Size(580, 69);
            // 
            // FrmCA_Expense_Result
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 382);
            this.Name = "FrmCA_Expense_Result";
            this.Text = "FrmCA_Expense_Result";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Typed view of DataObject, assigned in LoadData; both constructors read it to load rows,
        /// so it must be set before they reach that step.
        /// </summary>
        CA_Expense_Result mCA_Expense_Result;

        /// <summary>
        /// Stays Guid.Empty when the form is opened by period, and LayoutGrid reads it to decide
        /// whether ACCOUNT_ID is shown.
        /// </summary>
        System.Guid mFr_Key = System.Guid.Empty;// Master key


        public FrmCA_Expense_Result(GARRERIAMain ftsmain, object fr_key)
            : base(ftsmain)
        {
            this.AllowCopy = false;
            this.AllowNew = false;
            this.AllowDelete = false;
            // fr_key must be a boxed Guid or this cast throws; the value is kept only for
            // LayoutGrid, while the untyped fr_key is passed on to LoadDataByFrkey.
            this.mFr_Key = (System.Guid)fr_key;
            InitializeComponent();

            this.ShowTextFooter = true;
            // mCA_Expense_Result is not assigned in this constructor, so LoadData must already
            // have created the data object; rows are loaded before ConfigGrid and LoadLayout build
            // the grid over them.
            this.mCA_Expense_Result.LoadDataByFrkey(fr_key);
            this.ConfigGrid();
            this.LoadLayout();
            this.ShowToolBarMSG(string.Empty);

            this.groupBox.SendToBack();
            this.grid.ShowFilterRow();
            // Clearing MdiParent opens the form as a standalone window rather than as an MDI
            // child.
            this.MdiParent = null;
        }

        public FrmCA_Expense_Result(GARRERIAMain ftsmain, ReportPeriod dataperiod)
            : base(ftsmain)
        {
            this.AllowCopy = false;
            this.AllowNew = false;
            this.AllowDelete = false;
            InitializeComponent();

            this.ShowTextFooter = true;
            // Same sequence as the master-key constructor, but rows are chosen by period and
            // mFr_Key stays Guid.Empty.
            this.mCA_Expense_Result.LoadData(dataperiod);
            this.ConfigGrid();
            this.LoadLayout();
            this.ShowToolBarMSG(string.Empty);

            this.groupBox.SendToBack();
            this.grid.ShowFilterRow();
            this.MdiParent = null;
        }

        public override void LoadData()
        {
            // Creates the business object and keeps a typed reference to it, which the
            // constructors and BindGrid use.
            this.DataObject = new CA_Expense_Result(this.GARRERIAMain);
            this.mCA_Expense_Result = (CA_Expense_Result)this.DataObject;
        }

        public override void BindGrid()
        {
            // Each system variable must be stored as an int or the cast throws; AMOUNT_EXTRA takes
            // its places from DECIMAL_AMOUNT_ORIG rather than DECIMAL_AMOUNT.
            int decimalQty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // Columns are configured between CreateGrid, which builds the grid over the business
            // object's table, and BindData.
            this.grid.CreateGrid(this.mCA_Expense_Result.DataSet, this.mCA_Expense_Result.DataTable, this.mCA_Expense_Result.TableName);

            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("PR_KEY"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("FR_KEY"), false);

            this.grid.SetDateColumn(this.mCA_Expense_Result.GetFieldInfo("DAY_START"));
            this.grid.SetDateColumn(this.mCA_Expense_Result.GetFieldInfo("DAY_END"));

            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("ACCOUNT_ID"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("ACCOUNT_ID_CONTRA"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("PR_DETAIL_ID"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("EXPENSE_ID"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("EXPENSE_CLASS_ID"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("EXPENSE_CLASS_NAME"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("JOB_ID_CONTRA"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("JOB_ID"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("JOB_NAME"), false);
            this.grid.SetTextColumn(this.mCA_Expense_Result.GetFieldInfo("ITEM_ID"), false);

            this.grid.SetNumberColumn(this.mCA_Expense_Result.GetFieldInfo("QUANTITY"), decimalQty);
            this.grid.SetNumberColumn(this.mCA_Expense_Result.GetFieldInfo("AMOUNT"), decimalAmount);
            this.grid.SetNumberColumn(this.mCA_Expense_Result.GetFieldInfo("AMOUNT_EXTRA"), decimalAmountOrig);
            this.grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        public override void SetTextFooter()
        {
            string columnName = this.grid.CurrentColumnName.ToUpper();
            string Value = this.grid.CurrentCellValue.ToString();

            // The footer is always cleared, whatever column or cell is current.
            this.grid.SetTextFooter(string.Empty);
            return;
        }


        protected override void LayoutGrid()
        {
            // The base layout runs first, and the visibility of two columns is then set over it.
            base.LayoutGrid();
            // With a master key, ACCOUNT_ID is taken out of view with VisibleIndex -1; opened by
            // period, it is placed as the first visible column.
            if (this.mFr_Key != Guid.Empty)
            {
                this.grid.ViewGrid.Columns["ACCOUNT_ID"].VisibleIndex = -1;
            }
            else
            {
                this.grid.ViewGrid.Columns["ACCOUNT_ID"].VisibleIndex = 0;
            }
            // AMOUNT_EXTRA is shown only when the main and second currencies differ, and then sits
            // right after AMOUNT: if AMOUNT is at visible index 4, AMOUNT_EXTRA goes to 5.
            if (this.GARRERIAMain.MainCurrency != this.GARRERIAMain.SecondCurrency)
                this.grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = this.grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
            else
                this.grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
        }
    }
}
