/*
 * Edits beginning cost amounts per job, item and expense class in a grid backed by a
 * CA_Beginning_Amount data object. One constructor opens the grid for a given start day, job class
 * and job and loads it at once. The other opens it for all jobs and shows a period combo and an
 * ending checkbox instead. In the all-jobs mode data is loaded only through cboPeriod_ComboChange,
 * which turns the chosen period into a start day and reloads, and the checkbox is read only then.
 * Cell validation and lookup on JOB_ID and ITEM_ID fill the matching name columns from DM_JOB and
 * DM_ITEM.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Cost
{
    public partial class FrmCA_Beginning_Amount_EditList : FrmDataEditList
    {
        /// <summary>
        /// Same object as DataObject, typed. It is assigned in LoadData and used by FillData,
        /// BindGrid and the period handler, so those need LoadData to have run first.
        /// </summary>
        private CA_Beginning_Amount mCA_Beginning_Amount;
        private DateTime mDayStart;
        private string mJobClassId;
        private string mJobId;
        /// <summary>
        /// True only when the single-argument constructor is used; it switches on the period bar
        /// and the period change handler.
        /// </summary>
        private bool mAllJob;
        /// <summary>
        /// Cleared just before the handler selects a period itself, so that the ComboChange raised
        /// by that selection only sets it back to true instead of reloading.
        /// </summary>
        private bool ComboFire = true;

        #region Contructor
        public FrmCA_Beginning_Amount_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fixed mode: the start day, job class and job given here stay for the form's life,
        /// FillData loads them straight away, and the period bar is hidden.
        /// </summary>
        public FrmCA_Beginning_Amount_EditList(GARRERIAMain ftsmain, DateTime daystart, string jobclassid, string jobid)
            : base(ftsmain)
        {
            mAllJob = false;
            mDayStart = daystart;
            mJobClassId = jobclassid;
            mJobId = jobid;
            this.InitializeComponent();

            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
            FillData();
        }

        public FrmCA_Beginning_Amount_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            mAllJob = true;
            mDayStart = DateTime.Today;
            mJobClassId = String.Empty;
            mJobId = String.Empty;
            this.InitializeComponent();

            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();

            // Periods follow the COSTING_BY_MONTH system variable: months when true, quarters
            // otherwise. FillData is not called in this mode; rows come from cboPeriod_ComboChange
            // handling a selection.
            System.Collections.ArrayList collPeri;
            if (((bool)GARRERIAMain.SystemVars.GetSystemVar("COSTING_BY_MONTH")) == true)
                collPeri = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            else
                collPeri = ReportPeriod.LoadReportPeriodByQuarter(GARRERIAMain);
            cboPeriod.Set(collPeri);
            cboPeriod.ComboBox.SelectedIndex = 0;
        }
        #endregion Contructor

        #region Methods

        public override void BindGrid()
        {
            // Thiết lập số thập phân
            int decQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // AMOUNT is shown with DECIMAL_AMOUNT places and AMOUNT_EXTRA with DECIMAL_AMOUNT_ORIG
            // places.
            Grid.CreateGrid(mCA_Beginning_Amount.DataSet, mCA_Beginning_Amount.DataTable, mCA_Beginning_Amount.TableName);
            Grid.SetTextColumn(mCA_Beginning_Amount.GetFieldInfo("PR_KEY"), false);
            Grid.SetDateColumn(mCA_Beginning_Amount.GetFieldInfo("DAY_START"));
            // JOB_ID, ITEM_ID and EXPENSE_CLASS_ID are lookup columns, but only JOB_ID and ITEM_ID
            // get their name column filled in GridValidatingCell and GridTextBoxLookup.
            Grid.SetLookupTextColumn(mCA_Beginning_Amount.GetFieldInfo("JOB_ID"));
            Grid.SetTextColumn(mCA_Beginning_Amount.GetFieldInfo("JOB_NAME"), false);
            Grid.SetLookupTextColumn(mCA_Beginning_Amount.GetFieldInfo("ITEM_ID"));
            Grid.SetTextColumn(mCA_Beginning_Amount.GetFieldInfo("ITEM_NAME"), false);
            Grid.SetLookupTextColumn(mCA_Beginning_Amount.GetFieldInfo("EXPENSE_CLASS_ID"));
            Grid.SetTextColumn(mCA_Beginning_Amount.GetFieldInfo("EXPENSE_CLASS_NAME"), false);
            Grid.SetNumberColumn(mCA_Beginning_Amount.GetFieldInfo("AMOUNT"), decAmount);
            Grid.SetNumberColumn(mCA_Beginning_Amount.GetFieldInfo("AMOUNT_EXTRA"), decAmountOrig);
            Grid.BindData();
        }

        public override void LoadData()
        {
            DataObject = new CA_Beginning_Amount(GARRERIAMain);
            mCA_Beginning_Amount = (CA_Beginning_Amount)DataObject;
        }

        private void FillData()
        {
            // Needs mCA_Beginning_Amount to be set by LoadData; the three filters are passed
            // before the load and fill calls.
            mCA_Beginning_Amount.SetParameter(mDayStart, mJobClassId, mJobId);
            mCA_Beginning_Amount.LoadData();
            mCA_Beginning_Amount.FillData();
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        public override void SetTextFooter()
        {
            string strColName = Grid.CurrentColumnName.ToUpper();
            string strData = Grid.CurrentCellValue.ToString();
            // The footer text is always empty, whatever cell is current.
            Grid.SetTextFooter(string.Empty);
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            // Thiết lập cột tiền nguyên tệ
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                // When the two currencies differ, AMOUNT_EXTRA is placed right after AMOUNT, so
                // AMOUNT at index 4 puts it at 5; when they match, index -1 hides it.
                Grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = Grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
            }
            else
            {
                Grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // The period bar holding cboPeriod and chkEnding is shown only in all-jobs mode.
            if (mAllJob)
            {
                this.groupBox.Visible = true;
            }
            else
            {
                this.groupBox.Visible = false;
            }
        }

        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit ntbEdit = null;
                ntbEdit = gridview.ActiveEditor;
                bool runExcute = false;
                try
                {
                    // Tag must be a boxed bool; a null editor, a null Tag or another type throws
                    // here and leaves runExcute false, so the cell is not processed.
                    runExcute = (bool)ntbEdit.Tag;
                }
                catch (Exception) { }
                // Only plain text editors, not LookUpEdit, whose Tag is true, with a focused
                // column and a row handle of zero or more, are processed.
                if ((!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is TextEdit &&
                    ntbEdit != null && ntbEdit.Tag != null) && runExcute && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn ncol = gridview.FocusedColumn;
                    int nrow = gridview.FocusedRowHandle;

                    // The typed value is written to the grid and committed to the data object
                    // before the name lookup runs.
                    Grid.SetValue(nrow, ncol.FieldName, e.Value);
                    DataObject.EndEdit();

                    // For JOB_ID and ITEM_ID, ProcessGridColumn gets table DM_JOB or DM_ITEM,
                    // filter "1=1" and the name column in both field arrays; e.Value then takes
                    // the editor's value after the call, so that is what validation keeps. Other
                    // columns only get the write above.
                    switch (ncol.FieldName.ToUpper())
                    {
                        case "JOB_ID":
                            ProcessGridColumn(Grid, ntbEdit, "DM_JOB", "1=1",
                                nrow, ncol, new string[] { "JOB_NAME" }, new string[] { "JOB_NAME" });
                            e.Value = ntbEdit.EditValue;
                            break;
                        case "ITEM_ID":
                            ProcessGridColumn(Grid, ntbEdit, "DM_ITEM", "1=1",
                                nrow, ncol, new string[] { "ITEM_NAME" }, new string[] { "ITEM_NAME" });
                            e.Value = ntbEdit.EditValue;
                            break;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Errors are passed to the exception manager and not rethrown.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Same table and field pairs as in GridValidatingCell; other columns are ignored.
                switch (ncol.FieldName.ToUpper())
                {
                    case "JOB_ID":
                        ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol,
                            new string[] { "JOB_NAME" }, new string[] { "JOB_NAME" });
                        break;
                    case "ITEM_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM", "1=1", nrow, ncol,
                            new string[] { "ITEM_NAME" }, new string[] { "ITEM_NAME" });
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

        #region Event

        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // In fixed mode a period change does nothing.
                if (mAllJob)
                {
                    if (ComboFire)
                    {
                        ReportPeriod rp;
                        // On Cancel the combo is moved back to the period that matches the loaded
                        // DayStart, and nothing is reloaded.
                        if (CheckChanged() == ChangedStatus.Cancel)
                        {
                            // If no period matches, the flag stays true and the combo keeps the
                            // newly chosen period.
                            foreach (ReportPeriod temp in cboPeriod.ComboBox.Properties.Items)
                            {
                                // With chkEnding checked, the loaded start day is the day after a
                                // period ends, so period 1 Jan to 31 Jan matches DayStart 1 Feb;
                                // otherwise DayStart must equal the period start.
                                if (chkEnding.CheckBox.Checked)
                                {
                                    if (DateTime.Compare(temp.DayEnd.AddDays(1), ((CA_Beginning_Amount)DataObject).DayStart) == 0)
                                    {
                                        ComboFire = false;
                                        cboPeriod.ComboBox.SelectedItem = temp;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (DateTime.Compare(temp.DayStart, ((CA_Beginning_Amount)DataObject).DayStart) == 0)
                                    {
                                        ComboFire = false;
                                        cboPeriod.ComboBox.SelectedItem = temp;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other status reloads: the start day comes from the chosen
                            // period, its end plus one day when chkEnding is checked, and job
                            // class and job are passed empty, so rows for every job are loaded.
                            rp = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                            if (chkEnding.CheckBox.Checked)
                                ((CA_Beginning_Amount)DataObject).SetParameter(rp.DayEnd.AddDays(1), string.Empty, string.Empty);
                            else
                                ((CA_Beginning_Amount)DataObject).SetParameter(rp.DayStart, string.Empty, string.Empty);
                            DataObject.LoadData();
                            mCA_Beginning_Amount.FillData();
                        }
                    }
                    else
                    {
                        // Reached for the event raised by the selection made above; it only
                        // re-arms the flag.
                        ComboFire = true;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Re-arm the flag so a failed reload does not swallow the next period change.
                // Exceptions other than GARRERIAException are not caught here.
                ComboFire = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
