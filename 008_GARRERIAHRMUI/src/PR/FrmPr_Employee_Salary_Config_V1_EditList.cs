/*
 * Shows salary-column configuration rows from a Pr_Employee_Salary_Config_V1 business object in an
 * editable grid, for the form name, timekeeping type and date range passed by the caller. The
 * constructor stores those inputs and then loads the data, the combos and the grid setup. Cell
 * validation writes each edit into the row at once and keeps FIXED and TAKEN_TYPE from both being
 * active on the same row. Two buttons pass work to the same business object: one copies a whole
 * configuration from a typed formula code, the other copies one column's settings to another. Both
 * treat an empty returned message as success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Tools;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Config_V1_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region ::::::::::::::::::: DECLARE :::::::::::::::::::
        #region ::::::::::::::: PROPERTIES/FIELDS :::::::::::::

        /// <summary>
        /// Column items supplied by the caller; SetControls loads this one list into both the
        /// source and the target combo, so both sides offer the same columns.
        /// </summary>
        private List<ItemCombobox> mListColumn;
        /// <summary>
        /// Created by LoadData on its first call and set to the same instance as DataObject; both
        /// copy buttons call into it, so they rely on LoadData having run.
        /// </summary>
        public Pr_Employee_Salary_Config_V1 mPr_Employee_Salary_Config_V1;
        private string m_FormName = string.Empty;
        private string mTimekeeping = string.Empty;
        /// <summary>
        /// Both dates default to today; the parameterized constructor overwrites them, and later
        /// LoadData calls push them into the business object.
        /// </summary>
        private DateTime mDay_Start = DateTime.Today;
        private DateTime mDay_End = DateTime.Today;
        public DateTime Day_Start { get { return mDay_Start; } set { mDay_Start = value; } }
        public DateTime Day_End { get { return mDay_End; } set { mDay_End = value; } }
        #endregion

        #region :::::::::::::::: CONTRUCTORS ::::::::::::::::::
        /// <summary>
        /// Only builds the controls; mListColumn and the business object stay null and no data is
        /// loaded.
        /// </summary>
        public FrmPr_Employee_Salary_Config_V1_EditList()
        {
            InitializeComponent();
        }
        public FrmPr_Employee_Salary_Config_V1_EditList
            (GARRERIAMain ftsmain, List<ItemCombobox> _listColumn, string form_name, string timekeeping, DateTime Day_Start, DateTime Day_End)
            : base(ftsmain, true)
        {
            // These fields are stored before the load calls because LoadData reads m_FormName and
            // mTimekeeping to build the business object, and SetControls reads mListColumn.
            mListColumn = _listColumn;
            m_FormName = form_name;
            mTimekeeping = timekeeping;
            this.Day_Start = Day_Start;
            this.Day_End = Day_End;
            InitializeComponent();
            base.ShowTextFooter = true;
            // LoadData runs before the grid-related calls so that DataObject exists when they run;
            // the period combo is filled first and picks its entry from Day_End.
            LoadReportPeriod(Day_Start, Day_End);
            LoadData();
            SetControls();
            ConfigGrid();
            LoadLayout();
        }
        #endregion
        #endregion

        #region ::::::::::::::::::: METHODS/FUNC :::::::::::::::

        #region ::::::::::::::::: IMPLEMENTS ::::::::::::::::::
        /// <summary>
        /// Builds the grid from DataObject's dataset, then gives each field its own editor type:
        /// number, read-only text, check box or lookup combo.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetNumberColumn(DataObject.GetFieldInfo("LEVEL_"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAKEN_TYPE_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("INCOME_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CHART_OF_ACCOUNTS_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_NAME"), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("SYSTEM_"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("MANDATORY"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("COLUMN_WIDTH"), -1);
            grid.SetNumberColumn(DataObject.GetFieldInfo("FIXED_AMOUNT"), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("FIXED"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("FROM_PROD_INPUT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CALCULATE_ALLOTMENT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ENABLE_ALLOTMENT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("SHOW_NAME"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PAYSLIP"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAXED"), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MAX_VALUE"), -1);
            // The POS_CALCULATE_NAME lookup comes from the POSCALCULATE table of the same dataset,
            // with CODE as the value and NAME as the displayed text.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("POS_CALCULATE_NAME"), DataObject.DataSet.Tables["POSCALCULATE"]
                , "CODE", "NAME", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CHART_ACCOUNT"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("INCOME_CODE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("METHOD"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAKEN_TYPE"), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("PRINT_REPORT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("PO_CALCULATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("SHOW_COLUMN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("SALARY_COLUMN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("READ_ONLY"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CALCULATE_UNIT"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DAY_UTILIZE"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("SYSTEM_NAME"), true, false);
            // TAKEN_TYPE was already set up as a text column above; it is set up again here as a
            // combo over the position-type list, and this setup comes last.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TAKEN_TYPE"), Pr_Calculate_Position_Type.GetPrCalculatePositionType(GARRERIAMain));
            // Moves SYSTEM_NAME to the last visible position by giving it an index equal to the
            // column count. It also gets a color editor that stores the chosen color as an
            // integer.
            GridColumn gc = grid.ViewGrid.Columns["SYSTEM_NAME"];
            gc.VisibleIndex = grid.ViewGrid.Columns.Count;
            gc.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            RepositoryItemColorEdit edit = new RepositoryItemColorEdit();
            edit.ShowCustomColors = true;
            edit.StoreColorAsInteger = true;
            gc.ColumnEdit = edit;
            // Binding happens only after every column editor above has been set up.
            grid.BindData();
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Wraps header text so that long captions fit on several lines in the 50-pixel header row
        /// set in LoadLayout; any error is only logged.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("FrmPr_EmployeeSalaryConfigV1_Employee_EditList->GridViewCustomDrawColumnHeader: ", ex);
            }
        }
        /// <summary>
        /// Commits each edited value to the row and the data object before the checks, so the FIXED
        /// and TAKEN_TYPE rules read the new value. Example: ticking FIXED on a row whose
        /// TAKEN_TYPE is neither empty nor NONE shows a message and clears TAKEN_TYPE. Choosing
        /// such a TAKEN_TYPE on a FIXED row clears FIXED to 0.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if (gridview.FocusedColumn != null)
                {
                    // Negative row handles, such as group rows or the new-item row, have no data
                    // row to write into, so they are skipped.
                    if (gridview.FocusedRowHandle >= 0)
                    {
                        GridColumn gc = gridview.FocusedColumn;
                        int focusRowhandle = gridview.FocusedRowHandle;
                        grid.SetValue(focusRowhandle, gc.FieldName, e.Value);
                        grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                        DataObject.EndEdit();
                        string fieldname = gc.FieldName.ToUpper();
                        if (fieldname == "FIXED")
                        {
                            if (Convert.ToBoolean(e.Value) == true)
                            {
                                string taken_type = grid.GetValue(focusRowhandle, "TAKEN_TYPE").ToString();
                                if (taken_type != string.Empty
                                        && taken_type != Pr_Calculate_Position_Type.NONE)
                                {
                                    GARRERIAMessageBox.ShowInfoMessage("Không thể tính fix! "
                                       + ViewGrid.Columns["TAKEN_TYPE"].Caption + "="
                                       + taken_type);
                                    // The FIXED tick that was just made stays; the conflicting
                                    // TAKEN_TYPE is cleared instead.
                                    grid.SetValue(focusRowhandle, "TAKEN_TYPE", "");
                                }
                            }
                        }
                        else if (fieldname == "TAKEN_TYPE")
                        {
                            if (Convert.ToBoolean(grid.GetValue(focusRowhandle, "FIXED")) == true)
                            {
                                if (e.Value.ToString() != string.Empty
                                        && e.Value.ToString() != Pr_Calculate_Position_Type.NONE)
                                {
                                    GARRERIAMessageBox.ShowInfoMessage("Cột '"
                                    + ViewGrid.Columns["FIXED"].Caption
                                    + "' này không thể tính fix!");
                                    // Here the newly chosen TAKEN_TYPE stays and FIXED is reset to
                                    // 0.
                                    grid.SetValue(focusRowhandle, "FIXED", 0);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, and the event arguments are left unchanged.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The first call builds the business object from the form name and timekeeping type only
        /// and shares it as DataObject. Later calls reuse that object, copy in the current dates,
        /// form name and timekeeping type, and reload it.
        /// </summary>
        public override void LoadData()
        {
            if (mPr_Employee_Salary_Config_V1 == null)
            {
                DataObject = new Pr_Employee_Salary_Config_V1(GARRERIAMain, m_FormName, mTimekeeping);
                mPr_Employee_Salary_Config_V1 = (Pr_Employee_Salary_Config_V1)DataObject;
            }
            else
            {
                mPr_Employee_Salary_Config_V1.Day_Start = Day_Start;
                mPr_Employee_Salary_Config_V1.Day_End = Day_End;
                mPr_Employee_Salary_Config_V1.FormName = m_FormName;
                mPr_Employee_Salary_Config_V1.Timekeeping_Type = mTimekeeping;
                mPr_Employee_Salary_Config_V1.LoadData();
            }
        }

        /// <summary>
        /// Fills the period combo, then selects the first item whose DayEnd month equals date_end's
        /// month. Only the month is compared, so a March date_end selects the first March period in
        /// the list whatever its year. If nothing matches, the selection is left as it is.
        /// </summary>
        private void LoadReportPeriod(DateTime date_start, DateTime date_end)
        {
            System.Collections.ArrayList listReportPeriod = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            comboReportPeriod.Set(listReportPeriod);
            for (int i = 0; i < comboReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod)comboReportPeriod.ComboBox.Properties.Items[i]).DayEnd.Month == date_end.Month)
                {
                    comboReportPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Hides the toolbar's new, save-new, delete, copy, navigation, refresh and help buttons,
        /// leaving editing of the loaded rows. It also turns on the grid footer.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.ColumnPanelRowHeight = 50;
            base.ToolBar.CopyVisible = BarItemVisibility.Never;
            base.ToolBar.PreviousVisible = BarItemVisibility.Never;
            base.ToolBar.NextVisible = BarItemVisibility.Never;
            base.ToolBar.RefreshVisible = BarItemVisibility.Never;
            base.ToolBar.HelpVisible = BarItemVisibility.Never;
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            grid.ViewGrid.OptionsView.ShowFooter = true;

            //Close Grid
            ViewGrid.Columns["LEVEL_"].OptionsColumn.AllowEdit = false;
            ViewGrid.Columns["TAKEN_TYPE_NAME"].OptionsColumn.AllowEdit = false;
            ViewGrid.Columns["INCOME_NAME"].OptionsColumn.AllowEdit = false;
            ViewGrid.Columns["CHART_OF_ACCOUNTS_NAME"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Both combos are filled from the same list, so any column can be picked as either source
        /// or target; the replace handler rejects picking the same column on both sides.
        /// </summary>
        public override void SetControls()
        {
            comboSourceField.Set(mListColumn);
            comboTargetField.Set(mListColumn);
        }
        #region ::::::::::::::: EVENTS ::::::::::::::::
        /// <summary>
        /// Takes the formula code from textFormCode, with null treated as empty, and asks the
        /// business object to copy that configuration. The prompts come first, and Copy_Config runs
        /// only if the user confirms them.
        /// </summary>
        private void btnCopyConfig_Click(object sender, EventArgs e)
        {
            string form_source = textFormCode.Textbox.EditValue != null ? textFormCode.Textbox.EditValue.ToString() : string.Empty;
            // One specific code is refused outright, before any prompt is shown.
            if (form_source == "077")
            {
                GARRERIAMessageBox.ShowErrorMessage("Không được copy từ cấu hình này");
                return;
            }
            // An empty code is not refused: after an extra confirmation it still goes on to the
            // general prompt and is passed to Copy_Config as an empty string.
            if (form_source == string.Empty)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(
                    "Bạn đang copy cấu hình từ một công thức nào đó của cấu hình lương.\r\n Chấp nhận?"
                    ) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            if (GARRERIAMessageBox.ShowYesNoMessage
                (GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_Config_V1_Employee_EditList.copyConfig.Question01"
                , "Chắc chắn copy công thức?")) == System.Windows.Forms.DialogResult.No)
                return;

            // Copy_Config reports its outcome through the returned text: an empty string means
            // success, anything else is shown as the failure detail.
            string message = mPr_Employee_Salary_Config_V1.Copy_Config(form_source);
            if (message == string.Empty)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_Config_V1_Employee_EditList.copyConfig.Success01"
                , "Xong"));
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_Config_V1_Employee_EditList.copyConfig.Fail01", "Không thành công")
                    + Environment.NewLine + "Chi tiết: " + message);
            }

        }
        /// <summary>
        /// Checks that both a source and a target column are selected and that they differ, then
        /// asks for confirmation before calling Replace_Column(source, target). Each failed check
        /// shows a message and puts focus on the combo that needs to change.
        /// </summary>
        private void btnReplaceConfig_Click(object sender, EventArgs e)
        {
            if (comboSourceField.ComboBox.EditValue == null
                || comboSourceField.ComboBox.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn cột nguồn!");
                comboSourceField.Focus();
                return;
            }
            if (comboTargetField.ComboBox.EditValue == null
                || comboTargetField.ComboBox.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn cột đích!");
                comboTargetField.Focus();
                return;
            }
            // The two EditValues are compared as strings, so picking the same column on both sides
            // is rejected and focus moves to the target combo.
            if (comboSourceField.ComboBox.EditValue.ToString() == comboTargetField.ComboBox.EditValue.ToString())
            {
                GARRERIAMessageBox.ShowErrorMessage("Cột nguồn và cột đích phải khác nhau.");
                comboTargetField.Focus();
                return;
            }
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_Config_V1_Employee_EditList.btnReplaceConfig.Question01"
                , "Bạn có muốn tiếp tục copy hay không?")) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // The message is set on both the success and the exception path, so the check below
            // covers both outcomes; an exception's message is shown like a returned error and is
            // also logged.
            string message;
            try
            {
                message = mPr_Employee_Salary_Config_V1.Replace_Column(comboSourceField.ComboBox.EditValue.ToString(),
                    comboTargetField.ComboBox.EditValue.ToString());
            }
            catch (Exception ex)
            {
                message = ex.Message;
                ExceptionManager.SaveLogError("FrmPr_Employee_Salary_Config_V1_Employee_EditList.btnReplaceConfig_Click", ex);
            }
            if (message != string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(message);
            }
            else
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_Config_V1_Employee_EditList.btnReplaceConfig.Success01"
                , "Xong."));
            }
        }
        #endregion
        #endregion

        #endregion

    }
}
