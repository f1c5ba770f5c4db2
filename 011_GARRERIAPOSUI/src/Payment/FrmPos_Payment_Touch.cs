/*
 * Lets a cashier split a sale's total due across the payment rows of a Pos_Payment table, shown in
 * a touch grid with a number pad for amounts. The constructor starts the payment session, binds
 * and lays out the grid, caps any deposit against the due amount and runs UpdateInfo's first pass,
 * which fills the main-currency cash row with what is still owed. An edit committed through the
 * grid editor ends in ColumnValueChanged and UpdateInfo, where the debit row takes the remaining
 * balance outside deposit mode. A discount lowers mTotal_Due, zeroes the ordinary rows, splits the
 * deposit again and reruns the first pass. Closing with Ok ends the session through
 * EndInitPayment; any other close rejects every table change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Payment;

namespace GARRERIA.POSUI.Payment
{
    /// <summary>
    /// Handlers read and write mPos_Payment's rows in place, so the grid, the total labels and the
    /// table are kept in step through UpdateInfo.
    /// </summary>
    public class FrmPos_Payment_Touch : FrmBaseForm
    {
        #region Privates

        private IContainer components;
        private GARRERIADataGrid grid;
        private DevExpress.XtraEditors.VScrollBar vScrollGrid;
                
        /// <summary>
        /// Holds the payment rows in its DataTable; on close they are either committed through
        /// EndInitPayment or rolled back with RejectChanges.
        /// </summary>
        Pos_Payment mPos_Payment;        

        /// <summary>
        /// Amount still to be covered after the extra discount; the entry cap, the deposit split
        /// and the balance are all measured against it.
        /// </summary>
        private decimal mTotal_Due;
        /// <summary>
        /// Due amount as passed in, kept so each new discount is subtracted from it rather than
        /// from an already discounted total. Example: 500 with a discount of 50 and then 30 gives
        /// 470, not 420.
        /// </summary>
        private decimal mTotal_Due_Before_Discount;
        /// <summary>
        /// In deposit mode only the debit row can be edited, SetDeposit is skipped and later
        /// UpdateInfo passes leave the debit row alone.
        /// </summary>
        private bool mIs_Deposit = false;
        /// <summary>
        /// True until UpdateInfo has run its first pass; the discount handler sets it again so the
        /// cash row is refilled.
        /// </summary>
        private bool mIsFirst = true;
        /// <summary>
        /// Set only by btnOk_Click; OnClosing uses it to choose between committing and rejecting
        /// the changes.
        /// </summary>
        private bool mOk = false;

        #endregion
        private GARRERIAButton btnOk;
        private GARRERIAShadowPanel2 panel;
        private GARRERIALabel txtBalance;
        private GARRERIALabel txtTotal_Paid;
        private GARRERIALabel txtTotal_Due;
        private GARRERIALabel lblBalance;
        private GARRERIALabel lblTotal_Paid;
        private GARRERIALabel lblTotal_Due;
        private GARRERIAButton btnCancel;
        private GARRERIALabel lblReturn_Amount;
        private GARRERIALabel lblGet_Amount;
        private GARRERIALabel lblDiscount_Amount_Extra;
        private TextEdit numReturn_Amount;
        private TextEdit numGet_Amount;
        private TextEdit numDiscount_Amount_Extra;

        #region Constructors

        /// <summary>
        /// Builds the controls only and leaves mPos_Payment null.
        /// </summary>
        public FrmPos_Payment_Touch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The steps run in a fixed order: BindGrid comes before ConfigGrid and LoadLayout because
        /// both work on the columns BindGrid creates, and SetDeposit comes before UpdateInfo so the
        /// capped deposit is already in the rows when the first pass totals them.
        /// </summary>
        public FrmPos_Payment_Touch(GARRERIAMain ftsmain, Pos_Payment pos_payment, bool is_deposit, decimal total_due) : base(ftsmain, true)
        {
            mPos_Payment = pos_payment;
            mIs_Deposit = is_deposit;

            // Both totals start equal; numDiscount_Amount_Extra_EditValueChanging later lowers
            // mTotal_Due from the kept value.
            mTotal_Due_Before_Discount = mTotal_Due = total_due;            
            
            InitializeComponent();

            SetProperties();

            // The session begins here and is closed in OnClosing, by EndInitPayment on Ok or by
            // RejectChanges otherwise.
            mPos_Payment.BeginInitPayment();

            BindGrid();
            ConfigGrid();
            LoadLayout(GARRERIAMain);

            // In deposit mode the deposit and deposit-return rows are left exactly as they arrive.
            if (!mIs_Deposit)
            {
                SetDeposit();
            }

            UpdateInfo();
        }

        #endregion

        #region Privates

        /// <summary>
        /// Column editors are set up before BindData attaches the rows to the view.
        /// </summary>
        private void BindGrid()
        {
            // The system variable must hold a boxed int, otherwise this cast throws
            // InvalidCastException.
            int decimal_exchangerate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            grid.CreateGrid(mPos_Payment.DataSet, mPos_Payment.DataTable, mPos_Payment.TableName);

            grid.SetTextColumn(mPos_Payment.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(mPos_Payment.GetFieldInfo("PAYMENT_METHOD_ID"), false);
            grid.SetTextColumn(mPos_Payment.GetFieldInfo("PAYMENT_METHOD_NAME"), false);
            grid.SetComboMultiColumn(mPos_Payment.GetFieldInfo("CURRENCY_ID"), mPos_Payment.DataSet.Tables["DM_CURRENCY"],
                "CURRENCY_NAME", "CURRENCY_ID", ComboComType.NameOnly, false);
            grid.SetNumberColumn(mPos_Payment.GetFieldInfo("EXCHANGE_RATE"), decimal_exchangerate);
            // AMOUNT uses TPSTVND and AMOUNT_ORIG uses TPSTNTE, the same values ViewGrid_MouseDown
            // builds its pad masks from.
            grid.SetCalculatorColumn(mPos_Payment.GetFieldInfo("AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetCalculatorColumn(mPos_Payment.GetFieldInfo("AMOUNT_ORIG"), GARRERIAMain.TPSTNTE);

            grid.BindData();
        }

        /// <summary>
        /// Caps the first deposit row at the due amount and moves the excess into the first
        /// deposit-return row. Example: deposit 200 against due 150 gives deposit 150 and return
        /// 50; deposit 100 against due 150 gives deposit 100 and return 0.
        /// </summary>
        private void SetDeposit()
        {
            string deposit = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT");
            string deposit_return = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");

            decimal deposit_amount = 0;
            decimal temp = 0;

            foreach (DataRow row in mPos_Payment.DataTable.Rows)
            {
                // PAYMENT_METHOD_ID must be a non-null string here; a DBNull value makes the cast
                // throw InvalidCastException.
                if (row.RowState != DataRowState.Deleted && (string)row["PAYMENT_METHOD_ID"] == deposit)
                {
                    // temp only ever holds this one row's AMOUNT, because the loop breaks after
                    // the first match.
                    temp += (decimal)row["AMOUNT"];

                    row["AMOUNT_ORIG"] = mTotal_Due <= temp ? mTotal_Due : temp;
                    row["AMOUNT"] = mTotal_Due <= temp ? mTotal_Due : temp;

                    row.EndEdit();

                    // Negative when the deposit is below the due amount; the return row then stays
                    // at zero.
                    deposit_amount = temp - mTotal_Due;

                    break;
                }
            }

            foreach (DataRow row in mPos_Payment.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && (string)row["PAYMENT_METHOD_ID"] == deposit_return)
                {
                    // Zeroed first so a return left from an earlier split does not survive when
                    // there is no excess now.
                    row["AMOUNT_ORIG"] = 0;
                    row["AMOUNT"] = 0;

                    if (deposit_amount > 0)
                    {
                        row["AMOUNT_ORIG"] = deposit_amount;
                        row["AMOUNT"] = deposit_amount;
                    }

                    row.EndEdit();

                    // Only the first deposit-return row is set.
                    return;
                }
            }
        }

        /// <summary>
        /// Gives the three side editors a numeric mask with TPSTVND decimal places and starts each
        /// at 0; numReturn_Amount is read-only and is filled only by
        /// numGet_Amount_EditValueChanging.
        /// </summary>
        private void SetProperties()
        {
            numDiscount_Amount_Extra.Properties.Mask.EditMask = "n" + GARRERIAMain.TPSTVND;
            numDiscount_Amount_Extra.Properties.Mask.UseMaskAsDisplayFormat = true;
            numDiscount_Amount_Extra.Properties.Mask.MaskType = MaskType.Numeric;
            numDiscount_Amount_Extra.EditValue = 0;

            numGet_Amount.Properties.Mask.EditMask = "n" + GARRERIAMain.TPSTVND;
            numGet_Amount.Properties.Mask.UseMaskAsDisplayFormat = true;
            numGet_Amount.Properties.Mask.MaskType = MaskType.Numeric;
            numGet_Amount.EditValue = 0;

            numReturn_Amount.Properties.Mask.EditMask = "n" + GARRERIAMain.TPSTVND;
            numReturn_Amount.Properties.Mask.UseMaskAsDisplayFormat = true;
            numReturn_Amount.Properties.Mask.MaskType = MaskType.Numeric;
            numReturn_Amount.EditValue = 0;
        }

        /// <summary>
        /// Totals the paid amounts and refreshes the Total paid and Balance labels, adjusting the
        /// cash or debit row on the way. Paid means AMOUNT summed over every live row except debit
        /// and deposit-return rows, so deposit rows count as paid.
        /// </summary>
        private void UpdateInfo()
        {
            decimal amount = 0;

            string debit = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");
            string deposit_return = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");
            DataRow debit_row = null;
            DataRow cash_main_row = null;            

            foreach (DataRow row in mPos_Payment.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if ((string)row["PAYMENT_METHOD_ID"] != debit && (string)row["PAYMENT_METHOD_ID"] != deposit_return)
                    {
                        // Looked for only on the first pass; when several main-currency cash rows
                        // exist, the last one wins.
                        if (mIsFirst && (string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH")
                            && (string)row["CURRENCY_ID"] == GARRERIAMain.MainCurrency)
                        {
                            cash_main_row = row;
                        }

                        // The cash row's current AMOUNT is counted too, so the fill below adds
                        // only what is still missing.
                        amount += (decimal)row["AMOUNT"];
                    }
                    else if ((string)row["PAYMENT_METHOD_ID"] == debit)
                    {
                        debit_row = row;
                    }
                }
            }

            if (mIsFirst)
            {
                // Nothing is filled unless both a main-currency cash row and a debit row exist,
                // though the first pass still ends.
                if (cash_main_row != null && debit_row != null)
                {
                    // Cash takes what is left after the other rows and the debit row. Example: due
                    // 100, cash 0, card 30, debit 0 gives cash 0 + 100 - 30 - 0 = 70.
                    cash_main_row["AMOUNT_ORIG"] = (decimal)cash_main_row["AMOUNT_ORIG"] + mTotal_Due - amount - (decimal)debit_row["AMOUNT_ORIG"];

                    // A negative cash figure means the other rows already exceed the due amount,
                    // and the excess comes off the debit row first. Example: due 100, cash 0, card
                    // 120, debit 10 gives cash -30, then debit -20, which flips to cash -20 and
                    // debit 0.
                    if ((decimal)cash_main_row["AMOUNT_ORIG"] < 0)
                    {
                        debit_row["AMOUNT_ORIG"] = (decimal)debit_row["AMOUNT_ORIG"] + (decimal)cash_main_row["AMOUNT_ORIG"];                        

                        if ((decimal)debit_row["AMOUNT_ORIG"] < 0)
                        {
                            cash_main_row["AMOUNT_ORIG"] = debit_row["AMOUNT_ORIG"];
                            debit_row["AMOUNT_ORIG"] = 0;
                        }

                        mPos_Payment.ColumnValueChanged(debit_row);
                    }
                    
                    // ColumnValueChanged runs for each row whose AMOUNT_ORIG was set here, the
                    // debit row only when it was changed.
                    mPos_Payment.ColumnValueChanged(cash_main_row);
                }

                // The sum is taken again from the rows as they stand after the adjustment, so the
                // labels show the filled cash row.
                amount = 0;

                foreach (DataRow row in mPos_Payment.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && (string)row["PAYMENT_METHOD_ID"] != debit && (string)row["PAYMENT_METHOD_ID"] != deposit_return)
                    {
                        amount += (decimal)row["AMOUNT"];
                    }
                }

                mIsFirst = false;
            }
            else if (debit_row != null && !mIs_Deposit)
            {
                // On later passes outside deposit mode the debit row takes the whole unpaid
                // balance, which is negative if the payments exceed the due amount.
                debit_row["AMOUNT_ORIG"] = mTotal_Due - amount;
                mPos_Payment.ColumnValueChanged(debit_row);
            }

            // Rounded to TPSTVND decimals and formatted with the application culture; an empty
            // conversion result is shown as 0.
            txtTotal_Paid.Text = Functions.ConvertToString2(Functions.Round(amount, GARRERIAMain.TPSTVND), GARRERIAMain.GARRERIACultureInfo);
            if (txtTotal_Paid.Text.Trim() == string.Empty)
            {
                txtTotal_Paid.Text = "0";
            }

            // Balance is due minus paid and goes negative on overpayment. Example: due 100 and
            // paid 120 show -20.
            txtBalance.Text = Functions.ConvertToString2(Functions.Round(mTotal_Due - amount, GARRERIAMain.TPSTVND), GARRERIAMain.GARRERIACultureInfo);
            if (txtBalance.Text.Trim() == string.Empty)
            {
                txtBalance.Text = "0";
            }
        }

        /// <summary>
        /// Touch styling and event wiring, called once from the constructor; a second call would
        /// subscribe every handler again. Rows are 34 pixels high, which the page-size formula here
        /// and in OnResize divides by.
        /// </summary>
        private void ConfigGrid()
        {
            //Config font            
            grid.ViewGrid.ColumnPanelRowHeight = 34;
            grid.ViewGrid.RowHeight = 34;
            grid.ViewGrid.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never ;

            grid.ViewGrid.Appearance.HeaderPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            grid.ViewGrid.Appearance.HeaderPanel.Options.UseFont = true;
            grid.ViewGrid.Appearance.Row.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            grid.ViewGrid.Appearance.Row.Options.UseFont = true;
            
            grid.ViewGrid.FocusRectStyle = DrawFocusRectStyle.None;
            grid.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            grid.ViewGrid.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = false;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = false;
            grid.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            grid.ViewGrid.OptionsView.ShowFooter = false;
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            grid.AllowSortColumns = false;

            //Config Scroll
            vScrollGrid.Maximum = grid.ViewGrid.RowCount;
            // Rows that fit in the grid: a height of 342 gives (342 + 9) / 34 = 10, capped at the
            // row count so a short list is a single page.
            int pageSize = (grid.Height + 9) / 34;
            vScrollGrid.LargeChange = Math.Min(pageSize, grid.ViewGrid.RowCount);

            grid.ViewGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ViewGrid_ValidatingEditor);
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ViewGrid_RowCellStyle);
            grid.ViewGrid.CustomUnboundColumnData += new CustomColumnDataEventHandler(ViewGrid_CustomUnboundColumnData);
            grid.ViewGrid.ShowingEditor += new CancelEventHandler(this.ViewGrid_ShowingEditor);
            grid.NumbericValueChanging += new NumbericValueChangingEventHandler(grid_NumbericValueChanging);
            grid.ViewGrid.MouseDown += new MouseEventHandler(this.ViewGrid_MouseDown);
        }
        /// <summary>
        /// The null check covers a resize raised before InitializeComponent has created the grid
        /// and scrollbar.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (grid != null && vScrollGrid != null)
            {
                int pageSize = (grid.Height + 9) / 34;
                vScrollGrid.LargeChange = Math.Min(pageSize, grid.ViewGrid.RowCount);
            }
        }

        /// <summary>
        /// Rejects an AMOUNT_ORIG entry that would push the paid total above mTotal_Due. Paid here
        /// is AMOUNT of every other row except debit and deposit-return rows, plus the new value in
        /// main currency.
        /// </summary>
        private void grid_NumbericValueChanging(object sender, GridNumbericValueChangingEventArgs e)
        {
            try
            {
                if (e.Col.FieldName.Trim().ToUpper() == "AMOUNT_ORIG")
                {
                    if (e.EventChanging.NewValue.ToString() != string.Empty)
                    {
                        decimal amount = 0;

                        string debit = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");
                        string deposit_return = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");

                        // The edited row e.Row is left out because its new value is added below in
                        // place of its old one.
                        for (int i = 0; i < grid.ViewGrid.RowCount; i++)
                        {
                            if (i != e.Row)
                            {
                                string payment_method_id = grid.GetValue(i, "PAYMENT_METHOD_ID").ToString();
                                if (payment_method_id != debit && payment_method_id != deposit_return)
                                {
                                    // NumberStyles.Any with the current culture accepts group
                                    // separators, signs and currency symbols in the cell text.
                                    amount += decimal.Parse(grid.GetValue(i, "AMOUNT").ToString(), NumberStyles.Any);
                                }
                            }
                        }

                        DataRow row = grid.ViewGrid.GetDataRow(e.Row);

                        decimal exchangerate = (decimal)row["EXCHANGE_RATE"];

                        // A foreign-currency entry is converted through Functions.GetAmount with
                        // the row's exchange rate before it is added.
                        if ((string)row["CURRENCY_ID"] != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                        {
                            amount += Functions.GetAmount(GARRERIAMain, decimal.Parse(e.EventChanging.NewValue.ToString(), NumberStyles.Any), exchangerate);
                        }
                        else
                        {
                            amount += decimal.Parse(e.EventChanging.NewValue.ToString(), NumberStyles.Any);
                        }

                        // Example: due 100, other rows 60 and an entry of 50 give 110, so the
                        // change is cancelled and the cell keeps its old value; an entry of 40
                        // reaches exactly 100 and is kept.
                        if (amount > mTotal_Due)
                        {
                            e.EventChanging.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        // An empty entry becomes 0 in both the pending value and the cell.
                        e.EventChanging.NewValue = 0;
                        grid.SetValue(e.Row, e.Col, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Decides whether the focused cell may open an editor. Later checks override earlier ones:
        /// in deposit mode the last block sets Cancel outright, so the debit row opens even AMOUNT
        /// on a main-currency row, and every other row stays closed.
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            try
            {
                DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);

                if (row != null && row.RowState != DataRowState.Deleted)
                {
                    // Outside deposit mode a main-currency row never opens EXCHANGE_RATE or
                    // AMOUNT.
                    if ((string)row["CURRENCY_ID"] == GARRERIAMain.MainCurrency)
                    {
                        string fieldname = grid.ViewGrid.FocusedColumn.FieldName.ToUpper();

                        if (fieldname == "EXCHANGE_RATE" || fieldname == "AMOUNT")
                        {
                            e.Cancel = true;
                        }
                    }

                    // Debit, deposit and deposit-return rows are filled by UpdateInfo and
                    // SetDeposit, not typed.
                    if ((string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT") ||
                        (string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT") ||
                        (string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN"))
                    {
                        e.Cancel = true;
                    }

                    if (mIs_Deposit)
                    {
                        if ((string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT"))
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Supplies the unbound PAYMENT_METHOD_NAME cell: cash rows show their currency name so
        /// cash in several currencies reads apart, other rows show the payment method name.
        /// Rows.Find needs a primary key on DM_CURRENCY and DM_PAYMENT_METHOD; an unmatched key
        /// leaves the cell empty.
        /// </summary>
        private void ViewGrid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                DataRow row = grid.ViewGrid.GetDataRow(e.RowHandle);

                if (row == null)
                {
                    return;
                }

                string cashid = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH");

                string paymentname = string.Empty;

                if ((string)row["PAYMENT_METHOD_ID"] == cashid)
                {
                    DataRow drcrr = mPos_Payment.DataSet.Tables["DM_CURRENCY"].Rows.Find(row["CURRENCY_ID"]);
                    if (drcrr != null)
                    {
                        paymentname = (string)drcrr["CURRENCY_NAME"];
                    }
                }
                else
                {
                    DataRow drpm = mPos_Payment.DataSet.Tables["DM_PAYMENT_METHOD"].Rows.Find(row["PAYMENT_METHOD_ID"]);
                    if (drpm != null)
                    {
                        paymentname = (string)drpm["PAYMENT_METHOD_NAME"];
                    }
                }

                // The name is worked out on every call, but only string reads of
                // PAYMENT_METHOD_NAME receive it.
                if (e.Column.UnboundType == DevExpress.Data.UnboundColumnType.String)
                {
                    if (e.Column.FieldName.Trim().ToUpper() == "PAYMENT_METHOD_NAME" && e.IsGetData)
                    {
                        e.Value = paymentname;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Draws the name column with the control background color in bold.
        /// </summary>
        void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "PAYMENT_METHOD_NAME")
                {
                    e.Appearance.BackColor = SystemColors.Control;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Commits an edited cell straight into the row and then recalculates: ColumnValueChanged
        /// for that row, then UpdateInfo for the totals and the debit row.
        /// </summary>
        private void ViewGrid_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = null;
                // If reading ActiveEditor throws, edit stays null and nothing is committed.
                try
                {
                    edit = grid.ViewGrid.ActiveEditor;
                }
                catch (Exception)
                {
                }

                // Lookup editors are left to the grid's own commit and trigger no recalculation
                // here.
                if (grid.ViewGrid.ActiveEditor is LookUpEdit)
                {
                    return;
                }

                // Only editors with a Tag and a focused data row are handled; negative row handles
                // belong to group rows and the new-item row.
                if (edit != null && edit.Tag != null && (grid.ViewGrid.FocusedColumn != null) && grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    GridColumn col = grid.ViewGrid.FocusedColumn;
                    int row = grid.ViewGrid.FocusedRowHandle;

                    // A null value is stored as 0, so this path never writes DBNull into a cell.
                    if (e.Value != null)
                    {
                        grid.SetValue(row, col.FieldName, e.Value);
                    }
                    else
                    {
                        grid.SetValue(row, col.FieldName, 0);
                    }
                    grid.EndEdit();

                    DataRow current_row = grid.ViewGrid.GetDataRow(row);
                    if (current_row != null)
                    {
                        mPos_Payment.ColumnValueChanged(current_row);
                        UpdateInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
                
        /// <summary>
        /// Applies the column settings saved under this form's Name and "GRID". The first loop
        /// places columns by saved index, defaulting to their absolute index; the second then
        /// applies the full saved info, its VisibleIndex included.
        /// </summary>
        protected virtual void LayoutGrid()
        {
            //Find VisibleIndex
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, "GRID", column.FieldName, column.AbsoluteIndex);
            }

            //Set Config
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo colinfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, "GRID", column.FieldName);

                column.VisibleIndex = colinfo.VisibleIndex;
                column.Width = colinfo.Width;
                column.OptionsColumn.AllowEdit = colinfo.Enabled;
                column.OptionsFilter.AllowFilter = colinfo.Filtered;
                column.Caption = colinfo.DisplayName;
                column.Fixed = colinfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (colinfo.IsSum)
                {
                    grid.SetSummary(column, colinfo.SumType);
                }

                // Only columns implementing IRequire get the required flag, and required ones are
                // tinted with the Info color.
                IRequire req = column as IRequire;
                if (req != null)
                {
                    req.Require = colinfo.Require;
                    if (req.Require == true)
                    {
                        column.AppearanceCell.BackColor = SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a column's settings back only in Server working mode and only when they differ
        /// from what LoadColumnInfo returns, so unchanged columns cause no save; sumformat is
        /// always passed empty.
        /// </summary>
        protected virtual void SaveGridLayout()
        {
            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Server)
            {
                foreach (GridColumn column in grid.ViewGrid.Columns)
                {
                    IRequire req = column as IRequire;
                    bool require = true;
                    int num_require = 0;

                    if (req != null)
                    {
                        num_require = req.Require ? 1 : 0;
                        require = req.Require ? true : false;
                    }

                    string sumtype = string.Empty;
                    string sumformat = string.Empty;

                    bool issum = column.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.None ? false : true;
                    bool fixcol = column.Fixed == FixedStyle.Left ? true : false;

                    if (issum)
                    {
                        sumtype = GARRERIAMain.GridManager.SummaryItemText(column.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo colinfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, "GRID", column.FieldName);

                    if (colinfo.VisibleIndex != column.VisibleIndex || colinfo.Enabled != column.OptionsColumn.AllowEdit
                        || colinfo.Visible != column.Visible || colinfo.Width != column.Width || colinfo.Filtered != column.OptionsFilter.AllowFilter
                        || colinfo.Require != require || colinfo.FixColumn != fixcol || colinfo.IsSum != issum || colinfo.SumType != sumtype)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, "GRID", column.FieldName,
                            column.OptionsColumn.AllowEdit,
                            column.Visible, column.Width, column.VisibleIndex, num_require,
                            column.OptionsFilter.AllowFilter, fixcol, issum,
                            sumtype, sumformat);
                    }
                }
            }
        }

        /// <summary>
        /// Closing goes through OnClosing, which commits because mOk is now true.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            mOk = true;
            this.Close();
        }

        /// <summary>
        /// Any close without Ok, the window's close box included, leaves mOk false and so rejects
        /// the changes.
        /// </summary>
        private void btnCanel_Click(object sender, EventArgs e)
        {
            mOk = false;
            this.Close();
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Base layout first, then the grid columns.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            SaveGridLayout();
        }

        /// <summary>
        /// Also fills the Total due label, so mTotal_Due must already be set when this runs.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            LayoutGrid();

            txtTotal_Due.Text = Functions.ConvertToString2(Functions.Round(mTotal_Due, GARRERIAMain.TPSTVND), GARRERIAMain.GARRERIACultureInfo);
            if (txtTotal_Due.Text.Trim() == string.Empty)
            {
                txtTotal_Due.Text = "0";
            }
        }

        /// <summary>
        /// Ok ends the session through EndInitPayment; otherwise RejectChanges returns every row to
        /// its last accepted values, undoing the cash fill, deposit split and discount reset as
        /// well.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                if (mOk)
                {
                    mPos_Payment.EndInitPayment();
                }
                else
                {
                    mPos_Payment.DataTable.RejectChanges();
                }

                // The window is put back to Normal before SaveLayout, so the layout is saved from
                // that state.
                if (WindowState != FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }

                SaveLayout(GARRERIAMain);
                DestroyCustomization();
            }
            catch (Exception ex)
            {
                // A failure in the commit or in the layout save keeps the form open and reports
                // the exception.
                e.Cancel = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// True only if the Ok button closed the form.
        /// </summary>
        public bool Ok
        {
            get { return mOk; }
        }

        /// <summary>
        /// Column customization works on this form's grid, whose settings LayoutGrid and
        /// SaveGridLayout handle.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            return new CustomizationForm(this, grid, ftsmain);
        }

        #endregion

        /// <summary>
        /// The scrollbar value is used directly as the top row index; Maximum and LargeChange come
        /// from ConfigGrid and OnResize.
        /// </summary>
        private void vScrollGrid_Scroll(object sender, ScrollEventArgs e)
        {
            grid.ViewGrid.TopRowIndex = e.NewValue;
        }

        /// <summary>
        /// Tapping an editable AMOUNT or AMOUNT_ORIG cell opens a FrmNumlock pad just below the
        /// cell and writes its result into the cell.
        /// </summary>
        private void ViewGrid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                Point pt = new Point(e.X, e.Y);
                GridHitInfo hi = view.CalcHitInfo((pt));
                if (hi.InRowCell && hi.RowHandle >= 0)
                {
                    // && binds tighter than ||, so this reads: the column is not editable, or it
                    // is neither amount column.
                    if (!hi.Column.OptionsColumn.AllowEdit || hi.Column.FieldName.ToUpper() != "AMOUNT" && hi.Column.FieldName.ToUpper() != "AMOUNT_ORIG")
                    {
                        return;
                    }

                    DataRow row = grid.ViewGrid.GetDataRow(hi.RowHandle);

                    // AMOUNT on a main-currency row never gets a pad, even in deposit mode.
                    if (row != null && row.RowState != DataRowState.Deleted && (string)row["CURRENCY_ID"] == GARRERIAMain.MainCurrency && hi.Column.FieldName.ToUpper() == "AMOUNT")
                    {
                        return;
                    }

                    // Rows locked in ViewGrid_ShowingEditor get no pad either.
                    if (row != null && row.RowState != DataRowState.Deleted)
                    {
                        string payment_method_id = (string)row["PAYMENT_METHOD_ID"];
                        string debit = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");

                        // In deposit mode every row but the debit row stops here; otherwise debit,
                        // deposit and deposit-return rows stop.
                        if (mIs_Deposit ? payment_method_id != debit :
                            (payment_method_id == debit ||
                            payment_method_id == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT") ||
                            payment_method_id == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN")))
                        {
                            return;
                        }
                    }

                    GridViewInfo viewInfo = view.GetViewInfo() as GridViewInfo;
                    GridCellInfo cellInfo = viewInfo.GetGridCellInfo(hi.RowHandle, hi.Column.AbsoluteIndex);
                    // The grid and groupBox both sit at (0, 0), so the form's PointToScreen turns
                    // the cell bounds into a screen position, then moved down 27 pixels.
                    Point location = this.PointToScreen(cellInfo.Bounds.Location);
                    location.Y = location.Y + 27;

                    FrmNumlock dlg;

                    if (hi.Column.FieldName.ToUpper() == "AMOUNT")
                    {
                        dlg = new FrmNumlock(location, cellInfo.Bounds.Size, false, true,
                            "n" + GARRERIAMain.TPSTVND, grid.GetValue(hi.RowHandle, hi.Column));
                    }
                    else
                    {
                        dlg = new FrmNumlock(location, cellInfo.Bounds.Size, false, true,
                            "n" + GARRERIAMain.TPSTNTE, grid.GetValue(hi.RowHandle, hi.Column));
                    }

                    // A cancelled pad or a null result leaves the cell unchanged.
                    if (dlg.ShowDialog() == DialogResult.OK && dlg.RetValue != null)
                    { 
                        grid.SetValue(hi.RowHandle, hi.Column, dlg.RetValue);
                        grid.EndEdit();

                        row = grid.ViewGrid.GetDataRow(hi.RowHandle);
                        row.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            } 
        }

        private void numDiscount_Amount_Extra_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                // e.NewValue is the pending value, since EditValue still holds the old one.
                // Example: due before discount 500 and a new value of 50 give mTotal_Due 450;
                // entering 80 afterwards gives 420, not 370.
                mTotal_Due = mTotal_Due_Before_Discount - decimal.Parse(e.NewValue.ToString(), NumberStyles.Any);

                txtTotal_Due.Text = Functions.ConvertToString2(Functions.Round(mTotal_Due, GARRERIAMain.TPSTVND), GARRERIAMain.GARRERIACultureInfo);
                if (txtTotal_Due.Text.Trim() == string.Empty)
                {
                    txtTotal_Due.Text = "0";
                }

                // Every row except the deposit rows is zeroed and the first pass is re-armed, so
                // the cash row is filled again against the new total due.
                Reset();

                if (!mIs_Deposit)
                {
                    // The excess held in the deposit-return row goes back to the deposit row, so
                    // SetDeposit caps the whole deposit against the new total due.
                    string deposit = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT");
                    string deposit_return = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");
                    DataRow deposit_row = null;
                    DataRow return_row = null;

                    foreach (DataRow row in mPos_Payment.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (deposit_row == null && (string)row["PAYMENT_METHOD_ID"] == deposit)
                            {
                                deposit_row = row;
                            }
                            if (return_row == null && (string)row["PAYMENT_METHOD_ID"] == deposit_return)
                            {
                                return_row = row;
                            }
                        }
                    }

                    if (deposit_row != null && return_row != null)
                    {
                        // Example: a deposit of 200 against due 150 was split 150 and 50; after a
                        // discount of 30 the rows merge back to 200, and SetDeposit splits them
                        // again as 120 and 80.
                        deposit_row["AMOUNT_ORIG"] = (decimal)deposit_row["AMOUNT"] + (decimal)return_row["AMOUNT"];
                        deposit_row["AMOUNT"] = deposit_row["AMOUNT_ORIG"];
                        deposit_row.EndEdit();
                    }

                    SetDeposit();
                }

                mIsFirst = true;
                // UpdateInfo runs after SetDeposit so the split deposit row is counted before the
                // cash row is filled.
                UpdateInfo();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The pad opens over the editor; an empty result is stored as 0, and assigning EditValue
        /// raises EditValueChanging, which does the recalculation.
        /// </summary>
        private void numDiscount_Amount_Extra_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                FrmNumlock dlg = new FrmNumlock(this.PointToScreen(new Point(numDiscount_Amount_Extra.Location.X, numDiscount_Amount_Extra.Location.Y)), 
                    numDiscount_Amount_Extra.Size, false, true,
                    "n" + GARRERIAMain.TPSTVND, numDiscount_Amount_Extra.EditValue);

                if (dlg.ShowDialog() == DialogResult.OK && dlg.RetValue != null)
                {
                    numDiscount_Amount_Extra.EditValue = dlg.RetValue.ToString().Trim() == string.Empty ? 0 : dlg.RetValue;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Change to give back is the tendered amount minus the main-currency cash row's
        /// AMOUNT_ORIG, never below 0. Example: cash 70 and tendered 100 give 30; tendered 50 gives
        /// 0. When several such rows exist, the last one counts.
        /// </summary>
        private void numGet_Amount_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                decimal cash_vnd = 0;
                foreach (DataRow row in mPos_Payment.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && (string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH")
                        && (string)row["CURRENCY_ID"] == GARRERIAMain.MainCurrency)
                    {
                        cash_vnd = (decimal)row["AMOUNT_ORIG"];
                    }
                }

                numReturn_Amount.EditValue = decimal.Parse(e.NewValue.ToString(), NumberStyles.Any) - cash_vnd;

                if (Convert.ToDecimal(numReturn_Amount.EditValue) < 0)
                {
                    numReturn_Amount.EditValue = 0;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same pad flow as the discount editor; the assignment below feeds
        /// numGet_Amount_EditValueChanging.
        /// </summary>
        private void numGet_Amount_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                FrmNumlock dlg = new FrmNumlock(this.PointToScreen(new Point(numGet_Amount.Location.X, numGet_Amount.Location.Y)), 
                    numGet_Amount.Size, false, true,
                    "n" + GARRERIAMain.TPSTVND, numGet_Amount.EditValue);
                if (dlg.ShowDialog() == DialogResult.OK && dlg.RetValue != null)
                {
                    numGet_Amount.EditValue = dlg.RetValue.ToString().Trim() == string.Empty ? 0 : dlg.RetValue;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// AMOUNT_ORIG and AMOUNT are both zeroed on every non-deleted row, including the debit
        /// row, but not the deposit and deposit-return rows.
        /// </summary>
        private void Reset()
        {
            string deposit = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT");
            string deposit_return = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");

            foreach (DataRow row in mPos_Payment.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && (string)row["PAYMENT_METHOD_ID"] != deposit && (string)row["PAYMENT_METHOD_ID"] != deposit_return)
                {
                    row["AMOUNT_ORIG"] = 0;
                    row["AMOUNT"] = 0;
                    row.EndEdit();
                }
            }
        }

        #region Windown Generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        /// <summary>
        /// groupBox is inherited from FrmBaseForm and hosts every control here; the BeginInit and
        /// EndInit pairs hold back layout until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.vScrollGrid = new DevExpress.XtraEditors.VScrollBar();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.panel = new GARRERIA.Base.Controls.GARRERIAShadowPanel2();
            this.txtBalance = new GARRERIA.Base.Controls.GARRERIALabel();
            this.txtTotal_Paid = new GARRERIA.Base.Controls.GARRERIALabel();
            this.txtTotal_Due = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblBalance = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblTotal_Paid = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblTotal_Due = new GARRERIA.Base.Controls.GARRERIALabel();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.numDiscount_Amount_Extra = new DevExpress.XtraEditors.TextEdit();
            this.numGet_Amount = new DevExpress.XtraEditors.TextEdit();
            this.numReturn_Amount = new DevExpress.XtraEditors.TextEdit();
            this.lblDiscount_Amount_Extra = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblGet_Amount = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblReturn_Amount = new GARRERIA.Base.Controls.GARRERIALabel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDiscount_Amount_Extra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGet_Amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReturn_Amount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.lblReturn_Amount);
            this.groupBox.Controls.Add(this.lblGet_Amount);
            this.groupBox.Controls.Add(this.lblDiscount_Amount_Extra);
            this.groupBox.Controls.Add(this.numReturn_Amount);
            this.groupBox.Controls.Add(this.numGet_Amount);
            this.groupBox.Controls.Add(this.numDiscount_Amount_Extra);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.panel);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.vScrollGrid);
            this.groupBox.Controls.Add(this.grid);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(484, 507);
            // 
            // grid
            // 
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(462, 342);
            this.grid.TabIndex = 22;
            // 
            // vScrollGrid
            // 
            this.vScrollGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollGrid.ArrowHeight = 43;
            this.vScrollGrid.Location = new System.Drawing.Point(441, 0);
            this.vScrollGrid.Name = "vScrollGrid";
            this.vScrollGrid.Size = new System.Drawing.Size(43, 342);
            this.vScrollGrid.TabIndex = 23;
            this.vScrollGrid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollGrid_Scroll);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(290, 448);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 49);
            this.btnOk.TabIndex = 28;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.Control;
            this.panel.Controls.Add(this.txtBalance);
            this.panel.Controls.Add(this.txtTotal_Paid);
            this.panel.Controls.Add(this.txtTotal_Due);
            this.panel.Controls.Add(this.lblBalance);
            this.panel.Controls.Add(this.lblTotal_Paid);
            this.panel.Controls.Add(this.lblTotal_Due);
            this.panel.GradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel.Location = new System.Drawing.Point(231, 353);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(241, 88);
            this.panel.TabIndex = 27;
            // 
            // txtBalance
            // 
            this.txtBalance.BackColor = System.Drawing.Color.Transparent;
            this.txtBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBalance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.txtBalance.HelpText = "";
            this.txtBalance.Location = new System.Drawing.Point(88, 58);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(147, 23);
            this.txtBalance.TabIndex = 5;
            this.txtBalance.Text = "0";
            this.txtBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTotal_Paid
            // 
            this.txtTotal_Paid.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Paid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.txtTotal_Paid.HelpText = "";
            this.txtTotal_Paid.Location = new System.Drawing.Point(88, 32);
            this.txtTotal_Paid.Name = "txtTotal_Paid";
            this.txtTotal_Paid.Size = new System.Drawing.Size(147, 23);
            this.txtTotal_Paid.TabIndex = 4;
            this.txtTotal_Paid.Text = "0";
            this.txtTotal_Paid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTotal_Due
            // 
            this.txtTotal_Due.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Due.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.txtTotal_Due.HelpText = "";
            this.txtTotal_Due.Location = new System.Drawing.Point(88, 6);
            this.txtTotal_Due.Name = "txtTotal_Due";
            this.txtTotal_Due.Size = new System.Drawing.Size(147, 23);
            this.txtTotal_Due.TabIndex = 3;
            this.txtTotal_Due.Text = "0";
            this.txtTotal_Due.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalance
            // 
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblBalance.HelpText = "";
            this.lblBalance.Location = new System.Drawing.Point(6, 58);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(79, 23);
            this.lblBalance.TabIndex = 2;
            this.lblBalance.Text = "Balance:";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal_Paid
            // 
            this.lblTotal_Paid.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Paid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblTotal_Paid.HelpText = "";
            this.lblTotal_Paid.Location = new System.Drawing.Point(6, 32);
            this.lblTotal_Paid.Name = "lblTotal_Paid";
            this.lblTotal_Paid.Size = new System.Drawing.Size(79, 23);
            this.lblTotal_Paid.TabIndex = 1;
            this.lblTotal_Paid.Text = "Total paid:";
            this.lblTotal_Paid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal_Due
            // 
            this.lblTotal_Due.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Due.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblTotal_Due.HelpText = "";
            this.lblTotal_Due.Location = new System.Drawing.Point(6, 6);
            this.lblTotal_Due.Name = "lblTotal_Due";
            this.lblTotal_Due.Size = new System.Drawing.Size(79, 23);
            this.lblTotal_Due.TabIndex = 0;
            this.lblTotal_Due.Text = "Total due:";
            this.lblTotal_Due.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(384, 448);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 49);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCanel_Click);
            // 
            // numDiscount_Amount_Extra
            // 
            this.numDiscount_Amount_Extra.Location = new System.Drawing.Point(96, 362);
            this.numDiscount_Amount_Extra.Name = "numDiscount_Amount_Extra";
            this.numDiscount_Amount_Extra.PromptFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.numDiscount_Amount_Extra.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.numDiscount_Amount_Extra.PromptText = "";
            this.numDiscount_Amount_Extra.Size = new System.Drawing.Size(122, 20);
            this.numDiscount_Amount_Extra.TabIndex = 29;
            this.numDiscount_Amount_Extra.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.numDiscount_Amount_Extra_EditValueChanging);
            this.numDiscount_Amount_Extra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numDiscount_Amount_Extra_MouseDown);
            // 
            // numGet_Amount
            // 
            this.numGet_Amount.Location = new System.Drawing.Point(96, 388);
            this.numGet_Amount.Name = "numGet_Amount";
            this.numGet_Amount.PromptFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.numGet_Amount.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.numGet_Amount.PromptText = "";
            this.numGet_Amount.Size = new System.Drawing.Size(122, 20);
            this.numGet_Amount.TabIndex = 30;
            this.numGet_Amount.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.numGet_Amount_EditValueChanging);
            this.numGet_Amount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numGet_Amount_MouseDown);
            // 
            // numReturn_Amount
            // 
            this.numReturn_Amount.Location = new System.Drawing.Point(96, 414);
            this.numReturn_Amount.Name = "numReturn_Amount";
            this.numReturn_Amount.PromptFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.numReturn_Amount.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.numReturn_Amount.PromptText = "";
            this.numReturn_Amount.Properties.ReadOnly = true;
            this.numReturn_Amount.Size = new System.Drawing.Size(122, 20);
            this.numReturn_Amount.TabIndex = 31;
            // 
            // lblDiscount_Amount_Extra
            // 
            this.lblDiscount_Amount_Extra.BackColor = System.Drawing.Color.Transparent;
            this.lblDiscount_Amount_Extra.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblDiscount_Amount_Extra.HelpText = "";
            this.lblDiscount_Amount_Extra.Location = new System.Drawing.Point(11, 360);
            this.lblDiscount_Amount_Extra.Name = "lblDiscount_Amount_Extra";
            this.lblDiscount_Amount_Extra.Size = new System.Drawing.Size(79, 23);
            this.lblDiscount_Amount_Extra.TabIndex = 32;
            this.lblDiscount_Amount_Extra.Text = "Discount:";
            this.lblDiscount_Amount_Extra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGet_Amount
            // 
            this.lblGet_Amount.BackColor = System.Drawing.Color.Transparent;
            this.lblGet_Amount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblGet_Amount.HelpText = "";
            this.lblGet_Amount.Location = new System.Drawing.Point(11, 386);
            this.lblGet_Amount.Name = "lblGet_Amount";
            this.lblGet_Amount.Size = new System.Drawing.Size(79, 23);
            this.lblGet_Amount.TabIndex = 33;
            this.lblGet_Amount.Text = "Get:";
            this.lblGet_Amount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReturn_Amount
            // 
            this.lblReturn_Amount.BackColor = System.Drawing.Color.Transparent;
            this.lblReturn_Amount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblReturn_Amount.HelpText = "";
            this.lblReturn_Amount.Location = new System.Drawing.Point(11, 412);
            this.lblReturn_Amount.Name = "lblReturn_Amount";
            this.lblReturn_Amount.Size = new System.Drawing.Size(79, 23);
            this.lblReturn_Amount.TabIndex = 34;
            this.lblReturn_Amount.Text = "Return:";
            this.lblReturn_Amount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmPos_Payment_Touch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 507);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPos_Payment_Touch";
            this.Text = "Pos payment touch";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDiscount_Amount_Extra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGet_Amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReturn_Amount.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
