/*
 * Edits the check rows (number, date, bank, amounts) attached to one voucher, identified by its
 * Guid fr_key. The first constructor opens them for entry: it passes exchange rates to
 * Voucher_Check, loads by fr_key and allows new, copy and delete. The second opens them for
 * clearing: it passes a detail id, loads with LoadData, sets Is_Clear true, blocks new, copy and
 * delete, and LayoutGrid then shows the IS_CLEAR check column first. The base edit-list form calls
 * LoadData to create the data object, BindGrid to build the columns and GridValidatingCell on each
 * cell edit. AMOUNT_ORIG edits are passed to Voucher_Check.DataChanged with their row.
 */
namespace GARRERIA.AccUI.Voucher
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.AccBusiness.Voucher;
    using GARRERIA.AccUI.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmVoucher_Check : FrmDataEditList
    {
        private Container components;
        private Voucher_Check mVoucher_Check;
        /// <summary>
        /// Backing field for the Fr_key property. The constructors store the key on the data object
        /// instead, so this stays Guid.Empty until the property is set.
        /// </summary>
        private Guid mFr_key = Guid.Empty;

        public FrmVoucher_Check(GARRERIAMain ftsmain, object fr_key, decimal exchangerate, decimal exchangerateextra, string debitcredit, string accountid)
            : base(ftsmain)
        {
            this.InitializeComponent();
            // The cast relies on DataObject being the Voucher_Check created by this form's
            // LoadData override.
            this.mVoucher_Check = (Voucher_Check)base.DataObject;
            // Unboxing throws unless fr_key is a boxed Guid; a null or string key fails here.
            this.mVoucher_Check.Fr_key = (Guid)fr_key;
            this.mVoucher_Check.ExchangeRate = exchangerate;
            this.mVoucher_Check.ExchangeRateExtra = exchangerateextra;
            this.mVoucher_Check.Debit_Credit = debitcredit;
            this.mVoucher_Check.AccountID = accountid;
            this.mVoucher_Check.LoadDataByFrkey(fr_key);
            // Is_Clear must be set before ConfigGrid, because LayoutGrid reads it to decide
            // whether the IS_CLEAR column is shown.
            this.mVoucher_Check.Is_Clear = false;
            // Clearing MdiParent makes the form a standalone window rather than a child of the
            // main MDI window.
            this.MdiParent = null;
            base.ConfigGrid();
            base.LoadLayout();
            base.AllowDelete = true;
            base.AllowCopy = true;
            base.AllowNew = true;
        }

        public FrmVoucher_Check(GARRERIAMain ftsmain, object fr_key, string prdetailid, string debitcredit, string accountid)
            : base(ftsmain)
        {
            this.InitializeComponent();
            this.mVoucher_Check = (Voucher_Check)base.DataObject;
            this.mVoucher_Check.Fr_key = (Guid)fr_key;
            this.mVoucher_Check.PrDetailId = prdetailid;
            this.mVoucher_Check.Is_Clear = true;
            this.mVoucher_Check.Debit_Credit = debitcredit;
            this.mVoucher_Check.AccountID = accountid;
            this.mVoucher_Check.LoadData();
            this.MdiParent = null;
            base.ConfigGrid();
            base.LoadLayout();
            base.AllowDelete = false;
            base.AllowCopy = false;
            base.AllowNew = false;
        }

        public override void BindGrid()
        {
            // Decimal places come from system variables and are unboxed to int, so these entries
            // must hold ints. AMOUNT, AMOUNT_ORIG and AMOUNT_EXTRA each use their own precision.
            int sTPSTDEC = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int sTPSVDEC = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decimalQty = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPrice = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            // IS_CLEAR is created as a check column here in both modes; LayoutGrid later hides or
            // shows it.
            this.grid.SetCheckColumn(base.DataObject.GetFieldInfo("IS_CLEAR"));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("PR_KEY"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("FR_KEY"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("FR_KEY_CLEARING"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("CHECK_NO"), false);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("CHECK_DATE"));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("BANK_NAME"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("BANK_BRANCH"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("COMMENTS"), false);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("AMOUNT"), sTPSTDEC);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("AMOUNT_ORIG"), sTPSVDEC);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("AMOUNT_EXTRA"), base.GARRERIAMain.TPSTEXTRA);
            this.grid.BindData();
        }

        /// <summary>
        /// Looks up the edit-detail and list form types by table name through GetTypeDicAcc, for
        /// lookups opened from this grid.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        private void InitializeComponent()
        {
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            base.SuspendLayout();
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new Point(0, 0x60);
            this.groupGrid.Padding = new Padding(5, 5, 8, 8);
            this.groupGrid.Size = new Size(600, 0xda);
            this.groupBox.Location = new Point(0, 0x13a);
            this.groupBox.Size = new Size(600, 70);
            this.split.Location = new Point(0xd1, 5);
            this.split.Size = new Size(5, 0xcd);
            this.groupTop.Size = new Size(600, 70);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(600, 0x180);
            base.Name = "FrmVoucher_Check";
            this.Text = "FrmVoucher_Check";
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupTop.EndInit();
            base.ResumeLayout(false);
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // VisibleIndex 0 puts the column first; -1 hides it without removing it from the view.
            if (this.mVoucher_Check.Is_Clear)
            {
                this.grid.ViewGrid.Columns["IS_CLEAR"].VisibleIndex = 0;
            }
            else
            {
                this.grid.ViewGrid.Columns["IS_CLEAR"].VisibleIndex = -1;
            }
        }

        public override void LoadData()
        {
            // Only creates an empty Voucher_Check; the constructors fill it afterwards through
            // LoadDataByFrkey or LoadData.
            base.DataObject = new Voucher_Check(base.GARRERIAMain);
        }

        /// <summary>
        /// Writes a typed value through to the data row during validation, only for a text cell
        /// whose editor Tag is true, in a focused column, on a data row. Any exception goes to the
        /// ExceptionManager instead of escaping the grid event.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            BaseEdit objValueControl = null;
            int focusedRowHandle = 0;
            try
            {
                objValueControl = gridview.ActiveEditor;
                bool isWriteThrough = false;
                // A missing or non-Boolean Tag makes the cast throw. The catch leaves isWriteThrough false,
                // so the cell is skipped.
                try
                {
                    isWriteThrough = (bool)objValueControl.Tag;
                }
                catch (Exception exception)
                {
                    // The exception is discarded on purpose.
                    exception.ToString();
                }
                // LookUpEdit and DateEdit derive from TextEdit, so they are excluded explicitly. A
                // negative FocusedRowHandle is not a data row and is skipped.
                if ((!(gridview.ActiveEditor is LookUpEdit) && !(gridview.ActiveEditor is DateEdit)) && (gridview.ActiveEditor is TextEdit) && (((objValueControl != null) && (objValueControl.Tag != null)) && (isWriteThrough && (gridview.FocusedColumn != null))) && (gridview.FocusedRowHandle >= 0))
                {
                    GridColumn focusedColumn = gridview.FocusedColumn;
                    focusedRowHandle = gridview.FocusedRowHandle;
                    // The row is updated before DataChanged, so DataChanged reads the new amount.
                    // For example, typing 100 in AMOUNT_ORIG stores 100 in the row first, and
                    // DataChanged then receives that row.
                    this.grid.SetValue(focusedRowHandle, focusedColumn.FieldName, e.Value);
                    // ToUpper makes the field-name match case-insensitive.
                    if (focusedColumn.FieldName.ToUpper() == "AMOUNT_ORIG")
                    {
                        this.mVoucher_Check.DataChanged(this.grid.ViewGrid.GetDataRow(focusedRowHandle));
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception generalException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(generalException);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public Guid Fr_key
        {
            get
            {
                return this.mFr_key;
            }
            set
            {
                this.mFr_key = value;
            }
        }
    }
}
