/*
 * Shows and edits per-period expense totals in the inherited grid, backed by one shared
 * Pr_Expense_Total data object that is also the base form's DataObject. Formulas from that
 * object's salary evaluation config become DataColumn expressions on five summary amount columns,
 * and the same config supplies the decimal places of each amount column. The constructor creates
 * the object, binds and lays out the grid, then preselects a period. Picking a period only stores
 * payroll dates, and the next LoadData uses them to fetch rows and reapply the formulas. Saving
 * checks the lock flag and, in offline mode, drops the five computed columns around the base save
 * and rebuilds them afterwards.
 */
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.HRMBusiness.PR;
using System;
using GARRERIA.Tools;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness;
using DevExpress.Data.Filtering;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Expense_Total_EditList : FrmDataEditList
    {
        /// <summary>
        /// Same instance as the base DataObject, assigned on the first LoadData call; every grid,
        /// save and button method dereferences it, so it must exist before any of them runs.
        /// </summary>
        private Pr_Expense_Total _mPr_Expense_Total;
        /// <summary>
        /// Payroll period bounds passed to the data object on every LoadData after the first; the
        /// constructor seeds them and btnPeriod_ComboChange overwrites them, both defaulting to
        /// today.
        /// </summary>
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;
        #region Khai bao bien
        #endregion

        #region  Khoi tao
        /// <summary>
        /// Builds the controls only: no data object is created and the grid is not bound, so the
        /// data-dependent methods have nothing to work on with this constructor.
        /// </summary>
        public FrmPr_Expense_Total_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The order matters: LoadData creates the data object that BindGrid reads, and LoadLayout
        /// looks up grid columns by name, so it needs the columns BindGrid has already created.
        /// </summary>
        public FrmPr_Expense_Total_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            this._day_start = day_start;
            this._day_end = day_end;
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            this.init_combobox(day_start, day_end);
        }
        /// <summary>
        /// Fills the period combo with monthly report periods and selects the first entry, from
        /// index 1 on, whose end month matches date_to's month; the year is not compared.
        /// </summary>
        private void init_combobox(DateTime date_from, DateTime date_to)
        {
            ArrayList mPeriodList = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
            this.cboPeriod.Set(mPeriodList);
            // Index 1 is the default when no later entry matches; the search below also starts at
            // 1, so entry 0 is never selected by month.
            this.cboPeriod.ComboBox.SelectedIndex = 1;
            for (var i = 1; i < this.cboPeriod.ComboBox.Properties.Items.Count; i++)
            {
                // For example, with date_to on 15 March, the first period at index 1 or above
                // whose DayEnd falls in March is chosen, whatever its year.
                if (((ReportPeriod)this.cboPeriod.ComboBox.Properties.Items[i]).DayEnd.Month == date_to.Month)
                {
                    this.cboPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
        #endregion

        #region Cac ham he thong
        /// <summary>
        /// Behaves in two ways: the first call only creates the data object and loads its config
        /// under an empty name, while later calls load rows for the stored dates, load the config
        /// under this form's Name and apply the stored formulas.
        /// </summary>
        public override void LoadData()
        {
            if (_mPr_Expense_Total == null)
            {
                // Both references point to the one object, so the base form's save logic and this
                // form's code see the same DataTable.
                DataObject = new Pr_Expense_Total(GARRERIAMain, GARRERIAConstant.IsDesigner);
                _mPr_Expense_Total = (Pr_Expense_Total)DataObject;
                _mPr_Expense_Total.LoadDataConfig(string.Empty);
            }
            else
            {
                // The dates must be set before LoadData, because the data object loads rows for
                // whatever Day_Start and Day_End hold at that moment.
                _mPr_Expense_Total.Day_Start = _day_start;
                _mPr_Expense_Total.Day_End = _day_end;
                _mPr_Expense_Total.LoadData();
                // The config is reloaded under the form's Name because GetFormula and
                // GetDecimalPlaces below and in BindGrid look up settings by that same Name.
                _mPr_Expense_Total.LoadDataConfig(Name);
                try
                {
                    // Each of the five summary columns gets its formula only if the column exists
                    // and a non-empty formula is stored; otherwise the column keeps its loaded
                    // values or any earlier expression.
                    if (_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.AMOUNT))
                    {
                        var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.AMOUNT);
                        if(!string.IsNullOrEmpty(db_formula))
                        {
                            // Once a DataColumn has an Expression, ADO.NET computes its value from
                            // the other columns of the row and makes it read-only, so these
                            // amounts follow the formula instead of stored data.
                            _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.AMOUNT].Expression = db_formula;
                        }
                    }
                    if (_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.MORNINGING_AMOUNT))
                    {
                        var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.MORNINGING_AMOUNT);
                        if (!string.IsNullOrEmpty(db_formula))
                        {
                            _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.MORNINGING_AMOUNT].Expression = db_formula;
                        }
                    }
                    if (_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.LUNCH_AMOUNT))
                    {
                        var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.LUNCH_AMOUNT);
                        if (!string.IsNullOrEmpty(db_formula))
                        {
                            _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.LUNCH_AMOUNT].Expression = db_formula;
                        }
                    }
                    if (_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.COMPANY_FUNDS_AMOUNT))
                    {
                        var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.COMPANY_FUNDS_AMOUNT);
                        if (!string.IsNullOrEmpty(db_formula))
                        {
                            _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.COMPANY_FUNDS_AMOUNT].Expression = db_formula;
                        }
                    }
                    if (_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT))
                    {
                        var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT);
                        if (!string.IsNullOrEmpty(db_formula))
                        {
                            _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT].Expression = db_formula;
                        }
                    }
                }
                catch (Exception exx)
                {
                    GARRERIAMessageBox.ShowErrorMessage(exx.Message);
                }
            }
        }
        #endregion

        #region Cac ham xu ly tren grid
        /// <summary>
        /// Tao grid tu du lieu
        /// </summary>
        public void BindGrid()
        {
            // Has to run after LoadData, because it reads the DataSet, DataTable and TableName of
            // the data object; every column setup below goes through field info from that object.
            grid.CreateGrid(_mPr_Expense_Total.DataSet, _mPr_Expense_Total.DataTable, _mPr_Expense_Total.TableName);
            grid.SetTextColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.REMARK), true, true);
            grid.SetDateColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.START_TIME), "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm");
            grid.SetDateColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.END_TIME), "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm");
            // Expense group type ids are shown through a multi-column lookup filled from
            // Pr_Expense_Group_Type.
            grid.SetComboMultiColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.PR_EXPENSE_GROUP_TYPE_ID), Pr_Expense_Group_Type.GetExpenseGroupType(GARRERIAMain));
            grid.SetTextColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.DESCRIPTION), true, true);
            grid.SetNumberColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.SORT_ORDER), SystemProperty.IntegerDecimals);
            grid.SetTextColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.PR_EXPENSE_SOURCE_TYPE_NAME), true, true);
            // The source type id uses a lookup from Pr_Expense_Source_Type, while its name column
            // is also shown as text.
            grid.SetComboMultiColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.PR_EXPENSE_SOURCE_TYPE_ID), Pr_Expense_Source_Type.GetExpenseSourceType(GARRERIAMain));
            // Cac cot so renbevan chi tiet
            string[] amountColumns = new string[]
            {
                Pr_Expense_Total.AMOUNT_01, Pr_Expense_Total.AMOUNT_02, Pr_Expense_Total.AMOUNT_03, Pr_Expense_Total.AMOUNT_04,
                Pr_Expense_Total.AMOUNT_05, Pr_Expense_Total.AMOUNT_06, Pr_Expense_Total.AMOUNT_07, Pr_Expense_Total.AMOUNT_08,
                Pr_Expense_Total.AMOUNT_09, Pr_Expense_Total.AMOUNT_10, Pr_Expense_Total.AMOUNT_11, Pr_Expense_Total.AMOUNT_12,
                Pr_Expense_Total.AMOUNT_13, Pr_Expense_Total.AMOUNT_14, Pr_Expense_Total.AMOUNT_15, Pr_Expense_Total.AMOUNT_16,
                Pr_Expense_Total.AMOUNT_17, Pr_Expense_Total.AMOUNT_18, Pr_Expense_Total.AMOUNT_19, Pr_Expense_Total.AMOUNT_20,
                Pr_Expense_Total.AMOUNT_21, Pr_Expense_Total.AMOUNT_22, Pr_Expense_Total.AMOUNT_23, Pr_Expense_Total.AMOUNT_24,
                Pr_Expense_Total.AMOUNT_25, Pr_Expense_Total.AMOUNT_26, Pr_Expense_Total.AMOUNT_27, Pr_Expense_Total.AMOUNT_28,
                Pr_Expense_Total.AMOUNT_29, Pr_Expense_Total.AMOUNT_30, Pr_Expense_Total.AMOUNT_31, Pr_Expense_Total.AMOUNT_32,
                Pr_Expense_Total.AMOUNT_33, Pr_Expense_Total.AMOUNT_34, Pr_Expense_Total.AMOUNT_35, Pr_Expense_Total.AMOUNT_36,
                Pr_Expense_Total.AMOUNT_37, Pr_Expense_Total.AMOUNT_38, Pr_Expense_Total.AMOUNT_39, Pr_Expense_Total.AMOUNT_40,
                Pr_Expense_Total.AMOUNT_41, Pr_Expense_Total.AMOUNT_42, Pr_Expense_Total.AMOUNT_43, Pr_Expense_Total.AMOUNT_44,
                Pr_Expense_Total.AMOUNT_45, Pr_Expense_Total.AMOUNT_46, Pr_Expense_Total.AMOUNT_47, Pr_Expense_Total.AMOUNT_48,
                Pr_Expense_Total.AMOUNT_49, Pr_Expense_Total.AMOUNT_50, Pr_Expense_Total.AMOUNT_51, Pr_Expense_Total.AMOUNT_52,
                Pr_Expense_Total.AMOUNT_53, Pr_Expense_Total.AMOUNT_54
            };
            // Each detail amount column takes its decimal places from the config entry stored
            // under this form's Name and that column, with the money rounding setting passed in.
            foreach (string column in amountColumns)
            {
                grid.SetNumberColumn(_mPr_Expense_Total.GetFieldInfo(column), (int)_mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetDecimalPlaces(Name, column, SystemProperty.IsUseRoundOfMoney));
            }
            // Cac cot ghi chu
            string[] noteColumns = new string[]
            {
                Pr_Expense_Total.NOTE_01, Pr_Expense_Total.NOTE_02, Pr_Expense_Total.NOTE_03,
                Pr_Expense_Total.NOTE_04, Pr_Expense_Total.NOTE_05, Pr_Expense_Total.NOTE_06,
                Pr_Expense_Total.NOTE_07, Pr_Expense_Total.NOTE_08, Pr_Expense_Total.NOTE_09
            };
            foreach (string column in noteColumns)
            {
                grid.SetTextColumn(_mPr_Expense_Total.GetFieldInfo(column), true, true);
            }
            grid.SetTextColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.C_BARCODE), true, true);
            // The transaction date shows only the day, unlike START_TIME and END_TIME, which also
            // show hours and minutes.
            grid.SetDateColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.TRAN_DATE), "dd/MM/yyyy", "dd/MM/yyyy");
            // Format renbevan
            grid.SetNumberColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.AMOUNT), (int)_mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetDecimalPlaces(Name, Pr_Expense_Total.AMOUNT, SystemProperty.IsUseRoundOfMoney));
            grid.SetNumberColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.COMPANY_FUNDS_AMOUNT), (int)_mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetDecimalPlaces(Name, Pr_Expense_Total.COMPANY_FUNDS_AMOUNT, SystemProperty.IsUseRoundOfMoney));
            grid.SetNumberColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT), (int)_mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetDecimalPlaces(Name, Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT, SystemProperty.IsUseRoundOfMoney));
            grid.SetNumberColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.MORNINGING_AMOUNT), (int)_mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetDecimalPlaces(Name, Pr_Expense_Total.MORNINGING_AMOUNT, SystemProperty.IsUseRoundOfMoney));
            grid.SetNumberColumn(_mPr_Expense_Total.GetFieldInfo(Pr_Expense_Total.LUNCH_AMOUNT), (int)_mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetDecimalPlaces(Name, Pr_Expense_Total.LUNCH_AMOUNT, SystemProperty.IsUseRoundOfMoney));
            // Binds the data only after all the column editors have been set.
            grid.BindData();
        }
        #endregion

        #region Cac ham xu ly ghi nhan, xu ly luu
        /// <summary>
        /// Refuses to save when the loaded data is locked, and otherwise shows a wait dialog while
        /// the config and then the rows are saved.
        /// </summary>
        public override void UpdateRecord()
        {
            if(_mPr_Expense_Total.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VariableName.DIC_COMMOM_MESSAGE, VariableName.DIC_COMMOM_MESSAGE_ERROR_LOCK));
                return;
            }
            DevExpress.Utils.WaitDialogForm w = new DevExpress.Utils.WaitDialogForm(Base.Constants.VariableName.DIC_COMMOM_MESSAGE_WAIT, GARRERIAMain.ResourceManager.GetLocalizedText(VariableName.DIC_COMMOM_UPDATING, VariableName.DIC_COMMOM_UPDATING_DATA), new System.Drawing.Size(300, 150));
            var date_start = DateTime.Now;
            try
            {
                // The formula config is saved first, so a failure in the row save below does not
                // lose config edits.
                _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.UpdateData();
                // In offline working mode the five computed summary columns are taken out of the
                // table, so base.UpdateRecord runs against a table without them.
                if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                {
                    // All five expressions are cleared before any column is removed, because a
                    // DataTable will not remove a column that another column's expression still
                    // references, and these formulas may refer to each other.
                    _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.AMOUNT].Expression = string.Empty;
                    _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.MORNINGING_AMOUNT].Expression = string.Empty;
                    _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.LUNCH_AMOUNT].Expression = string.Empty;
                    _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.COMPANY_FUNDS_AMOUNT].Expression = string.Empty;
                    _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT].Expression = string.Empty;
                    _mPr_Expense_Total.DataTable.Columns.Remove(Pr_Expense_Total.AMOUNT);
                    _mPr_Expense_Total.DataTable.Columns.Remove(Pr_Expense_Total.MORNINGING_AMOUNT);
                    _mPr_Expense_Total.DataTable.Columns.Remove(Pr_Expense_Total.LUNCH_AMOUNT);
                    _mPr_Expense_Total.DataTable.Columns.Remove(Pr_Expense_Total.COMPANY_FUNDS_AMOUNT);
                    _mPr_Expense_Total.DataTable.Columns.Remove(Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT);
                }
                try
                {
                    // The finally block below rebuilds the computed columns even when the base
                    // save throws; the exception then still reaches the outer catch, which closes
                    // the wait dialog.
                    base.UpdateRecord();
                }
                finally
                {
                if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                {
                    try
                    {
                        // Each column missing after the save is added again as a money-typed
                        // column with default 0, and its stored formula is applied afterwards, in
                        // the same way as in LoadData.
                        DataColumn col = new DataColumn();
                        if (!_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.AMOUNT))
                        {
                            col = new DataColumn(Pr_Expense_Total.AMOUNT, System.Type.GetType(SQLConstant.SqlMoneyTypeName));
                            // The default is set before the expression, while the column can still
                            // hold plain values.
                            col.DefaultValue = 0;
                            _mPr_Expense_Total.DataTable.Columns.Add(col);
                            var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.AMOUNT);
                            if (!string.IsNullOrEmpty(db_formula))
                            {
                                _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.AMOUNT].Expression = db_formula;
                            }
                        }
                        if (!_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.MORNINGING_AMOUNT))
                        {
                            col = new DataColumn(Pr_Expense_Total.MORNINGING_AMOUNT, System.Type.GetType(SQLConstant.SqlMoneyTypeName));
                            col.DefaultValue = 0;
                            _mPr_Expense_Total.DataTable.Columns.Add(col);
                            var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.MORNINGING_AMOUNT);
                            if (!string.IsNullOrEmpty(db_formula))
                            {
                                _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.MORNINGING_AMOUNT].Expression = db_formula;
                            }
                        }
                        if (!_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.LUNCH_AMOUNT))
                        {
                            col = new DataColumn(Pr_Expense_Total.LUNCH_AMOUNT, System.Type.GetType(SQLConstant.SqlMoneyTypeName));
                            col.DefaultValue = 0;
                            _mPr_Expense_Total.DataTable.Columns.Add(col);
                            var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.LUNCH_AMOUNT);
                            if (!string.IsNullOrEmpty(db_formula))
                            {
                                _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.LUNCH_AMOUNT].Expression = db_formula;
                            }
                        }
                        if (!_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.COMPANY_FUNDS_AMOUNT))
                        {
                            col = new DataColumn(Pr_Expense_Total.COMPANY_FUNDS_AMOUNT, System.Type.GetType(SQLConstant.SqlMoneyTypeName));
                            col.DefaultValue = 0;
                            _mPr_Expense_Total.DataTable.Columns.Add(col);
                            var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.COMPANY_FUNDS_AMOUNT);
                            if (!string.IsNullOrEmpty(db_formula))
                            {
                                _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.COMPANY_FUNDS_AMOUNT].Expression = db_formula;
                            }
                        }
                        if (!_mPr_Expense_Total.DataTable.Columns.Contains(Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT))
                        {
                            col = new DataColumn(Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT, System.Type.GetType(SQLConstant.SqlMoneyTypeName));
                            col.DefaultValue = 0;
                            _mPr_Expense_Total.DataTable.Columns.Add(col);
                            var db_formula = _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.GetFormula(Name, Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT);
                            if (!string.IsNullOrEmpty(db_formula))
                            {
                                _mPr_Expense_Total.DataTable.Columns[Pr_Expense_Total.FOOD_COMPANY_FUNDS_AMOUNT].Expression = db_formula;
                            }
                        }
                    }
                    catch (Exception exx)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(exx.Message);
                    }
                }
                }
                // The wait dialog is closed here on success and in the catch on failure, so it is
                // hidden and disposed on both paths.
                w.Hide();
                w.Dispose();
            }
            catch (Exception ex)
            {
                w.Hide();
                w.Dispose();
                // The message shows both the text and the full exception details, including the
                // stack trace.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message + GARRERIAConstant.BrNormal + ex.ToString());
            }
        }
        #endregion

        #region Cac ham giao dien mac dinh
        /// <summary>
        /// Ham set layout mac dinh
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Runs the base layout first, then makes the barcode, start and end time, source type
            // id and remark columns read-only; the indexers expect these columns to exist after
            // BindGrid.
            base.LoadLayout(ftsmain);
            ShowTextFooter = false;
            grid.ViewGrid.Columns[Pr_Expense_Total.C_BARCODE].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Expense_Total.START_TIME].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Expense_Total.END_TIME].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Expense_Total.PR_EXPENSE_SOURCE_TYPE_ID].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Expense_Total.REMARK].OptionsColumn.AllowEdit = false;
        }
        #endregion
        /// <summary>
        /// Maps a table name to the form type used for its dictionary list, through the shared type
        /// lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Maps a table name to the form type used for editing one dictionary entry, through the
        /// HRM dictionary lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #region Cac ham su kien button

        /// <summary>
        /// Checks the lock flag, asks the user to confirm overwriting, then runs GetSalary_EV on
        /// the data object; any exception goes to the central exception manager.
        /// </summary>
        private void btnCalAmount_Click(object sender, EventArgs e)
        {
            try
            {
                if(_mPr_Expense_Total.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VariableName.DIC_COMMOM_MESSAGE, VariableName.DIC_COMMOM_MESSAGE_ERROR_LOCK));
                    return;
                }
                if(GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VariableName.DIC_Pr_Expense_Total_List, VariableName.DIC_Pr_Expense_Total_List_overwrite)) == DialogResult.Yes)
                {
                    _mPr_Expense_Total.GetSalary_EV();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VariableName.DIC_Pr_Expense_Total_List_finish, VariableName.DIC_Pr_Expense_Total_List_finish_calc_opii_kpi));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Same lock check and confirmation as btnCalAmount_Click, but runs GetSalary and shows the
        /// same completion message.
        /// </summary>
        private void btnCalSalary_Click(object sender, EventArgs e)
        {
            try
            {
                if(_mPr_Expense_Total.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VariableName.DIC_COMMOM_MESSAGE, VariableName.DIC_COMMOM_MESSAGE_ERROR_LOCK));
                    return;
                }
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VariableName.DIC_Pr_Expense_Total_List, VariableName.DIC_Pr_Expense_Total_List_overwrite)) == DialogResult.Yes)
                {
                    _mPr_Expense_Total.GetSalary();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VariableName.DIC_Pr_Expense_Total_List_finish, VariableName.DIC_Pr_Expense_Total_List_finish_calc_opii_kpi));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Saves the current config before opening the formula editor for this form's Name and
        /// start date, then reloads the config after the dialog closes.
        /// </summary>
        private void btnFomula_Click(object sender, EventArgs e)
        {
            try
            {
                _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.UpdateData();
                // The admin group check compares the user's group id with the trimmed admin system
                // value; both branches open the same editor and reload the config.
                if (GARRERIAMain.UserInfo.UserGroupID == GARRERIAMain.SystemVars[SQLConstant.SqlAdmin].ToString().Trim())
                {
                    DialogResult rs = new FrmPr_Employee_Salary_Eva_Config_EditList(GARRERIAMain, Name.ToUpper(), _day_start).ShowDialog();
                    // The reloaded formulas only become column expressions on the next LoadData,
                    // which is the only place outside UpdateRecord that sets them.
                    _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.LoadData();
                }
                else
                {
                    DialogResult rs = new FrmPr_Employee_Salary_Eva_Config_EditList(GARRERIAMain, Name.ToUpper(), _day_start).ShowDialog();
                    _mPr_Expense_Total.mPr_Employee_Salary_Eva_Config.LoadData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Reloads the rows using the period dates most recently stored by the period combo.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// Turns the selected monthly period into payroll start and end dates via Period_Payroll
        /// and writes them straight into the two date fields; no data is reloaded here.
        /// </summary>
        private void btnPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod mReportPeriod = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                Period_Payroll.GetPeriodDate(GARRERIAMain, mReportPeriod.DayStart, mReportPeriod.DayEnd, out _day_start, out _day_end);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void btnLock_Click(object sender, EventArgs e)
        {
            try
            {
                var tableCode = GARRERIAFunctionCollection.PR_EXPENSE_TOTAL;
                // The security check runs before the lock dialog opens, so a failed check ends in
                // the catch without showing FrmPr_Sa_Lock.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_EXPENSE_TOTAL, MIRORIAFunctionCollection.CRUD_PR_EXPENSE_TOTAL, DataAction.ExecuteAction, DataAction.EditAction);
                ReportPeriod mReportPeriod = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                // The lock dialog works on the combo's selected period dates, not on the payroll
                // dates stored in the fields.
                FrmPr_Sa_Lock frm = new FrmPr_Sa_Lock(GARRERIAMain, mReportPeriod.DayStart, mReportPeriod.DayEnd, Pr_Sa_Lock_Type.PR_EXPENSE_TOTAL, true);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After a confirmed lock, the lock state is checked for the start date the
                    // data object was last loaded with, which may not be the combo's current
                    // period if Load data was not pressed since.
                    var lock_success = _mPr_Expense_Total.Check_LockData(_mPr_Expense_Total.Day_Start);
                }
            }
            catch (Exception ex)
            {
                // Errors here go to the background exception path, unlike the other button
                // handlers, which use ProcessException.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        } 
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Holds designer-created components, which are disposed together in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnCalSalary;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIAButton btnCalAmount;
        private GARRERIAButton btnFomula;
        private GARRERIAButton btnLoadData;
        private GARRERIAButton btnLock;

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then passes on to
        /// the base form.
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
        /// Places the period combo and the five buttons in the inherited top group and wires their
        /// events; the period combo's ComboChange event goes to btnPeriod_ComboChange.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Expense_Total_EditList));
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnCalSalary = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCalAmount = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnFomula = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnLoadData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnLock = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 45);
            this.groupGrid.Size = new System.Drawing.Size(1008, 476);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(1008, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1008, 3);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnLock);
            this.groupTop.Controls.Add(this.btnFomula);
            this.groupTop.Controls.Add(this.btnCalAmount);
            this.groupTop.Controls.Add(this.btnLoadData);
            this.groupTop.Controls.Add(this.btnCalSalary);
            this.groupTop.Controls.Add(this.cboPeriod);
            this.groupTop.Size = new System.Drawing.Size(1008, 45);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 80;
            this.cboPeriod.LabelText = "Period";
            this.cboPeriod.Location = new System.Drawing.Point(5, 11);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(250, 21);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.Text = "Period";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.btnPeriod_ComboChange);
            // 
            // btnCalSalary
            // 
            this.btnCalSalary.Appearance.Options.UseTextOptions = true;
            this.btnCalSalary.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCalSalary.HelpText = "";
            this.btnCalSalary.Location = new System.Drawing.Point(262, 9);
            this.btnCalSalary.Name = "btnCalSalary";
            this.btnCalSalary.Size = new System.Drawing.Size(110, 25);
            this.btnCalSalary.TabIndex = 1;
            this.btnCalSalary.Text = "Calculate salary";
            this.btnCalSalary.Click += new System.EventHandler(this.btnCalSalary_Click);
            // 
            // btnCalAmount
            // 
            this.btnCalAmount.Appearance.Options.UseTextOptions = true;
            this.btnCalAmount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCalAmount.HelpText = "";
            this.btnCalAmount.Location = new System.Drawing.Point(378, 9);
            this.btnCalAmount.Name = "btnCalAmount";
            this.btnCalAmount.Size = new System.Drawing.Size(110, 25);
            this.btnCalAmount.TabIndex = 2;
            this.btnCalAmount.Text = "Calculate amount";
            this.btnCalAmount.Click += new System.EventHandler(this.btnCalAmount_Click);
            // 
            // btnFomula
            // 
            this.btnFomula.HelpText = "";
            this.btnFomula.Image = ((System.Drawing.Image)(resources.GetObject("btnFomula.Image")));
            this.btnFomula.Location = new System.Drawing.Point(494, 9);
            this.btnFomula.Name = "btnFomula";
            this.btnFomula.Size = new System.Drawing.Size(25, 25);
            this.btnFomula.TabIndex = 3;
            this.btnFomula.ToolTip = "Formula";
            this.btnFomula.Click += new System.EventHandler(this.btnFomula_Click);
            // 
            // btnLoadData
            // 
            this.btnLoadData.Appearance.Options.UseTextOptions = true;
            this.btnLoadData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLoadData.HelpText = "";
            this.btnLoadData.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadData.Image")));
            this.btnLoadData.Location = new System.Drawing.Point(525, 9);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(90, 25);
            this.btnLoadData.TabIndex = 4;
            this.btnLoadData.Text = "Load data";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // btnLock
            // 
            this.btnLock.HelpText = "";
            this.btnLock.Image = ((System.Drawing.Image)(resources.GetObject("btnLock.Image")));
            this.btnLock.Location = new System.Drawing.Point(621, 9);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(80, 25);
            this.btnLock.TabIndex = 5;
            this.btnLock.Text = "Lock";
            this.btnLock.ToolTip = "Lock data";
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // FrmPr_Expense_Total_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.Name = "FrmPr_Expense_Total_EditList";
            this.Text = "FrmPr_Expense_Total_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
