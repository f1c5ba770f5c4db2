/*
 * Shows a grid in which the user spreads a known total due across payment rows held by a
 * Pos_Payment object, with labels for total paid and balance kept current. The constructor opens
 * an edit session with BeginInitPayment, binds and configures the grid, restores the saved column
 * layout, rebalances the deposit rows when not in deposit mode, and then runs a first UpdateInfo
 * that pushes the unpaid remainder into a main-currency cash row and the debit row. After that,
 * each committed cell edit goes through ViewGrid_ValidatingEditor, which passes the row to
 * Pos_Payment.ColumnValueChanged and then calls UpdateInfo. AMOUNT_ORIG edits are also checked
 * through NumbericValueChanging so that the counted total never exceeds the total due, and
 * ViewGrid_ShowingEditor decides which cells can be edited. Closing with Ok calls EndInitPayment;
 * any other close rejects the table's changes, and the layout save runs in both cases.
 */
#region using

using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Payment;
using GARRERIA.Base.Controls;

using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace GARRERIA.POSUI.Payment
{
    public class FrmPos_Payment : FrmBaseForm
    {
        #region Private Variables

        /// <summary>
        /// Owns the payment DataSet and DataTable that the grid edits, and recalculates a row when
        /// ColumnValueChanged is called. The constructor requires it to be non-null.
        /// </summary>
        GARRERIA.POSBusiness.Payment.Pos_Payment mPos_Payment;
        /// <summary>
        /// The amount the payment rows must cover. It is fixed for the life of the form and used as
        /// the cap in grid_NumbericValueChanging and as the target in UpdateInfo.
        /// </summary>
        decimal mTotal_Due;
        /// <summary>
        /// In deposit mode only the debit row is editable, SetDeposit is skipped, and later
        /// UpdateInfo calls leave the debit row alone.
        /// </summary>
        bool mIs_Deposit;
        /// <summary>
        /// Set only by the two buttons. A close by any other route leaves it false, so OnClosing
        /// treats that close like Cancel.
        /// </summary>
        bool mOk;
        /// <summary>
        /// Makes the cash/debit balancing in UpdateInfo run once. The first call clears it.
        /// </summary>
        bool mIsFirst = true;

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel palMain;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel2 panel;
        private GARRERIA.Base.Controls.GARRERIALabel txtBalance;
        private GARRERIA.Base.Controls.GARRERIALabel txtTotal_Paid;
        private GARRERIA.Base.Controls.GARRERIALabel txtTotal_Due;
        private GARRERIA.Base.Controls.GARRERIALabel lblBalance;
        private GARRERIA.Base.Controls.GARRERIALabel lblTotal_Paid;
        private GARRERIA.Base.Controls.GARRERIALabel lblTotal_Due;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIADataGrid grid;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;

        #endregion
        
        #region	Construction

        /// <summary>
        /// Builds the controls only. No payment object is attached and no grid binding happens.
        /// </summary>
        public FrmPos_Payment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters here. BeginInitPayment runs before the grid binds to the table, and
        /// columns must exist before ConfigGrid and LoadLayout touch them. UpdateInfo comes last so
        /// it sees the rows SetDeposit has already adjusted.
        /// </summary>
        public FrmPos_Payment(GARRERIAMain ftsmain, Pos_Payment pos_payment ,bool is_deposit ,decimal total_due) : base(ftsmain, true)
        {
            mPos_Payment = pos_payment;
            mIs_Deposit = is_deposit;
            mTotal_Due = total_due;

            InitializeComponent();
            mPos_Payment.BeginInitPayment();
            BindGrid();
            ConfigGrid();
            LoadLayout(ftsmain);
            // SetDeposit runs only when is_deposit is false.
            if (!mIs_Deposit)
            {
                SetDeposit();
            }
            UpdateInfo();
        }

        #endregion

        #region Private Methods

        private void BindGrid()
        {
            // The system variable is cast straight to int and used as the number of decimal places
            // for the EXCHANGE_RATE column.
            int decimal_exchange_rate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            grid.CreateGrid(mPos_Payment.DataSet, mPos_Payment.DataTable, mPos_Payment.TableName);
            grid.SetTextColumn(mPos_Payment.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(mPos_Payment.GetFieldInfo("PAYMENT_METHOD_ID"), false);
            grid.SetTextColumn(mPos_Payment.GetFieldInfo("PAYMENT_METHOD_NAME"), false);
            // The combo shows CURRENCY_NAME but stores CURRENCY_ID, with DM_CURRENCY from the same
            // DataSet as its source.
            grid.SetComboMultiColumn(mPos_Payment.GetFieldInfo("CURRENCY_ID"), mPos_Payment.DataSet.Tables["DM_CURRENCY"], "CURRENCY_NAME", "CURRENCY_ID", ComboComType.NameOnly, false);
            grid.SetNumberColumn(mPos_Payment.GetFieldInfo("EXCHANGE_RATE"), decimal_exchange_rate);
            grid.SetCalculatorColumn(mPos_Payment.GetFieldInfo("AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetCalculatorColumn(mPos_Payment.GetFieldInfo("AMOUNT_ORIG"), GARRERIAMain.TPSTNTE);
            // BindData is called after every column editor has been set up.
            grid.BindData();
        }

        /// <summary>
        /// Caps the first live deposit row at the total due and moves any excess into the first
        /// live deposit-return row. For example, with a due of 100 and a deposit AMOUNT of 150, the
        /// deposit row becomes 100 and the return row becomes 50. With a deposit of 80, the deposit
        /// stays 80, the excess is -20, and the return row becomes 0.
        /// </summary>
        private void SetDeposit()
        {
            string payment_method_deposit = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT");
            string payment_method_deposit_return = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");
            decimal total_deposit = 0;
            decimal total_amt = 0;

            // Only the first matching deposit row is used, because of the break. total_amt
            // therefore always holds that single row's AMOUNT.
            foreach (DataRow row in mPos_Payment.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (string)row["PAYMENT_METHOD_ID"] == payment_method_deposit)
                {
                    total_amt += (decimal)row["AMOUNT"];

                    row["AMOUNT_ORIG"] = mTotal_Due <= total_amt ? mTotal_Due : total_amt;
                    row["AMOUNT"] = mTotal_Due <= total_amt ? mTotal_Due : total_amt;

                    row.EndEdit();
                    // This can go negative when the deposit is smaller than the due. The return
                    // loop below treats any non-positive value as zero.
                    total_deposit = (total_amt - mTotal_Due);
                    break;
                }
            }

            // The return row is zeroed before the optional set, so it ends at 0 when there is no
            // deposit row or when the deposit does not exceed the due.
            foreach (DataRow row in mPos_Payment.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (string)row["PAYMENT_METHOD_ID"] == payment_method_deposit_return)
                {
                    row["AMOUNT_ORIG"] = 0;
                    row["AMOUNT"] = 0;


                    if (total_deposit > 0)
                    {
                        row["AMOUNT_ORIG"] = total_deposit;
                        row["AMOUNT"] = total_deposit;
                    }
                    row.EndEdit();
                    break;
                }
            }
        }

        /// <summary>
        /// Recomputes total paid from AMOUNT, leaving out debit and deposit-return rows, and
        /// refreshes the paid and balance labels with balance = due − paid. On the first call it
        /// also rebalances the cash and debit rows. On later calls, when not in deposit mode, it
        /// sets the debit row to the remainder.
        /// </summary>
        private void UpdateInfo()
        {

            decimal total_paid = 0;
            string payment_method_debit = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");
            string payment_method_deposit_return = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");
            
            DataRow debit_row = null;
            DataRow cash_row = null;

            // If several rows match, the loop keeps the last matching cash row and the last debit
            // row, because each match overwrites the earlier one.
            foreach (DataRow row in mPos_Payment.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (((string)row["PAYMENT_METHOD_ID"] != payment_method_debit)
                        && ((string)row["PAYMENT_METHOD_ID"] != payment_method_deposit_return))
                    {
                        // A cash row is only looked for on the first call, and only in the main
                        // currency, where AMOUNT_ORIG can be adjusted directly.
                        if (mIsFirst && (string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH")
                            && (string)row["CURRENCY_ID"] == GARRERIAMain.MainCurrency)
                        {
                            cash_row = row;
                        }
                        total_paid += (decimal)row["AMOUNT"];
                    }
                    else if ((string)row["PAYMENT_METHOD_ID"] == payment_method_debit)
                    {
                        debit_row = row;
                    }
                }
            }

            // The cash row takes whatever the due still lacks after paid and debit. For example,
            // with a due of 100, paid 30, debit 20 and cash AMOUNT_ORIG 0, cash becomes 50. With
            // paid 110 and debit 5, cash becomes -15. The debit row then absorbs that to -10,
            // which flips it so that cash is -10 and debit is 0.
            if (mIsFirst)
            {
                if (cash_row != null && debit_row != null)
                {
                    cash_row["AMOUNT_ORIG"] = (decimal)cash_row["AMOUNT_ORIG"] + mTotal_Due - total_paid - (decimal)debit_row["AMOUNT_ORIG"];
                    if ((decimal)cash_row["AMOUNT_ORIG"] < 0)
                    {
                        debit_row["AMOUNT_ORIG"] = (decimal)debit_row["AMOUNT_ORIG"] + (decimal)cash_row["AMOUNT_ORIG"];

                        if ((decimal)debit_row["AMOUNT_ORIG"] < 0)
                        {
                            cash_row["AMOUNT_ORIG"] = debit_row["AMOUNT_ORIG"];
                            debit_row["AMOUNT_ORIG"] = 0;
                        }
                        // The debit row is recalculated only when its AMOUNT_ORIG was changed. The
                        // cash row is always recalculated.
                        mPos_Payment.ColumnValueChanged(debit_row);
                    }
                    mPos_Payment.ColumnValueChanged(cash_row);
                }
                // Total paid is summed again after ColumnValueChanged, so the labels use the
                // AMOUNT values as they stand after any rebalancing.
                total_paid = 0;
                foreach (DataRow row in mPos_Payment.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted
                    && ((string)row["PAYMENT_METHOD_ID"] != payment_method_debit)
                    && ((string)row["PAYMENT_METHOD_ID"] != payment_method_deposit_return))
                    {
                        total_paid += (decimal)row["AMOUNT"];
                    }
                }
                mIsFirst = false;
            }
            else if (debit_row != null && !mIs_Deposit)
            {
                // After the first call, outside deposit mode, debit always takes the unpaid balance, measured in AMOUNT.
                // Overpayment makes it negative here, because this branch has no clamp.
                debit_row["AMOUNT_ORIG"] = mTotal_Due - total_paid;
                mPos_Payment.ColumnValueChanged(debit_row);
            }

            // The figure is rounded to TPSTVND places and formatted with the application culture.
            // An empty result is shown as "0", and the same applies to the balance below.
            txtTotal_Paid.Text = Functions.ConvertToString2(Functions.Round(total_paid, GARRERIAMain.TPSTVND), GARRERIAMain.GARRERIACultureInfo);
            if (txtTotal_Paid.Text.Trim() == string.Empty)
            {
                txtTotal_Paid.Text = "0";
            }
            txtBalance.Text = Functions.ConvertToString2(Functions.Round(mTotal_Due - total_paid, GARRERIAMain.TPSTVND), GARRERIAMain.GARRERIACultureInfo);
            if (txtBalance.Text.Trim() == string.Empty)
            {
                txtBalance.Text = "0";
            }
        }

        private void ConfigGrid()
        {
            // The view is set for cell-level multi-selection with no group panel, footer, filter
            // panel or alternating row colours. Column sorting is turned off on the grid.
            grid.ViewGrid.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            grid.ViewGrid.BorderStyle = BorderStyles.NoBorder;
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            grid.ViewGrid.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = false;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = false;
            grid.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            grid.ViewGrid.OptionsView.ShowFooter = false;
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            grid.AllowSortColumns = false;

            // These handlers are attached only here. ConfigGrid must therefore run exactly once,
            // or each event would fire its handler more than once.
            grid.ViewGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ViewGrid_ValidatingEditor);
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(ViewGrid_RowCellStyle);
            grid.ViewGrid.CustomUnboundColumnData += new CustomColumnDataEventHandler(ViewGrid_CustomUnboundColumnData);
            grid.ViewGrid.ShowingEditor += new CancelEventHandler(ViewGrid_ShowingEditor);
            grid.NumbericValueChanging += new NumbericValueChangingEventHandler(grid_NumbericValueChanging);
        }

        /// <summary>
        /// Handles AMOUNT_ORIG edits. It cancels the new value when the AMOUNT of the other counted
        /// rows plus this value, in main currency, would exceed the total due. For example, with a
        /// due of 100, others at 70 and a typed main-currency value of 40, the sum is 110, so the
        /// change is cancelled.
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
                        decimal exchange_rate;

                        string payment_method_debit = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");
                        string payment_method_deposit_return = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");

                        // It loops over grid row indices and skips the row being edited, because
                        // that row's new value is added separately below. Debit and deposit-return
                        // rows are left out, as they are in UpdateInfo.
                        for (int i = 0; i < grid.ViewGrid.RowCount; i++)
                        {
                            if (i != e.Row)
                            {
                                string payment_method = grid.GetValue(i, "PAYMENT_METHOD_ID").ToString();

                                if (payment_method != payment_method_debit && payment_method != payment_method_deposit_return)
                                {
                                    // The AMOUNT text is parsed with NumberStyles.Any in the
                                    // current culture.
                                    amount += decimal.Parse(grid.GetValue(i, "AMOUNT").ToString(), System.Globalization.NumberStyles.Any);

                                }
                            }
                        }

                        DataRow row = grid.ViewGrid.GetDataRow(e.Row);
                        exchange_rate = (decimal)row["EXCHANGE_RATE"];

                        // This compares against the MAIN_CURRENCY system var. ShowingEditor and
                        // UpdateInfo use GARRERIAMain.MainCurrency instead.
                        if ((string)row["CURRENCY_ID"] != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                        {
                            amount += Functions.GetAmount(GARRERIAMain, decimal.Parse(e.EventChanging.NewValue.ToString(), System.Globalization.NumberStyles.Any), exchange_rate);
                        }
                        else
                        {
                            amount += decimal.Parse(e.EventChanging.NewValue.ToString(), System.Globalization.NumberStyles.Any);
                        }

                        if (amount > mTotal_Due)
                        {
                            e.EventChanging.Cancel = true;
                        }
                    }
                    else
                    {
                        // An emptied AMOUNT_ORIG cell becomes 0 in both the event value and the
                        // grid cell.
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
        /// Decides editability for the focused row each time an editor is about to open. The checks
        /// run in order, and a later check can overturn an earlier one.
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            try
            {
                DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (row != null && row.RowState != DataRowState.Deleted)
                {
                    // Main-currency rows keep EXCHANGE_RATE and AMOUNT read-only, which leaves
                    // AMOUNT_ORIG as the value to type.
                    if ((string)row["CURRENCY_ID"] == GARRERIAMain.MainCurrency)
                    {
                        string columname = grid.ViewGrid.FocusedColumn.FieldName.ToUpper();
                        if (columname == "EXCHANGE_RATE" || columname == "AMOUNT")
                        {
                            e.Cancel = true;
                        }
                    }

                    // Debit, deposit and deposit-return rows are locked completely. UpdateInfo and
                    // SetDeposit maintain their values.
                    if ((string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT") 
                        || (string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT")
                        || (string)row["PAYMENT_METHOD_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN"))
                    {
                        e.Cancel = true;
                    }

                    // In deposit mode this decision replaces both earlier ones. The debit row
                    // opens for editing even in its locked columns, and every other row is locked.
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
        /// Supplies the unbound PAYMENT_METHOD_NAME column. Cash rows show their currency's name,
        /// and other rows show the payment method's name. The lookup uses Rows.Find, so it relies
        /// on the primary keys of DM_CURRENCY and DM_PAYMENT_METHOD, and a missing key shows an
        /// empty string.
        /// </summary>
        private void ViewGrid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                DataRow row = grid.ViewGrid.GetDataRow(e.RowHandle);
                if (row == null) return;

                string payment_method_cash = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH");
                string payment_method_name = string.Empty;

                if ((string)row["PAYMENT_METHOD_ID"] == payment_method_cash)
                {
                    DataRow current = this.mPos_Payment.DataSet.Tables["DM_CURRENCY"].Rows.Find(row["CURRENCY_ID"]);
                    if (current != null)
                    {
                        payment_method_name = (string)current["CURRENCY_NAME"];
                    }
                }
                else
                {
                    DataRow current = this.mPos_Payment.DataSet.Tables["DM_PAYMENT_METHOD"].Rows.Find(row["PAYMENT_METHOD_ID"]);
                    if (current != null)
                    {
                        payment_method_name = (string)current["PAYMENT_METHOD_NAME"];
                    }
                }

                // The name is worked out for every unbound request, but a value is only supplied
                // when this string column is being read. Set-data requests are ignored.
                if (e.Column.UnboundType == DevExpress.Data.UnboundColumnType.String
                    && e.Column.FieldName.Trim().ToUpper() == "PAYMENT_METHOD_NAME"
                    && e.IsGetData)
                {
                    e.Value = payment_method_name;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shows the name column in bold on the control background colour, so it reads as a label
        /// rather than an input.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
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
        /// Commits a validated cell edit and then recalculates. The value is written and the edit
        /// ended before ColumnValueChanged reads the row. UpdateInfo then runs so the labels and
        /// debit row reflect the new amounts.
        /// </summary>
        private void ViewGrid_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.BaseEdit editor = null;
                try { editor = grid.ViewGrid.ActiveEditor; }
                catch { }

                // Lookup editors, such as the CURRENCY_ID combo, return here without writing back,
                // recalculating or updating the totals.
                if (grid.ViewGrid.ActiveEditor is LookUpEdit) return;

                // Only editors with a non-null Tag, on a focused data row (handle ≥ 0), are
                // handled. Other edits are left to the grid's default behaviour.
                if (editor != null
                    && editor.Tag != null
                    && grid.ViewGrid.FocusedColumn != null
                    && grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = grid.ViewGrid.FocusedColumn;
                    int row = grid.ViewGrid.FocusedRowHandle;

                    if (e.Value != null)
                    {
                        grid.SetValue(row, col.FieldName, e.Value);
                    }
                    else
                    {
                        // A null value from the editor is stored as 0.
                        grid.SetValue(row, col.FieldName, 0);
                    }

                    grid.EndEdit();

                    DataRow current = grid.ViewGrid.GetDataRow(row);
                    if (current != null)
                    {
                        mPos_Payment.ColumnValueChanged(current);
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
        /// Restores column settings saved under this form's name and the "GRID" key. A first pass
        /// sets visible indexes, with the column's absolute index as the default. A second pass
        /// loads the full column info, which sets the index again along with width, editability,
        /// filter, caption, left fixing, summary and required flag.
        /// </summary>
        protected virtual void LayoutGrid()
        {
            //Set Visible Index
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
            {
                col.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "GRID", col.FieldName, col.AbsoluteIndex);
            }

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "GRID", col.FieldName);

                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                col.OptionsColumn.AllowEdit = info.Enabled;
                col.OptionsFilter.AllowFilter = info.Filtered;
                col.Caption = info.DisplayName;
                col.Fixed = info.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                if (info.IsSum)
                {
                    this.grid.SetSummary(col, info.SumType);
                }

                // Columns that implement IRequire get their required flag, and required columns
                // get the Info background colour.
                if (col is GARRERIA.Base.Controls.IRequire)
                {
                    ((GARRERIA.Base.Controls.IRequire)col).Require = info.Require;

                    if (((GARRERIA.Base.Controls.IRequire)col).Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Japanese and Lao interfaces switch the grid to a font with those scripts.
            if (this.GARRERIAMain.Language == Language.JP)
            {
                this.grid.SetFont("Arial Unicode MS");
            }

            if (this.GARRERIAMain.Language == Language.LAOS)
            {
                 this.grid.SetFont("Saysettha OT");
            }
        }

        /// <summary>
        /// Saves column settings only in OrgMode, and only for columns whose current state differs
        /// from what LoadColumnInfo returns. This avoids rewriting unchanged entries.
        /// </summary>
        protected virtual void SaveGridLayout()
        {
            if (this.GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.OrgMode)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
                {
                    // Columns that do not implement IRequire are compared as required but saved
                    // with a value of 0.
                    bool require = true;
                    int requireValue = 0;

                    if (col is GARRERIA.Base.Controls.IRequire)
                    {
                        requireValue = ((GARRERIA.Base.Controls.IRequire)col).Require ? 1 : 0;
                        require = ((GARRERIA.Base.Controls.IRequire)col).Require ? true : false;
                    }

                    string sumType = string.Empty;
                    string sumFormat = string.Empty;

                    bool isSum = col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.None ? false : true;
                    bool isFix = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left ? true : false;

                    if (isSum)
                    {
                        sumType = this.GARRERIAMain.GridManager.SummaryItemText(col.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo info = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "GRID", col.FieldName);

                    if (info.VisibleIndex != col.VisibleIndex ||
                        info.Enabled != col.OptionsColumn.AllowEdit ||
                        info.Visible != col.Visible ||
                        info.Width != col.Width ||
                        info.Enabled != col.OptionsFilter.AllowFilter ||
                        info.Require != require ||
                        info.FixColumn != isFix ||
                        info.IsSum != isSum ||
                        info.SumType != sumType)
                    {
                        this.GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "GRID", col.FieldName, col.OptionsColumn.AllowEdit, col.Visible, col.Width, col.VisibleIndex, requireValue, col.OptionsFilter.AllowFilter, isFix, isSum, sumType, sumFormat);
                    }
                }
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Marks the result as accepted. OnClosing then calls EndInitPayment.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)	
        {
            this.mOk = true;
            this.Close();
        }

        /// <summary>
        /// Marks the result as cancelled. OnClosing then rejects the table's changes.
        /// </summary>
        private void btnCanel_Click(object sender, EventArgs e)
        {
            this.mOk = false;
            this.Close();
        }

        #endregion

        #region Public Methods
        
        /// <summary>
        /// Saves the base form layout and then the grid columns.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            this.SaveGridLayout();
        }

        /// <summary>
        /// Lays out the grid and shows the total due, rounded and culture-formatted like the other
        /// labels, with "0" in place of an empty result.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            
            this.LayoutGrid();

            txtTotal_Due.Text = Functions.ConvertToString2(Functions.Round(mTotal_Due, GARRERIAMain.TPSTVND), GARRERIAMain.GARRERIACultureInfo);

            if (txtTotal_Due.Text.Trim() == string.Empty)
            {
                txtTotal_Due.Text = "0";
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Ends or rolls back the payment edit, depending on mOk. An exception anywhere cancels the
        /// close and keeps the form open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                if (this.mOk)
                {
                    mPos_Payment.EndInitPayment();
                }
                else
                {
                    // RejectChanges discards the grid edits, and any made by SetDeposit and
                    // UpdateInfo, back to the table's last accepted state.
                    this.mPos_Payment.DataTable.RejectChanges();
                }

                // The window is put back to Normal before SaveLayout runs.
                if (this.WindowState != FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Normal;
                }

                this.SaveLayout(this.GARRERIAMain);
                this.DestroyCustomization();
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Reports which button closed the form. Callers read it after the form has closed.
        /// </summary>
        public bool Ok
        {
            get
            {
                return this.mOk;
            }
        }
        #endregion

        /// <summary>
        /// Gives the customization form this grid, so user column changes apply to it.
        /// </summary>
        protected override GARRERIA.Base.Forms.CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            return new CustomizationForm(this, this.grid, ftsmain);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out the payment grid docked at the top, with the total, paid and balance labels and
        /// the Ok and Cancel buttons below it, inside the base form's group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.palMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.panel = new GARRERIA.Base.Controls.GARRERIAShadowPanel2();
            this.txtBalance = new GARRERIA.Base.Controls.GARRERIALabel();
            this.txtTotal_Paid = new GARRERIA.Base.Controls.GARRERIALabel();
            this.txtTotal_Due = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblBalance = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblTotal_Paid = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblTotal_Due = new GARRERIA.Base.Controls.GARRERIALabel();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.palMain);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(435, 484);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderColor = System.Drawing.Color.Empty;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.btnOk);
            this.palMain.Controls.Add(this.panel);
            this.palMain.Controls.Add(this.btnCancel);
            this.palMain.Controls.Add(this.grid);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Name = "palMain";
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(435, 484);
            this.palMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palMain.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(246, 445);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 30);
            this.btnOk.TabIndex = 25;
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
            this.panel.GradientColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.panel.Location = new System.Drawing.Point(136, 350);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(292, 88);
            this.panel.TabIndex = 24;
            // 
            // txtBalance
            // 
            this.txtBalance.BackColor = System.Drawing.Color.Transparent;
            this.txtBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBalance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.txtBalance.HelpText = "";
            this.txtBalance.Location = new System.Drawing.Point(133, 58);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(147, 23);
            this.txtBalance.TabIndex = 5;
            this.txtBalance.Text = "0";
            this.txtBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTotal_Paid
            // 
            this.txtTotal_Paid.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Paid.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.txtTotal_Paid.HelpText = "";
            this.txtTotal_Paid.Location = new System.Drawing.Point(133, 32);
            this.txtTotal_Paid.Name = "txtTotal_Paid";
            this.txtTotal_Paid.Size = new System.Drawing.Size(147, 23);
            this.txtTotal_Paid.TabIndex = 4;
            this.txtTotal_Paid.Text = "0";
            this.txtTotal_Paid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTotal_Due
            // 
            this.txtTotal_Due.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Due.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.txtTotal_Due.HelpText = "";
            this.txtTotal_Due.Location = new System.Drawing.Point(133, 6);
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
            this.lblBalance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.lblBalance.HelpText = "";
            this.lblBalance.Location = new System.Drawing.Point(8, 58);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(100, 23);
            this.lblBalance.TabIndex = 2;
            this.lblBalance.Text = "Balance:";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal_Paid
            // 
            this.lblTotal_Paid.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Paid.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.lblTotal_Paid.HelpText = "";
            this.lblTotal_Paid.Location = new System.Drawing.Point(8, 32);
            this.lblTotal_Paid.Name = "lblTotal_Paid";
            this.lblTotal_Paid.Size = new System.Drawing.Size(100, 23);
            this.lblTotal_Paid.TabIndex = 1;
            this.lblTotal_Paid.Text = "Total paid:";
            this.lblTotal_Paid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal_Due
            // 
            this.lblTotal_Due.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Due.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.lblTotal_Due.HelpText = "";
            this.lblTotal_Due.Location = new System.Drawing.Point(8, 6);
            this.lblTotal_Due.Name = "lblTotal_Due";
            this.lblTotal_Due.Size = new System.Drawing.Size(100, 23);
            this.lblTotal_Due.TabIndex = 0;
            this.lblTotal_Due.Text = "Total due:";
            this.lblTotal_Due.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(340, 445);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCanel_Click);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(435, 342);
            this.grid.TabIndex = 21;
            // 
            // FrmPos_Payment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 484);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPos_Payment";
            this.Text = "Pos payment";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
