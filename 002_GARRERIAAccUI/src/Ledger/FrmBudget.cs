/*
 * Shows budget rows in an editable grid for one report period, optionally narrowed by a budget
 * type and an organization-write value. LoadData builds a Budget data object for the first report
 * period and keeps it both as DataObject and as mBudget. FillData and the period combo reload that
 * same object. BindGrid sets each column's editor and decimal places, and LayoutGrid then shows or
 * hides the organization and second-currency columns. Codes typed into lookup columns are resolved
 * against their dictionary tables in GridValidatingCell and GridTextBoxLookup, which copy linked
 * name or currency columns back into the row. The ComboFire flag lets the period combo undo a
 * cancelled change without reloading data.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccUI.Ledger
{
    /// <summary>
    /// List-and-edit form for Budget rows. Its period combo sits in groupBox, which
    /// InitializeComponent places below the grid.
    /// </summary>
    public class FrmBudget : FrmDataEditList
    {
        /// <summary>
        /// Designer container, disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private GARRERIASingleComboCom cboPeriod;
        /// <summary>
        /// Same instance as DataObject, assigned in LoadData. FillData and the period handler call
        /// through it, so it must be set before either of them runs.
        /// </summary>
        private Budget mBudget;
        /// <summary>
        /// Budget type filter, empty unless the second constructor supplies it. It feeds
        /// SetParameter, the form Name suffix and the BUDGET_ID lookup filters.
        /// </summary>
        private string mBudgetTypeId = string.Empty;
        /// <summary>
        /// Organization-write value passed to Budget.SetParameter; it stays 1 when the first
        /// constructor is used.
        /// </summary>
        private int mOrganizationWrite = 1;
        // bien phuc vu cho viec phat hien combo fire event
        private bool ComboFire = true;
        /// <summary>
        /// Opens the form without a budget type. FillData is not called here, so mBudgetTypeId
        /// stays empty and mOrganizationWrite stays 1.
        /// </summary>
        public FrmBudget(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // Turns off footer text for this constructor only; the second constructor leaves the
            // base setting as it is.
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
            // Both this list and LoadData come from the same LoadReportPeriod call with the same
            // arguments, so selecting index 0 puts the combo on the period that was loaded.
            ArrayList performSet = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            this.cboPeriod.Set(performSet);
            this.cboPeriod.ComboBox.SelectedIndex = 0;
            groupBox.SendToBack();
        }
        /// <summary>
        /// Opens the form for one budget type and organization-write value, which are stored before
        /// FillData uses them.
        /// </summary>
        public FrmBudget(GARRERIAMain ftsmain, string budgettypeid, int organizationwrite)
            : base(ftsmain)
        {
            InitializeComponent();
            mBudgetTypeId = budgettypeid;
            mOrganizationWrite = organizationwrite;
            // The name gets a budget type suffix before LoadLayout runs, e.g. type "B1" turns
            // "FrmBudget" into "FrmBudget_B1".
            this.Name = this.Name + "_" + mBudgetTypeId;
            // Runs before ConfigGrid and needs mBudget to have been created by LoadData already,
            // or it dereferences null.
            FillData();
            ConfigGrid();
            LoadLayout();
            ArrayList performSet = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            this.cboPeriod.Set(performSet);
            this.cboPeriod.ComboBox.SelectedIndex = 0;
            groupBox.SendToBack();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Padding = new System.Windows.Forms.Padding(5, 5, 8, 8);
            this.groupGrid.Size = new System.Drawing.Size(782, 208);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cboPeriod);
            this.groupBox.Location = new System.Drawing.Point(0, 304);
            this.groupBox.Size = new System.Drawing.Size(782, 46);
            this.groupBox.Visible = true;
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(209, 5);
            this.split.Size = new System.Drawing.Size(5, 195);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(782, 70);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ số liệu:";
            this.cboPeriod.Location = new System.Drawing.Point(11, 13);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(271, 21);
            this.cboPeriod.TabIndex = 2;
            this.cboPeriod.Text = "Kỳ số liệu:";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // FrmBudget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(782, 350);
            this.Name = "FrmBudget";
            this.Text = "FrmBudget";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Override Method

        /// <summary>
        /// Configures every column's editor type and precision, then binds the data.
        /// </summary>
        public override void BindGrid()
        {
            // Each system variable is unboxed with a direct int cast, so it must hold a boxed int
            // or the cast throws.
            int decAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");

            // CreateGrid must run first. Each Set...Column call after it configures one field, and
            // BindData at the end attaches the rows.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_START"));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_END"));
            // Organization and budget type cells are combos over the DM_ORGANIZATION and
            // DM_BUDGET_TYPE tables of the same DataSet, in NameOnly mode.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), DataObject.DataSet.Tables["DM_ORGANIZATION"], "ORGANIZATION_NAME", "ORGANIZATION_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("BUDGET_TYPE_ID"), DataObject.DataSet.Tables["DM_BUDGET_TYPE"], "BUDGET_TYPE_NAME", "BUDGET_TYPE_ID", ComboComType.NameOnly, false);
            // Code columns are lookup text columns; their typed values are resolved in
            // GridValidatingCell and GridTextBoxLookup.
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("BUDGET_ID"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BUDGET_NAME"), false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID"));
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ITEM_OP_ID"));
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ITEM_ID"));
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("EXPENSE_ID"));
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_DETAIL_CLASS_ID"), DataObject.DataSet.Tables["DM_PR_DETAIL_CLASS"], "PR_DETAIL_CLASS_NAME", "PR_DETAIL_CLASS_ID", ComboComType.NameOnly, false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_ID"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("EXPENSE_CONTENT_ID"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EXPENSE_CONTENT_NAME"), false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("QUANTITY"), decQty);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT"), decAmount);
            // The AMOUNT_EXTRA columns use GARRERIAMain.TPSTEXTRA for their decimal places instead
            // of the DECIMAL_AMOUNT setting.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_EXTRA"), GARRERIAMain.TPSTEXTRA);
            // Transfer and adjust columns reuse the precision of their base quantity, amount and
            // extra-amount columns.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("QUANTITY_TRANSFER"), decQty);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_TRANSFER"), decAmount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_EXTRA_TRANSFER"), GARRERIAMain.TPSTEXTRA);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("QUANTITY_ADJUST"), decQty);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_ADJUST"), decAmount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_EXTRA_ADJUST"), GARRERIAMain.TPSTEXTRA);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_ORGANIZATION_WRITE"));
            grid.BindData();
        }
        /// <summary>
        /// Builds the Budget for the first report period, so an empty period list makes
        /// performSet[0] throw. Afterwards mBudget and DataObject refer to the same object.
        /// </summary>
        public override void LoadData()
        {
            ArrayList performSet = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            this.DataObject = new Budget(this.GARRERIAMain, (ReportPeriod)performSet[0]);
            this.mBudget = (Budget)this.DataObject;
        }
        /// <summary>
        /// Sets the budget type and organization-write values on mBudget, then loads and fills it.
        /// SetParameter is called before LoadData so the load runs with these values already set.
        /// </summary>
        public void FillData()
        {
            ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            mBudget.SetParameter(mBudgetTypeId, mOrganizationWrite);
            this.mBudget.LoadData();
            this.mBudget.FillData();

        }
        /// <summary>
        /// Minh họa phương pháp gọi Form Danh mục khác
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // Delegates to GetTypeDicAcc to choose the dictionary list form type for the given
            // table name.
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
        }
        /// <summary>
        /// Minh họa phương pháp gọi Form Danh mục khác
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Delegates to GetTypeDicAcc to choose the dictionary edit-detail form type for the
            // given table name.
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        public override void SetTextFooter()
        {
            string Field;
            string Value;
            Field = grid.CurrentColumnName.ToUpper();
            Value = grid.CurrentCellValue.ToString();
            // The footer is always set to empty text, whatever the current column or value.
            grid.SetTextFooter(string.Empty);
        }
        /// <summary>
        /// Ghi du lieu len luoi
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Handles cell validation for typed codes: it stores the value, commits the edit, then
            // resolves the code against its dictionary table for the focused column.
            try
            {
                BaseEdit baseEdit = null;

                baseEdit = gridview.ActiveEditor;
                // In DevExpress LookUpEdit derives from TextEdit, so it has to be excluded before
                // the TextEdit test; only plain text editors go on.
                if (!(gridview.ActiveEditor is LookUpEdit))
                {
                    if (gridview.ActiveEditor is TextEdit)
                    {
                        // Only editors whose Tag is the boolean true are processed. A Tag of any
                        // other type makes the cast throw, and the general catch passes that to
                        // the exception manager.
                        if ((baseEdit != null) && baseEdit.Tag != null && (bool)baseEdit.Tag == true)
                        {
                            // A negative FocusedRowHandle, such as the new-item row, is skipped
                            // along with a missing focused column.
                            if (gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                            {
                                GridColumn column = gridview.FocusedColumn;
                                int rowhandle = gridview.FocusedRowHandle;
                                // The typed value is written to the row and the Budget edit is
                                // ended before the per-column lookup runs.
                                grid.SetValue(rowhandle, column.FieldName, e.Value);
                                ((Budget)DataObject).EndEdit();
                                switch (column.FieldName.ToUpper())
                                {
                                    case "ACCOUNT_ID":
                                        // Account codes are checked in dm_account, and the
                                        // account's CURRENCY_ID is copied into the row's
                                        // CURRENCY_ID column.
                                        base.ProcessGridColumn(
                                            (GARRERIADataGrid)gridview.GridControl, baseEdit,
                                            "dm_account",//Data Table 
                                            "1=1",//Filter Condition 
                                            rowhandle,
                                            column,//Column
                                            new string[] { "CURRENCY_ID" },//Data table columns 
                                            new string[] { "CURRENCY_ID" });//Grid column 
                                        // The editor's value after the lookup becomes the
                                        // validated value, so whatever the lookup left in the
                                        // editor is what the cell keeps.
                                        e.Value = baseEdit.EditValue;
                                        break;
                                    // Expense, item and item-operation codes pass null column
                                    // arrays, so they are only checked against their tables and
                                    // copy no other column.
                                    case "EXPENSE_ID":
                                        base.ProcessGridColumn(
                                            (GARRERIADataGrid)gridview.GridControl, baseEdit,
                                            "DM_EXPENSE",//Data Table 
                                            "1=1",//Filter Condition 
                                            rowhandle,
                                            column,//Column
                                            null,//Data table columns 
                                            null);//Grid column 
                                        e.Value = baseEdit.EditValue;
                                        break;
                                    case "ITEM_ID":
                                        base.ProcessGridColumn(
                                            (GARRERIADataGrid)gridview.GridControl, baseEdit,
                                            "DM_ITEM",//Data Table 
                                            "1=1",//Filter Condition 
                                            rowhandle,
                                            column,//Column
                                            null,//Data table columns 
                                            null);//Grid column 
                                        e.Value = baseEdit.EditValue;
                                        break;
                                    // The budget list is limited to the form's budget type. Single
                                    // quotes are doubled and null becomes empty, e.g. type A'B
                                    // gives BUDGET_TYPE_ID='A''B'.
                                    case "BUDGET_ID":
                                        base.ProcessGridColumn(
                                            (GARRERIADataGrid)gridview.GridControl, baseEdit,
                                            "DM_BUDGET",//Data Table 
                                            "BUDGET_TYPE_ID='" + (mBudgetTypeId ?? string.Empty).Replace("'", "''") + "'",//Filter Condition 
                                            rowhandle,
                                            column,//Column
                                            new string[] { "BUDGET_NAME" },//Data table columns 
                                            new string[] { "BUDGET_NAME" });//Grid column 
                                        e.Value = baseEdit.EditValue;
                                        break;
                                    case "ITEM_OP_ID":
                                        base.ProcessGridColumn(
                                            (GARRERIADataGrid)gridview.GridControl, baseEdit,
                                            "DM_ITEM_OP",//Data Table 
                                            "1=1",//Filter Condition 
                                            rowhandle,
                                            column,//Column
                                            null,//Data table columns 
                                            null);//Grid column 
                                        e.Value = baseEdit.EditValue;
                                        break;
                                    // This call uses the overload with an extra column-list
                                    // argument, PR_DETAIL_ID and PR_DETAIL_NAME, and copies
                                    // PR_DETAIL_NAME back into the row.
                                    case "PR_DETAIL_ID":
                                        base.ProcessGridColumn(
                                            (GARRERIADataGrid)gridview.GridControl, baseEdit,
                                            "DM_PR_DETAIL",//Data Table 
                                            "PR_DETAIL_ID,PR_DETAIL_NAME",
                                            "1=1",//Filter Condition 
                                            rowhandle,
                                            column,//Column
                                            new string[] { "PR_DETAIL_NAME" },//Data table columns 
                                            new string[] { "PR_DETAIL_NAME" });//Grid column 
                                        e.Value = baseEdit.EditValue;
                                        break;
                                    // Expense content codes copy EXPENSE_CONTENT_NAME from
                                    // DM_EXPENSE_CONTENT into the row's matching column.
                                    case "EXPENSE_CONTENT_ID":
                                        base.ProcessGridColumn(
                                            (GARRERIADataGrid)gridview.GridControl, baseEdit,
                                            "DM_EXPENSE_CONTENT",//Data Table 
                                            "1=1",//Filter Condition 
                                            rowhandle,
                                            column,//Column
                                            new string[] { "EXPENSE_CONTENT_NAME" },//Data table columns 
                                            new string[] { "EXPENSE_CONTENT_NAME" });//Grid column 
                                        e.Value = baseEdit.EditValue;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException is caught before the general Exception. Both go to the
                // exception manager, so a failed lookup never leaves the validation event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Uses the same column-to-table mapping as GridValidatingCell, but calls
        /// ProcessLookupColumn with the row and column passed in rather than the focused cell. It
        /// does not change any validated value.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "ACCOUNT_ID":
                        base.ProcessLookupColumn(
                               gr, textbox,
                               "dm_account",//Data Table 
                               "1=1",//Filter Condition 
                               nrow,
                               ncol,//Column
                               new string[] { "CURRENCY_ID" },//Data table columns 
                               new string[] { "CURRENCY_ID" });//Grid column 
                        break;
                    case "EXPENSE_ID":
                        base.ProcessLookupColumn(
                               gr, textbox,
                               "DM_EXPENSE",//Data Table 
                               "1=1",//Filter Condition 
                               nrow,
                               ncol,//Column
                               null,//Data table columns 
                               null);//Grid column 
                        break;
                    case "ITEM_ID":
                        base.ProcessLookupColumn(
                               gr, textbox,
                               "DM_ITEM",//Data Table 
                               "1=1",//Filter Condition 
                               nrow,
                               ncol,//Column
                               null,//Data table columns 
                               null);//Grid column 
                        break;
                    case "ITEM_OP_ID":
                        base.ProcessLookupColumn(
                               gr, textbox,
                               "DM_ITEM_OP",//Data Table 
                               "1=1",//Filter Condition 
                               nrow,
                               ncol,//Column
                               null,//Data table columns 
                               null);//Grid column 
                        break;
                    case "PR_DETAIL_ID":
                        base.ProcessLookupColumn(
                               Grid, textbox,
                               "DM_PR_DETAIL",//Data Table 
                               "PR_DETAIL_ID,PR_DETAIL_NAME",
                               "1=1",//Filter Condition 
                               nrow,
                               ncol,//Column
                               new string[] { "PR_DETAIL_NAME" },//Data table columns 
                               new string[] { "PR_DETAIL_NAME" });//Grid column 
                        break;
                    case "EXPENSE_CONTENT_ID":
                        base.ProcessLookupColumn(
                               gr, textbox,
                               "DM_EXPENSE_CONTENT",//Data Table 
                               "1=1",//Filter Condition 
                               nrow,
                               ncol,//Column
                               new string[] { "EXPENSE_CONTENT_NAME" },//Data table columns 
                               new string[] { "EXPENSE_CONTENT_NAME" });//Grid column 
                        break;
                    case "BUDGET_ID":
                        // The same quote-doubled BUDGET_TYPE_ID filter as in GridValidatingCell,
                        // so both paths offer the same budgets.
                        base.ProcessLookupColumn(
                               gr, textbox,
                               "DM_BUDGET",//Data Table 
                               "BUDGET_TYPE_ID='" + (mBudgetTypeId ?? string.Empty).Replace("'", "''") + "'",//Filter Condition 
                               nrow,
                               ncol,//Column
                               new string[] { "BUDGET_NAME" },//Data table columns 
                               new string[] { "BUDGET_NAME" });//Grid column 
                        break;
                }

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Reloads the budget for the newly picked period, or puts the combo back to the loaded
        /// period when CheckChanged returns Cancel.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // When the flag is false, this event came from the handler's own move back to the
                // old period and only re-arms the flag.
                if (this.ComboFire)
                {
                    // On Cancel the combo is moved back to the item whose start and end dates
                    // equal the loaded Budget's DayStart and DayEnd.
                    if (this.CheckChanged() == ChangedStatus.Cancel)
                    {
                        foreach (ReportPeriod rpItem in this.cboPeriod.ComboBox.Properties.Items)
                        {
                            if ((DateTime.Compare(rpItem.DayStart, ((Budget)this.DataObject).DayStart) == 0) &&
                                (DateTime.Compare(rpItem.DayEnd, ((Budget)this.DataObject).DayEnd) == 0))
                            {
                                // The flag is cleared before SelectedItem is set, so a ComboChange
                                // raised by that selection takes the else branch instead of
                                // reloading.
                                this.ComboFire = false;
                                this.cboPeriod.ComboBox.SelectedItem = rpItem;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Sets the chosen period on the Budget, then reloads and fills it through
                        // mBudget, which is the same object.
                        ReportPeriod performSetEdit = (ReportPeriod)this.cboPeriod.ComboBox.SelectedItem;
                        ((Budget)this.DataObject).SetDataPeriod(performSetEdit);
                        mBudget.LoadData();
                        mBudget.FillData();
                    }
                }
                else
                {
                    // Re-arms the flag so the next change made by the user is handled normally.
                    this.ComboFire = true;
                }
            }
            catch (GARRERIAException ex)
            {
                // Resetting the flag here ensures a failure partway through the restore does not
                // leave later period changes ignored. Only GARRERIAException is caught in this
                // handler, so other exceptions propagate to the caller.
                ComboFire = true;
                // Hands the error to the exception manager after the flag has been reset.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Runs the base layout first, then overrides the visibility of two columns; a VisibleIndex
        /// of -1 hides a column.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // In multi-organization mode ORGANIZATION_ID becomes the first visible column;
            // otherwise it is hidden.
            if (GARRERIAMain.IsMultiOrganization)
            {
                this.grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = 0;
            }
            else
            {
                this.grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = -1;
            }
            // AMOUNT_EXTRA is shown only when the main and second currencies differ, placed right
            // after AMOUNT, e.g. AMOUNT at index 5 puts it at 6. If AMOUNT is hidden, -1 + 1 gives
            // 0 and it shows first.
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
            }
            else
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
            }
        }
    }
}
