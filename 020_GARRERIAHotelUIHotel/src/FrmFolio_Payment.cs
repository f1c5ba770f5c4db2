/*
 * Shows the payment lines of one folio split in a grid and lets the user edit them. It keeps the
 * amount paid within the split's total due and keeps a balancing debit line in step. The
 * constructor opens the payment for the split, binds and configures the grid, and loads the saved
 * layout. It then sums the due amount from the billing rows, fills in the deposit and
 * deposit-return amounts, and runs UpdateInfo to spread what is still due. Grid edit events hand
 * each changed row back to the payment object and run UpdateInfo again, which also refreshes the
 * total paid and balance labels. Closing through Print commits the split with EndInitPayment;
 * closing any other way rejects all pending changes on the payment table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Modal folio payment dialog. After it closes, callers read Print to learn whether the payment
    /// was committed or rolled back.
    /// </summary>
    public class FrmFolio_Payment : FrmBaseForm
    {
        #region Variables

        private System.ComponentModel.IContainer components = null;
        private GARRERIAShadowPanel palMain;
        private GARRERIAShadowPanel2 panel;
        private GARRERIALabel txtBalance;
        private GARRERIALabel txtTotal_Paid;
        private GARRERIALabel txtTotal_Due;
        private GARRERIALabel lblBalance;
        private GARRERIALabel lblTotal_Paid;
        private GARRERIALabel lblTotal_Due;
        /// <summary>
        /// Payment business object shared with the caller. Its DataSet holds the payment rows and
        /// the DM_CURRENCY, DM_PAYMENT_METHOD and DM_PR_DETAIL lookup tables used here.
        /// </summary>
        private Ht_Folio_Payment mHt_Folio_Payment = null;
        /// <summary>
        /// Billing object, read for the split's TOTAL_AMOUNT and asked whether this split is the
        /// last folio or group payment.
        /// </summary>
        private Ht_Folio_Billing mHt_Folio_Billing = null;
        /// <summary>
        /// Split whose rows are shown. It drives the grid filter and every row scan in this form.
        /// </summary>
        private short mSplit_No_Id = 0;
        /// <summary>
        /// Sum of TOTAL_AMOUNT over the split's billing rows, filled once by GetTotalDue.
        /// NumbericValueChanging uses it as the cap on what can be paid.
        /// </summary>
        private decimal mTotal_Due = 0;
        /// <summary>
        /// Starts with the deposit passed in by the caller; SetDeposit then adds the AMOUNT of the
        /// split's deposit row to it.
        /// </summary>
        private decimal mDeposit = 0;
        /// <summary>
        /// Set by the Print and Close buttons. OnClosing reads it to choose between EndInitPayment
        /// and RejectChanges.
        /// </summary>
        private bool mPrint = false;
        /// <summary>
        /// True until the first UpdateInfo finishes. That first run puts the remaining due on the
        /// main-currency cash line, while later runs only adjust the debit line.
        /// </summary>
        private bool mIsFirst = true;
        /// <summary>
        /// Selects IsLastFolioPayment or IsLastGroupPayment in SetDeposit when deciding whether any
        /// deposit is returned.
        /// </summary>
        private HotelEnum.FolioPaymentUseIn mUseIn;
        private GARRERIAButton btnClose;
        private GARRERIADataGrid grid;
        private GARRERIAButton btnPrint;
        private GARRERIANameIDCom txtPr_Detail_Id;

        #endregion

        #region Subroutines

        /// <summary>
        /// Builds the controls only and sets no business objects.
        /// </summary>
        public FrmFolio_Payment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of the calls below matters. The fields must be set before BeginInitPayment.
        /// ConfigGrid reads the SPLIT_NO_ID column that BindGrid creates. LoadLayout walks the
        /// finished columns. GetTotalDue must run before SetDeposit, because the deposit is capped
        /// at mTotal_Due.
        /// </summary>
        public FrmFolio_Payment(GARRERIAMain ftsmain, Ht_Folio_Payment ht_folio_payment, Ht_Folio_Billing ht_folio_billing,
            short split_no_id, object pr_key, string pr_detail_id, decimal deposit, HotelEnum.FolioPaymentUseIn usein)
            : base(ftsmain, true)
        {
            this.mHt_Folio_Payment = ht_folio_payment;
            this.mHt_Folio_Billing = ht_folio_billing;
            this.mSplit_No_Id = split_no_id;
            this.mDeposit = deposit;
            this.mUseIn = usein;

            this.InitializeComponent();

            // Opened before the grid binds to the payment table. OnClosing pairs it with
            // EndInitPayment only when the dialog closes through Print.
            this.mHt_Folio_Payment.BeginInitPayment(this.mSplit_No_Id, pr_key, pr_detail_id);

            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout(base.GARRERIAMain);

            // SetDeposit and UpdateInfo both use mTotal_Due, so it has to be summed first.
            this.GetTotalDue();
            this.SetDeposit();
            this.SetControls();

            // The first call runs with mIsFirst still true, so the cash line absorbs the remaining
            // due.
            this.UpdateInfo();
        }

        private void BindGrid()
        {
            // Precision for the exchange rate column. The cast assumes the system variable is
            // stored as an int.
            int decimal_placed = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            this.grid.CreateGrid(
                this.mHt_Folio_Payment.DataSet,
                this.mHt_Folio_Payment.DataTable,
                this.mHt_Folio_Payment.TableName);

            this.grid.SetTextColumn(this.mHt_Folio_Payment.GetFieldInfo("PR_KEY"), false);
            this.grid.SetTextColumn(this.mHt_Folio_Payment.GetFieldInfo("FR_KEY"), false);
            this.grid.SetNumberColumn(this.mHt_Folio_Payment.GetFieldInfo("LIST_ORDER"), 0);
            this.grid.SetNumberColumn(this.mHt_Folio_Payment.GetFieldInfo("SPLIT_NO_ID"), 0);
            this.grid.SetTextColumn(this.mHt_Folio_Payment.GetFieldInfo("PAYMENT_METHOD_ID"), false);
            this.grid.SetTextColumn(this.mHt_Folio_Payment.GetFieldInfo("PAYMENT_METHOD_NAME"), false);

            // Currency_Id
            this.grid.SetComboMultiColumn(
                this.mHt_Folio_Payment.GetFieldInfo("CURRENCY_ID"),
                this.mHt_Folio_Payment.DataSet.Tables["DM_CURRENCY"],
                "CURRENCY_NAME",
				"CURRENCY_ID",
                ComboComType.NameOnly,
                false);
            this.grid.SetNumberColumn(this.mHt_Folio_Payment.GetFieldInfo("EXCHANGE_RATE"), decimal_placed);

            // AMOUNT uses the TPSTVND precision, the same precision later used to round the total
            // labels. AMOUNT_ORIG uses TPSTNTE.
            this.grid.SetCalculatorColumn(this.mHt_Folio_Payment.GetFieldInfo("AMOUNT"), this.GARRERIAMain.TPSTVND);
            this.grid.SetCalculatorColumn(this.mHt_Folio_Payment.GetFieldInfo("AMOUNT_ORIG"), this.GARRERIAMain.TPSTNTE);

            this.grid.BindData();
        }

            #region Event grid

        /// <summary>
        /// Kiểm tra thay đổi số tiền khi không vượt quá số tiền nợ
        /// </summary>
        private void grid_NumbericValueChanging(object sender, GridNumbericValueChangingEventArgs e)
        {
            // Cancels any AMOUNT_ORIG edit that would push the split's total paid above
            // mTotal_Due. It sums AMOUNT over every other visible row except debit and
            // deposit-return rows, then adds the typed value. For example, with 1,000,000 due,
            // other rows holding 600,000, and 500,000 typed in main currency, the total is
            // 1,100,000 and the edit is refused.
            try
            {
                if (e.Col.FieldName.Trim().ToUpper().Equals("AMOUNT_ORIG"))
                {
                    // An emptied cell is not checked against the cap; it becomes 0 in both the
                    // editor and the row.
                    if (e.EventChanging.NewValue.ToString() != string.Empty)
                    {
                        decimal total_paid = 0;
                        string payment_cash = (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");
                        string payment_deposit = (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");

                        // Row handles 0 to RowCount-1 cover only the rows that pass the split
                        // filter set in ConfigGrid.
                        for (int i = 0; i < this.grid.ViewGrid.RowCount; i++)
                        {
                            // The edited row is skipped because its stored AMOUNT is about to be
                            // replaced by the typed value.
                            if (i != e.Row)
                            {
                                string payment_method = this.grid.GetValue(i, "PAYMENT_METHOD_ID").ToString();

                                if (payment_method != payment_cash
                                    && payment_method != payment_deposit)
                                {
                                    total_paid += decimal.Parse(
                                        this.grid.GetValue(i, "AMOUNT").ToString(),
                                        System.Globalization.NumberStyles.Any);
                                }
                            }
                        }

                        DataRow dr_current = this.grid.ViewGrid.GetDataRow(e.Row);

                        decimal exchange_rate = (decimal)dr_current["EXCHANGE_RATE"];

                        // Foreign-currency input is converted with Functions.GetAmount and the
                        // row's exchange rate, so the cap is checked in main-currency terms.
                        if ((string)dr_current["CURRENCY_ID"] != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                        {
                            total_paid += Functions.GetAmount(
                                base.GARRERIAMain,
                                decimal.Parse(e.EventChanging.NewValue.ToString(), System.Globalization.NumberStyles.Any),
                                exchange_rate);
                        }
                        else
                        {
                            total_paid += decimal.Parse(
                                e.EventChanging.NewValue.ToString(),
                                System.Globalization.NumberStyles.Any);
                        }

                        // kiem tra noi dung thay doi khong vuot qua tong so renbevan can thanh toan
                        if (total_paid > this.mTotal_Due)
                        {
                            // Cancelling keeps the cell's previous value.
                            e.EventChanging.Cancel = true;
                        }
                    }
                    else
                    {
                        e.EventChanging.NewValue = 0;
                        this.grid.SetValue(e.Row, e.Col, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to the exception manager and are not allowed to escape the grid
                // event.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Kiem tra noi dung thay doi chi tiet thanh toan
        /// </summary>
        private void ViewGrid_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Writes the validated value straight into the focused data row and ends the edit. The
            // payment object and UpdateInfo therefore see the new value at once, not when the row
            // loses focus. A null value is stored as 0.
            try
            {
                BaseEdit editor = null;
                // lay editor trong khi active
                try
                {
                    // Reading ActiveEditor is guarded. If it throws, editor stays null and nothing
                    // is written.
                    editor = this.grid.ViewGrid.ActiveEditor;
                }
                catch (Exception) { }
                // Lookup editors return early, so their values are not pushed through this path.
                if (this.grid.ViewGrid.ActiveEditor is LookUpEdit)
                {
                    return;
                }
                if (editor != null && editor.Tag != null
                    && this.grid.ViewGrid.FocusedColumn != null
                    && this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    GridColumn focusCol = this.grid.ViewGrid.FocusedColumn;
                    int focusRowHandle = this.grid.ViewGrid.FocusedRowHandle;

                    // dua vao datatable
                    if (e.Value != null)
                    {
                        this.grid.SetValue(focusRowHandle, focusCol.FieldName, e.Value);
                    }
                    else
                    {
                        this.grid.SetValue(focusRowHandle, focusCol.FieldName, 0);
                    }

                    // end edit
                    this.grid.EndEdit();

                    DataRow drCurrent = this.grid.ViewGrid.GetDataRow(focusRowHandle);
                    if (drCurrent != null)
                    {
                        // The payment object updates the row first, then UpdateInfo recomputes the
                        // debit line and the labels from the table.
                        this.mHt_Folio_Payment.ColumnValueChanged(drCurrent);
                        this.UpdateInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Cho phep thay doi chi tiet thanh toan hay khong?
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Decides which cells may be edited. Rows from another shift (HT_SHIFT_PR_KEY not
            // equal to the user's POS shift key) are fully read-only. Main-currency rows lock
            // EXCHANGE_RATE and AMOUNT, leaving AMOUNT_ORIG editable. Debit, deposit and
            // deposit-return rows are locked entirely, because SetDeposit and UpdateInfo set their
            // amounts.
            try
            {
                DataRow drCurrent = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
                if (drCurrent != null && drCurrent.RowState != DataRowState.Deleted)
                {
                    if (drCurrent["HT_SHIFT_PR_KEY"].Equals(this.GARRERIAMain.UserInfo.POSShiftKey))
                    {
                        if ((string)drCurrent["CURRENCY_ID"] == this.GARRERIAMain.MainCurrency)
                        {
                            // Relies on a focused column being present whenever an editor is about
                            // to open.
                            string fieldname = this.grid.ViewGrid.FocusedColumn.FieldName.ToUpper();
                            if (fieldname == "EXCHANGE_RATE" || fieldname == "AMOUNT")
                            {
                                e.Cancel = true;
                            }
                        }
                        if ((string)drCurrent["PAYMENT_METHOD_ID"] == (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT")
                            || (string)drCurrent["PAYMENT_METHOD_ID"] == (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT")
                            || (string)drCurrent["PAYMENT_METHOD_ID"] == (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN"))
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Change payment_method_name column
        /// </summary>
        private void ViewGrid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Fills the unbound PAYMENT_METHOD_NAME column. Cash rows (PAYMENT_METHOD_CASH) show
            // their currency's name; all other rows show the name from DM_PAYMENT_METHOD.
            // Rows.Find needs primary keys on both lookup tables, and a missing match leaves the
            // text empty.
            try
            {
                DataRow dr = this.grid.ViewGrid.GetDataRow(e.RowHandle);
                if (dr == null)
                {
                    return;
                }
                string payment_cash = (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH");
                string description = string.Empty;
                if ((string)dr["PAYMENT_METHOD_ID"] == payment_cash)
                {
                    DataRow rowCurrency = this.mHt_Folio_Payment.DataSet.Tables["DM_CURRENCY"].Rows.Find(dr["CURRENCY_ID"]);
                    if (rowCurrency != null)
                    {
                        description = (string)rowCurrency["CURRENCY_NAME"];
                    }
                }
                else
                {
                    DataRow rowPaymentMethod = this.mHt_Folio_Payment.DataSet.Tables["DM_PAYMENT_METHOD"].Rows.Find(dr["PAYMENT_METHOD_ID"]);
                    if (rowPaymentMethod != null)
                    {
                        description = (string)rowPaymentMethod["PAYMENT_METHOD_NAME"];
                    }
                }

                // Only a get request for the string column PAYMENT_METHOD_NAME receives a value;
                // set requests are ignored.
                switch (e.Column.UnboundType)
                {
                    case DevExpress.Data.UnboundColumnType.String:
                        if (e.Column.FieldName.Trim().ToUpper() == "PAYMENT_METHOD_NAME")
                        {
                            if (e.IsGetData)
                            {
                                e.Value = description;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Dinh dang mau cot mo ta phuong thuc thanh toan
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // The grey background and bold font set the computed description column apart from
                // the editable cells.
                if (e.Column.FieldName == "PAYMENT_METHOD_NAME")
                {
                    e.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
            #endregion

        /// <summary>
        /// Sets up the view and attaches the event handlers. It runs once, from the constructor,
        /// after BindGrid has created the columns.
        /// </summary>
        private void ConfigGrid()
        {
            // config grid
            this.grid.ViewGrid.FocusRectStyle = DrawFocusRectStyle.None;
            this.grid.ViewGrid.BorderStyle = BorderStyles.NoBorder;
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
            this.grid.ViewGrid.OptionsSelection.MultiSelectMode = 
                GridMultiSelectMode.CellSelect;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = false;
            this.grid.ViewGrid.OptionsView.EnableAppearanceOddRow = false;
            this.grid.ViewGrid.Appearance.EvenRow.BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.grid.ViewGrid.OptionsView.ShowFooter = false;
            this.grid.ViewGrid.OptionsView.ShowFilterPanelMode = 
                DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grid.AllowSortColumns = false;

            // filter 
            string strDisplayFilter = string.Format(
                "[" + this.grid.ViewGrid.Columns["SPLIT_NO_ID"].Caption 
                + "] = {0}", 
                this.mSplit_No_Id);

            // Limits the view to this split's rows, so every row handle used in the events and in
            // SetPrDetailId refers only to this split. The filter panel is hidden above.
            this.grid.ViewGrid.Columns["SPLIT_NO_ID"].FilterInfo = new ColumnFilterInfo(
                "[SPLIT_NO_ID] = " + this.mSplit_No_Id,
                strDisplayFilter,
                this.mSplit_No_Id,
                ColumnFilterType.Custom);

            // kiem tra thay noi dung thay doi
            this.grid.ViewGrid.ValidatingEditor += new BaseContainerValidateEditorEventHandler(ViewGrid_ValidatingEditor);
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
            this.grid.ViewGrid.CustomUnboundColumnData += new CustomColumnDataEventHandler(ViewGrid_CustomUnboundColumnData);
            this.grid.ViewGrid.ShowingEditor += new System.ComponentModel.CancelEventHandler(ViewGrid_ShowingEditor);
            this.grid.NumbericValueChanging += new NumbericValueChangingEventHandler(grid_NumbericValueChanging);
        }

        /// <summary>
        /// Adds to mTotal_Due rather than assigning it, so it depends on starting from 0 and being
        /// called only once. Deleted billing rows are skipped.
        /// </summary>
        private void GetTotalDue()
        {
            foreach (DataRow dr in this.mHt_Folio_Billing.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if ((short)dr["SPLIT_NO_ID"] == this.mSplit_No_Id)
                    {
                        this.mTotal_Due += (decimal)dr["TOTAL_AMOUNT"];
                    }
                }
            }

            this.txtTotal_Due.Text = Functions.ConvertToString2(
                Functions.Round(this.mTotal_Due, this.GARRERIAMain.TPSTVND),
                this.GARRERIAMain.GARRERIACultureInfo);

            // If the formatted text comes back empty, the label shows "0" instead.
            if (this.txtTotal_Due.Text.Trim() == string.Empty)
            {
                this.txtTotal_Due.Text = "0";
            }
        }

        /// <summary>
        /// First it finds the split's first deposit row, adds its AMOUNT to mDeposit, and caps both
        /// of that row's amounts at mTotal_Due. A return amount is computed only when this split is
        /// the last folio or group payment, chosen by mUseIn. Then it writes that return into the
        /// split's first deposit-return row. For example, with 800 due and a deposit of 1000, the
        /// deposit row becomes 800 and the return becomes 200.
        /// </summary>
        private void SetDeposit()
        {
            string payment_deposit = (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT");
            string payment_deposit_return = (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");
            decimal deposit_return = 0;

            foreach (DataRow dr in this.mHt_Folio_Payment.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if ((short)dr["SPLIT_NO_ID"] == this.mSplit_No_Id)
                    {
                        if ((string)dr["PAYMENT_METHOD_ID"] == payment_deposit)
                        {
                            this.mDeposit += (decimal)dr["AMOUNT"];

                            dr["AMOUNT_ORIG"] = this.mTotal_Due <= this.mDeposit ? this.mTotal_Due : this.mDeposit;
                            dr["AMOUNT"] = this.mTotal_Due <= this.mDeposit ? this.mTotal_Due : this.mDeposit;
                            dr.EndEdit();

                            if (this.mUseIn == HotelEnum.FolioPaymentUseIn.FolioPaymentForRegularRes)
                            {
                                if (this.mHt_Folio_Billing.IsLastFolioPayment(this.mSplit_No_Id))
                                {
                                    deposit_return = this.mDeposit - this.mTotal_Due;
                                }
                            }
                            else
                            {
                                if (this.mHt_Folio_Billing.IsLastGroupPayment(this.mSplit_No_Id))
                                {
                                    deposit_return = this.mDeposit - this.mTotal_Due;
                                }
                            }
                            // Only the first matching deposit row is used.
                            break;
                        }
                    }
                }
            }

            foreach (DataRow dr in this.mHt_Folio_Payment.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if ((short)dr["SPLIT_NO_ID"] == this.mSplit_No_Id)
                    {
                        if ((string)dr["PAYMENT_METHOD_ID"] == payment_deposit_return)
                        {
                            // Cleared first, so when the deposit does not exceed the due, or this
                            // is not the last payment, the return row ends at 0 and not at a
                            // negative value.
                            dr["AMOUNT_ORIG"] = 0;
                            dr["AMOUNT"] = 0;

                            if (deposit_return > 0)
                            {
                                dr["AMOUNT_ORIG"] = deposit_return;
                                dr["AMOUNT"] = deposit_return;
                            }
                            dr.EndEdit();

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update information
        /// </summary>
        private void UpdateInfo()
        {
            #region "Tính toán và set"

            // Sums AMOUNT over the split's rows, leaving out the debit row (PAYMENT_METHOD_DEBIT,
            // held in payment_cash) and the deposit-return row (held in payment_deposit). While
            // doing so it records the debit row and, on the first run, a main-currency cash row.
            // The first run balances the due onto that cash line; later runs set the debit line to
            // whatever is still unpaid.
            decimal total_paid = 0;

            string payment_cash = (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");
            string payment_deposit = (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");

            DataRow drDebit = null;
            DataRow drCurrentPayment = null;

            foreach (DataRow dr in this.mHt_Folio_Payment.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted
                    && (short)dr["SPLIT_NO_ID"] == this.mSplit_No_Id)
                {
                    if ((string)dr["PAYMENT_METHOD_ID"] != payment_cash && (string)dr["PAYMENT_METHOD_ID"] != payment_deposit)
                    {
                        // If several main-currency cash rows match, the last one scanned wins.
                        if (this.mIsFirst
                            && (string)dr["PAYMENT_METHOD_ID"] == (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH")
                            && (string)dr["CURRENCY_ID"] == this.GARRERIAMain.MainCurrency)
                        {
                            drCurrentPayment = dr;
                        }
                        total_paid += (decimal)dr["AMOUNT"];
                    }
                    else if ((string)dr["PAYMENT_METHOD_ID"] == payment_cash)
                    {
                        drDebit = dr;
                    }
                }
            }

            if (this.mIsFirst == true)
            {
                if (drCurrentPayment != null && drDebit != null)
                {
                    // The cash line takes up the remaining due, less any debit. For example, with
                    // 1000 due, 300 paid, a cash AMOUNT_ORIG of 100 and a debit of 0, the cash
                    // line becomes 100 + 1000 - 300 - 0 = 800.
                    drCurrentPayment["AMOUNT_ORIG"] = (decimal)drCurrentPayment["AMOUNT_ORIG"] + this.mTotal_Due - total_paid - (decimal)drDebit["AMOUNT_ORIG"];

                    // An overshoot is moved into the debit line. For example, with 1000 due, 1000
                    // paid, cash 100 and debit 200, the cash line comes to -100, the debit becomes
                    // 100 and the cash line is set to 0. If the debit would go below zero, the
                    // cash line keeps that negative value and the debit becomes 0.
                    if ((decimal)drCurrentPayment["AMOUNT_ORIG"] < 0)
                    {
                        drDebit["AMOUNT_ORIG"] = (decimal)drDebit["AMOUNT_ORIG"] + (decimal)drCurrentPayment["AMOUNT_ORIG"];

                        if ((decimal)drDebit["AMOUNT_ORIG"] < 0)
                        {
                            drCurrentPayment["AMOUNT_ORIG"] = drDebit["AMOUNT_ORIG"];
                            drDebit["AMOUNT_ORIG"] = 0;
                        }
                        else
                        {
                            drCurrentPayment["AMOUNT_ORIG"] = 0;
                        }
                        this.mHt_Folio_Payment.ColumnValueChanged(drDebit);
                    }

                    this.mHt_Folio_Payment.ColumnValueChanged(drCurrentPayment);
                }

                // calculate total paid again
                total_paid = 0;

                foreach (DataRow dr in this.mHt_Folio_Payment.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted
                        && (short)dr["SPLIT_NO_ID"] == this.mSplit_No_Id)
                    {
                        if ((string)dr["PAYMENT_METHOD_ID"] != payment_cash && (string)dr["PAYMENT_METHOD_ID"] != payment_deposit)
                        {
                            total_paid += (decimal)dr["AMOUNT"];
                        }
                    }
                }

                // Once cleared, later edits only move the debit line.
                this.mIsFirst = false;
            }
            else
            {
                if (drDebit != null)
                {
                    // For example, with 1000 due and 700 paid, the debit AMOUNT_ORIG becomes 300.
                    drDebit["AMOUNT_ORIG"] = this.mTotal_Due - total_paid;
                    this.mHt_Folio_Payment.ColumnValueChanged(drDebit);
                }
            }

            this.txtTotal_Paid.Text = Functions.ConvertToString2(
                Functions.Round(total_paid, this.GARRERIAMain.TPSTVND),
                this.GARRERIAMain.GARRERIACultureInfo);

            if (this.txtTotal_Paid.Text.Trim() == string.Empty)
            {
                this.txtTotal_Paid.Text = "0";
            }

            this.txtBalance.Text = Functions.ConvertToString2(
                Functions.Round((this.mTotal_Due - total_paid), this.GARRERIAMain.TPSTVND),
                this.GARRERIAMain.GARRERIACultureInfo);

            if (this.txtBalance.Text.Trim() == string.Empty)
            {
                this.txtBalance.Text = "0";
            }

            // cho phep nhap Pr_detail_id hay khong?
            if (drDebit != null && (decimal)drDebit["AMOUNT_ORIG"] != 0)
            {
                this.txtPr_Detail_Id.Enabled = true;
            }
            else
            {
                this.txtPr_Detail_Id.Enabled = false;
            }

            #endregion
        }

        #region Layout

        /// <summary>
        /// The first pass sets each column's position from the stored value, falling back to its
        /// absolute index. The second pass loads the full stored column info and applies position,
        /// width, editability, filtering, caption, left fixing, summaries and the required flag.
        /// Required columns get the Info background colour.
        /// </summary>
        protected virtual void LayoutGrid()
        {
            #region Get layout from database

            foreach (GridColumn col in this.grid.ViewGrid.Columns)
            {
                col.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(
                    this.Name,
                    "GRID",
                    col.FieldName,
                    col.AbsoluteIndex);
            }

            foreach (GridColumn col in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo infoColumn = this.GARRERIAMain.GridManager.LoadColumnInfo(
                    this.Name,
                    "GRID",
                    col.FieldName);

                col.VisibleIndex = infoColumn.VisibleIndex;
                col.Width = infoColumn.Width;
                col.OptionsColumn.AllowEdit = infoColumn.Enabled;
                col.OptionsFilter.AllowFilter = infoColumn.Filtered;
                col.Caption = infoColumn.DisplayName;

                col.Fixed = infoColumn.FixColumn ?
                    DevExpress.XtraGrid.Columns.FixedStyle.Left
                    : DevExpress.XtraGrid.Columns.FixedStyle.None;

                if (infoColumn.IsSum)
                {
                    this.grid.SetSummary(col, infoColumn.SumType);
                }

                // Require
                IRequire require = col as IRequire;
                if (require != null)
                {
                    require.Require = infoColumn.Require;
                    if (require.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Neu la tieng nhat
            if (this.GARRERIAMain.Language == Language.JP)
            {
                // The grid font is switched for Japanese and Lao so those scripts display.
                this.grid.SetFont("Arial Unicode MS");
            }

            if (this.GARRERIAMain.Language == Language.LAOS)
            {
                this.grid.SetFont("Saysettha OT");
            }

            #endregion
        }

        /// <summary>
        /// Runs only in OnWorking mode. Each column's current state is compared with its stored
        /// info, and SaveColumnSettings is called only for columns where a compared property
        /// differs.
        /// </summary>
        protected virtual void SaveGridLayout()
        {
            // layout grid - configuration
            if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.OnWorking)
            {
                foreach (GridColumn col in this.grid.ViewGrid.Columns)
                {
                    IRequire require = col as IRequire;
                    bool visibleSearch = true;
                    int require_i = 0;
                    if (require != null)
                    {
                        require_i = require.Require ? 1 : 0;
                        // visibleSearch follows the required flag. It is true for columns that do
                        // not implement IRequire.
                        visibleSearch = require.Require ? true : false;
                    }
                    // sumValue is never filled here and is always saved as empty.
                    string sumType = string.Empty;
                    string sumValue = string.Empty;
                    bool sum = col.SummaryItem.SummaryType ==
                        DevExpress.Data.SummaryItemType.None ? false : true;

                    bool fixColumn = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;

                    if (sum)
                    {
                        sumType = this.GARRERIAMain.GridManager.SummaryItemText(col.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo infoColumn = this.GARRERIAMain.GridManager.LoadColumnInfo(
                        this.Name,
                        "GRID",
                        col.FieldName);

                    if (infoColumn.VisibleIndex != col.VisibleIndex
                        || infoColumn.Enabled != col.OptionsColumn.AllowEdit
                        || infoColumn.Visible != col.Visible
                        || infoColumn.Width != col.Width
                        || infoColumn.Enabled != col.OptionsFilter.AllowFilter
                        || infoColumn.Require != visibleSearch
                        || infoColumn.FixColumn != fixColumn
                        || infoColumn.IsSum != sum
                        || infoColumn.SumType != sumType)
                    {
                        this.GARRERIAMain.GridManager.SaveColumnSettings(
                            this.Name,
                            "GRID",
                            col.FieldName,
                            col.OptionsColumn.AllowEdit,
                            col.Visible,
                            col.Width,
                            col.VisibleIndex,
                            require_i,
                            col.OptionsFilter.AllowFilter,
                            fixColumn,
                            sum,
                            sumType,
                            sumValue);
                    }
                }
            }
        }

        #endregion

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the grid, the Pr detail lookup, the totals panel and the Print and Close buttons
        /// inside palMain, which sits in the base form's groupBox. It also wires the lookup, leave
        /// and click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.palMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.panel = new GARRERIA.Base.Controls.GARRERIAShadowPanel2();
            this.txtBalance = new GARRERIA.Base.Controls.GARRERIALabel();
            this.txtTotal_Paid = new GARRERIA.Base.Controls.GARRERIALabel();
            this.txtTotal_Due = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblBalance = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblTotal_Paid = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblTotal_Due = new GARRERIA.Base.Controls.GARRERIALabel();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.groupBox.Size = new System.Drawing.Size(499, 548);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderColor = System.Drawing.Color.Empty;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.txtPr_Detail_Id);
            this.palMain.Controls.Add(this.btnPrint);
            this.palMain.Controls.Add(this.panel);
            this.palMain.Controls.Add(this.btnClose);
            this.palMain.Controls.Add(this.grid);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Name = "palMain";
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(499, 548);
            this.palMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palMain.TabIndex = 0;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelText = "Pr detail id";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(12, 386);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(477, 20);
            this.txtPr_Detail_Id.TabIndex = 26;
            this.txtPr_Detail_Id.Text = "Pr detail id";
            this.txtPr_Detail_Id.TextIDLength = 97;
            this.txtPr_Detail_Id.TextNameLength = 300;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtPr_Detail_Id_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.txtPr_Detail_Id_Leave);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Location = new System.Drawing.Point(307, 509);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 30);
            this.btnPrint.TabIndex = 25;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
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
            this.panel.Location = new System.Drawing.Point(93, 414);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(396, 88);
            this.panel.TabIndex = 24;
            // 
            // txtBalance
            // 
            this.txtBalance.BackColor = System.Drawing.Color.Transparent;
            this.txtBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBalance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.txtBalance.HelpText = "";
            this.txtBalance.Location = new System.Drawing.Point(240, 58);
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
            this.txtTotal_Paid.Location = new System.Drawing.Point(240, 32);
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
            this.txtTotal_Due.Location = new System.Drawing.Point(240, 6);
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
            this.lblBalance.Location = new System.Drawing.Point(8, 58);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(163, 23);
            this.lblBalance.TabIndex = 2;
            this.lblBalance.Text = "Balance:";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal_Paid
            // 
            this.lblTotal_Paid.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Paid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblTotal_Paid.HelpText = "";
            this.lblTotal_Paid.Location = new System.Drawing.Point(8, 32);
            this.lblTotal_Paid.Name = "lblTotal_Paid";
            this.lblTotal_Paid.Size = new System.Drawing.Size(163, 23);
            this.lblTotal_Paid.TabIndex = 1;
            this.lblTotal_Paid.Text = "Total paid:";
            this.lblTotal_Paid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal_Due
            // 
            this.lblTotal_Due.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Due.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblTotal_Due.HelpText = "";
            this.lblTotal_Due.Location = new System.Drawing.Point(8, 6);
            this.lblTotal_Due.Name = "lblTotal_Due";
            this.lblTotal_Due.Size = new System.Drawing.Size(163, 23);
            this.lblTotal_Due.TabIndex = 0;
            this.lblTotal_Due.Text = "Total due:";
            this.lblTotal_Due.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.Location = new System.Drawing.Point(401, 509);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 30);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(499, 377);
            this.grid.TabIndex = 21;
            // 
            // FrmFolio_Payment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 548);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFolio_Payment";
            this.Text = "Folio payment";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Events

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Set before Close so that OnClosing commits the split.
            this.mPrint = true;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cleared before Close so that OnClosing rolls back. Closing the window any other way
            // also leaves it false.
            this.mPrint = false;
            this.Close();
        }

        /// <summary>
        /// Adds the grid's column settings to the base layout save.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            this.SaveGridLayout();
        }

        /// <summary>
        /// Called from the constructor after the grid is built, so LayoutGrid can find every
        /// column.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.LayoutGrid();
        }

        /// <summary>
        /// Commits or rolls back the payments, restores the normal window state, saves the layout
        /// and releases the customization. Any exception cancels the close, so the dialog stays
        /// open.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (this.mPrint)
                {
                    this.mHt_Folio_Payment.EndInitPayment(this.mSplit_No_Id);
                }
                else
                {
                    // RejectChanges reverts every pending change in the whole payment table, not
                    // only this split's rows.
                    this.mHt_Folio_Payment.DataTable.RejectChanges();
                }

                // The window is returned to its normal state before SaveLayout runs, so the layout
                // is saved from that state.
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
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            // The customization form works on this form's single grid.
            CustomizationForm cuzForm = new CustomizationForm(this, this.grid, ftsmain);
            return cuzForm;
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// ProcessMa resolves the typed id. When it changed, the id is copied to the debit rows and
        /// IsChanged is reset, so the next Leave does not copy it again.
        /// </summary>
        private void txtPr_Detail_Id_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.SetPrDetailId();
                    ((GARRERIANameIDCom)sender).IsChanged = false;
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as Leave, but the value comes from ProcessLookup.
        /// </summary>
        private void txtPr_Detail_Id_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.SetPrDetailId();
                    ((GARRERIANameIDCom)sender).IsChanged = false;
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Copies the selected detail id into PR_DETAIL_ID of every visible debit row. Since the
        /// grid is filtered, only this split's rows are touched.
        /// </summary>
        private void SetPrDetailId()
        {
            for (int i = 0; i < this.grid.ViewGrid.RowCount; i++)
            {
                DataRow dr = this.grid.ViewGrid.GetDataRow(i);
                if (dr != null
                    && dr.RowState != DataRowState.Deleted
                    && (string)dr["PAYMENT_METHOD_ID"] == (string)this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT"))
                {
                    dr["PR_DETAIL_ID"] = this.txtPr_Detail_Id.txtID.EditValue;
                    dr.EndEdit();
                }
            }
        }

        private void SetControls()
        {
            // Binds the lookup to the DM_PR_DETAIL table in the payment DataSet.
            this.txtPr_Detail_Id.Set(this.GARRERIAMain, this.mHt_Folio_Payment.DataSet, "DM_PR_DETAIL", false);
        }

        /// <summary>
        /// True only when the dialog was closed through the Print button, which is also the only
        /// case where EndInitPayment ran.
        /// </summary>
        public bool Print
        {
            get { return this.mPrint; }
        }

        #endregion
    }
}
