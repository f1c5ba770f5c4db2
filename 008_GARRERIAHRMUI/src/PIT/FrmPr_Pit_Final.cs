/*
 * Presents a grid of yearly per-employee salary, man-day and overtime figures held in one
 * Pr_Pit_Final data object, with toolbar actions that work on the year chosen in a combo box. The
 * full constructor checks access, fills the year and print-type combos, creates the data object
 * through LoadData, builds the grid columns and then applies the configured visibility settings.
 * Each action handler reads the chosen year into selectedYear and copies it to pitFinal.YearData.
 * It then calls one Pr_Pit_Final operation (create, salary fetch, calculation or reload) or opens
 * a print dialog. selectedYear and pitFinal are the shared state, and pitFinal is assigned only
 * inside LoadData, so the handlers depend on LoadData having run first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.HRMBusiness.PIT;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Final : FrmDataEditList
    {
       
        DateTime dayStart = DateTime.Today;
        DateTime dayEnd = DateTime.Today;
        /// <summary>
        /// The data object the handlers act on; it is the same instance as the base class
        /// DataObject and is assigned only in LoadData.
        /// </summary>
        Pr_Pit_Final pitFinal;
        string statusText = string.Empty;
        /// <summary>
        /// Last year read from the year combo; it stays 0 until a handler or LoadData reads the
        /// combo, and 0 makes LoadData read the combo again.
        /// </summary>
        Int16 selectedYear;
        IContainer components;
        #region Contructor
        public FrmPr_Pit_Final()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Designer-only path aside, this constructor's order matters: controls must exist before
        /// the combos are filled, the combos are filled before LoadData reads them, and LoadData
        /// must create DataObject before BindGrid builds columns from it.
        /// </summary>
        public FrmPr_Pit_Final(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            this.dayStart = DateTime.Today;
            this.dayEnd = DateTime.Today;
            statusText = string.Empty;
            this.dayStart = day_start;
            this.dayEnd = day_end;
            InitializeComponent();
            // The access check runs before any data is loaded, so the form never queries data for
            // a user who fails the check.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_PIT_FINAL, MIRORIAFunctionCollection.VIEW_PR_PIT_FINAL, DataAction.ExecuteAction, "");
            SetupComboBoxes();
            // On this first call pitFinal is null and selectedYear is still 0, so LoadData only
            // constructs Pr_Pit_Final with year 0 and does not call its LoadData.
            LoadData();
            BindGrid();
            ShowTextFooter = config.DataExtension.Visibility == 1 ? true : false;
            ShowContextMenu = config.DataExtension.VisibilityContextMenu == 1 ? true : false;
            ConfigGrid();
            LoadLayout();
            SetControls();
            // Config values are cast straight to BarItemVisibility, so the stored numbers must
            // match that enum's members.
            ToolBar.RefreshVisible = (BarItemVisibility)config.DataExtension.Visibility;
            ToolBar.NewVisible = (BarItemVisibility)config.DataExtension.VisibilityNew;
            ToolBar.ImportExcelVisible = (BarItemVisibility)config.DataExtension.VisibilityImport;
            ToolBar.DeleteVisible = (BarItemVisibility)config.DataExtension.VisibilityDelete;
            ToolBar.CopyVisible = (BarItemVisibility)config.DataExtension.VisibilityCopy;
            ToolBar.SaveNewVisible = (BarItemVisibility)config.DataExtension.VisibilitySaveNew;
            grid.ViewGrid.OptionsView.ShowGroupPanel = config.DataExtension.ShowGroupPanel == 1 ? true : false;
        }
        #endregion

        #region Events
        /// <summary>
        /// Fills the year combo with every year from the SALARYDAY year to SALARYYEAR inclusive and
        /// selects the last one. For example, a SALARYDAY in 2019 and a SALARYYEAR of 2021 give
        /// 2019, 2020 and 2021, with 2021 selected. If SALARYDAY falls in a year after SALARYYEAR,
        /// the list is empty but EditValue is still set.
        /// </summary>
        private void SetupComboBoxes()
        {
            ArrayList arr = new ArrayList();
            // SALARYDAY is parsed with the application's culture, so the stored date text must
            // match that culture's date format.
            DateTime day_start = Convert.ToDateTime(GARRERIAMain.SystemVars.GetSystemVar(SystemParam.SALARYDAY), GARRERIAMain.GARRERIACultureInfo);
            int year_start = day_start.Year;
            // One is added so the exclusive loop bound below still includes SALARYYEAR itself.
            int year_end = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar(SystemParam.SALARYYEAR)) + 1;
            for (int i = year_start; i < year_end; i++)
            {
                arr.Add(i);
                
            }
            yearCombo.Set(arr);
            yearCombo.ComboBox.EditValue = year_end - 1;

            // The two print-type codes are passed as text to FrmPr_Pit_Print, which decides what
            // each one prints.
            ArrayList arr1 = new ArrayList();
            arr1.Add("TV1");
            arr1.Add("TV2");
            printTypeComboBox.Set(arr1);
        }
        /// <summary>
        /// Only updates selectedYear and pitFinal.YearData; the grid keeps its old rows until a
        /// refresh, create or calculate action runs.
        /// </summary>
        private void OnYearChanged(object sender, EventArgs e)
        {
            try
            {
                if (yearCombo.ComboBox.SelectedItem != null)
                {
                    selectedYear = Convert.ToInt16(yearCombo.ComboBox.SelectedItem);
                    if (selectedYear > 0)
                    {
                        pitFinal.YearData = selectedYear;
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Yêu cầu nhập dữ liệu vào lọc"));
                    return;
                }
            }

            catch (GARRERIAException ex)
            {

                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        /// <summary>
        /// Opens the print dialog modally for the chosen year and print type. Nothing happens when
        /// the year is not positive or no print type is chosen, and only a missing year shows an
        /// error.
        /// </summary>
        private void OnPrintClick(object sender, EventArgs e)
        {
            try
            {
                if (yearCombo.ComboBox.SelectedItem != null)
                {
                    selectedYear = Convert.ToInt16(yearCombo.ComboBox.SelectedItem);
                    if (selectedYear > 0)
                    {
                        pitFinal.YearData = selectedYear;
                        if (printTypeComboBox.ComboBox.SelectedItem != null)
                        {
                            if (printTypeComboBox.ComboBox.SelectedItem.ToString().Length > 0)
                            {
                                // An empty string is passed as the third argument, and the year is
                                // passed separately even though pitFinal.YearData was just set.
                                FrmPr_Pit_Print frm_print = new FrmPr_Pit_Print(GARRERIAMain, printTypeComboBox.ComboBox.SelectedItem.ToString(), string.Empty, selectedYear);
                                DialogResult d = frm_print.ShowDialog();
                            }
                        }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Yêu cầu nhập dữ liệu vào lọc"));
                    return;
                }
            }
            catch (GARRERIAException ex)
            {

                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Fetches salary data and then calculates for the chosen year, in that order. The grid is
        /// not rebound here, so new results appear only after a refresh. The info message is shown
        /// even when the year is not positive and nothing ran.
        /// </summary>
        void OnCalculateClick(object sender, EventArgs e)
        {
            try
            {
                if (yearCombo.ComboBox.SelectedItem != null)
                {
                    // Convert.ToInt16 can throw on an item that is not a number or is outside the
                    // Int16 range. Only GARRERIAException is caught in these handlers, so any other
                    // exception passes out of the handler.
                    selectedYear = Convert.ToInt16(yearCombo.ComboBox.SelectedItem);                    
                    if (selectedYear > 0)
                    {
                        pitFinal.YearData = selectedYear;
                        pitFinal.GetDataSalary();
                        pitFinal.CalculatePit();
                    }
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("61001"));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Yêu cầu nhập dữ liệu vào lọc"));
                    return;
                }
            }
            catch (GARRERIAException ex)
            {

                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
           

        }

        /// <summary>
        /// Runs only the salary fetch. Unlike the calculate and create handlers, it shows the info
        /// message only when the fetch actually ran.
        /// </summary>
        void OnGetSalaryClick(object sender, EventArgs e)
        {
            try
            {
                if (yearCombo.ComboBox.SelectedItem != null)
                {
                    selectedYear = Convert.ToInt16(yearCombo.ComboBox.SelectedItem);
                    if (selectedYear > 0)
                    {

                        pitFinal.YearData = selectedYear;
                        pitFinal.GetDataSalary();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("61001"));
                    }

                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Yêu cầu nhập dữ liệu vào lọc"));
                    return;
                }
            }
            catch (GARRERIAException ex)
            {

                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Reloads rows for the chosen year and rebinds the grid. LoadData sets YearData again from
        /// the now nonzero selectedYear before calling pitFinal.LoadData.
        /// </summary>
        void OnRefreshClick(object sender, EventArgs e)
        {
            try
            {
                if (yearCombo.ComboBox.SelectedItem != null)
                {
                    selectedYear = Convert.ToInt16(yearCombo.ComboBox.SelectedItem);                  
                    if (selectedYear > 0)
                    {
                        pitFinal.YearData = selectedYear;
                        LoadData();
                        grid.BindData();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("61001"));
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Yêu cầu nhập dữ liệu vào lọc"));
                    return;
                }


            }
            catch (GARRERIAException ex)
            {

                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

            
        }

        /// <summary>
        /// Asks for confirmation first; answering No leaves everything untouched. On Yes, it
        /// creates data for the chosen year and rebinds the grid.
        /// </summary>
        void OnCreateClick(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("61168")) == (int)DialogResult.Yes)
                {
                    if (yearCombo.ComboBox.SelectedItem != null)
                    {
                        selectedYear = Convert.ToInt16(yearCombo.ComboBox.SelectedItem);
                        if (selectedYear > 0)
                        {
                            pitFinal.YearData = selectedYear;
                            pitFinal.CreateData();
                            grid.BindData();
                        }
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("61001"));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Yêu cầu nhập dữ liệu vào lọc"));
                        return;
                    }
                }


            }
            catch (GARRERIAException ex)
            {

                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the data object on the first call and reloads it on every later call. When
        /// selectedYear is still 0, it takes the year from the combo and skips YearData if the
        /// combo is empty or not positive. In that case pitFinal.LoadData still runs with whatever
        /// year it already holds.
        /// </summary>
        public override void LoadData()
        {
            if (pitFinal == null)
            {
                DataObject = new Pr_Pit_Final(GARRERIAMain, selectedYear);
                // The cast keeps pitFinal and DataObject as one instance, so base class operations
                // and this form's handlers see the same rows.
                pitFinal = ((Pr_Pit_Final)DataObject);
            }
            else
            {
                if (selectedYear == 0)
                {
                    if (yearCombo.ComboBox.SelectedItem != null)
                    {
                        selectedYear = Convert.ToInt16(yearCombo.ComboBox.SelectedItem);
                        if (selectedYear > 0)
                        {
                            pitFinal.YearData = selectedYear;
                        }
                    }
                }
                else
                {
                    pitFinal.YearData = selectedYear;
                }
                pitFinal.LoadData();
            }            
        }

        public override void SetControls()
        {            
        }

        /// <summary>
        /// Builds the grid from DataObject and then formats each column by kind. Man-day,
        /// overtime-hour and float coefficient columns use the DECIMALPLACES setting, money columns
        /// use ROUNDPAYMENTMONEY, the key has 0 decimals, and company code, year and two
        /// coefficients have 1. CreateGrid must come first and BindData last, because the column
        /// setters act on the created grid.
        /// </summary>
        public void BindGrid()
        {
            //Get payment money show format
            int decimalplace = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar(SystemParam.DECIMALPLACES));
            int roundpayment = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar(SystemParam.ROUNDPAYMENTMONEY));
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalKeyID), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalBranchCode), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalEmployeeCode), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalFullName), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalIsOT));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalCompanyCode), 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalYear), 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalDepartmentCode), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalCoefAllowType), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalWorkingDay));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalTypeWorkCode), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalLevelCode), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalChangeDate));
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalEffectDate));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalTotalManDayNomal), decimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalTotalManDayWction), decimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalTotalManDayPn), decimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalTotalManDayCn), decimalplace);

            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalCoefAllow), 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalCoefSeniority), 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalCoefFloat), decimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalSalaryGrossHD), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalSalaryGrossWage), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalSalaryProduction), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalSalaryLNV), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalCalcBonus), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalSalaryHD), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalMoneyAllow), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalSalaryHourOT), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalHoursOTAppConvert), decimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalManDayOT150), decimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalManDayOT200), decimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalManDayOT270), decimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalManDayOT300), decimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalMoneySubOT150), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalMoneySubOT200), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalMoneySubOT270), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalMoneySubOT300), roundpayment);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Final.PR_Pit_FinalTotalMoneyOT), roundpayment);
            grid.BindData();
        }     

        #region  OverRide Method
        /// <summary>
        /// Resolves the dictionary list form for a table name through the shared lookup; this form
        /// adds no mapping of its own.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
      
        /// <summary>
        /// Same shared lookup as GetFrmDicList, but for the edit-detail form type of a table.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #endregion
    }
}
