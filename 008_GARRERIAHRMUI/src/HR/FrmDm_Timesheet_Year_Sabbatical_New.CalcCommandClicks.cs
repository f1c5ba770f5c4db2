/*
 * Sets up a yearly leave form: a tree grouped by year and employee, grid and toolbar layout, and
 * several buttons that recalculate leave figures. Five click handlers each ask the user to confirm
 * first. Two of them call business-object calculations. Three rewrite cells of the selected grid
 * rows: Rev_Get_By_Month, Sabba_Year, Sabba_Addition, Rev_Date and ManMonth_Year. Four of them can
 * then run CheckSysFormCalculation over businessObject.DataTable and show its message as an error
 * when it is not empty. A wait dialog is shown around each long call and hidden after it, and the
 * two handlers with catch blocks also hide it there.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness;
using Resources;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Timesheet_Year_Sabbatical_New : FrmDataEditList
    {
        public override void BindTreeList()
        {
            // Builds the tree from the form's main table, passing the year and employee ID fields
            // to CreateTreeList, which must run before columns are configured and data is bound.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Dm_Timesheet_Year_Sabbatical_New._Dm], Dm_Timesheet_Year_Sabbatical_New._Year, Dm_Timesheet_Year_Sabbatical_New._EmpID);
            // Each text column's second argument is a flag read from IntConstants, where any
            // nonzero value means true.
            treeList.SetTextColumn(DataObject.GetFieldInfo(Dm_Timesheet_Year_Sabbatical_New._Year), IntConstants.ReadInt(487196) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Dm_Timesheet_Year_Sabbatical_New._EmpID), IntConstants.ReadInt(487200) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Dm_Timesheet_Year_Sabbatical_New._EmpName), IntConstants.ReadInt(487204) != 0);
            // Binding comes last, so the tree is filled only after all three text columns are in
            // place.
            treeList.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is attached before base.LoadLayout runs, so the base layout code
            // already sees it on the grid.
            grid.ContextMenuStrip = gridContextMenu;
            this.ShowContextMenu = IntConstants.ReadInt(487208) != 0;
            base.LoadLayout(ftsmain);
            // These toolbar visibility values are integers cast to BarItemVisibility. Because they
            // are set after base.LoadLayout, they are the ones left in effect if the base method
            // also sets them.
            base.ToolBar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(487212);
            base.ToolBar.CopyVisible = (BarItemVisibility)IntConstants.ReadInt(487216);
            base.ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.ReadInt(487220);
            base.ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(487224);
            this.FourthButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.BTN_PHEP_BU_DESCR);
            this.ThirdButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.BTN_PHEP_DESCR);
            // ShowContextMenu is assigned a second time here, after the base layout. This later
            // value is the one that remains.
            this.ShowContextMenu = IntConstants.ReadInt(487228) != 0;
            // A column whose field name starts with any of the four prefixes keeps its existing
            // AllowEdit setting. Every other column gets AllowEdit from a constant flag.
            foreach (GridColumn c in grid.ViewGrid.Columns)
            {
                if (!c.FieldName.StartsWith(Dm_Timesheet_Year_Sabbatical_New._TOTAL))
                {
                    if (!c.FieldName.StartsWith(Dm_Timesheet_Year_Sabbatical_New._YEAR_TOTAL))
                    {
                        if (!c.FieldName.StartsWith(Dm_Timesheet_Year_Sabbatical_New._MONTH))
                        {
                            if (!c.FieldName.StartsWith(StringTable.Get(1470440)))
                            {
                                c.OptionsColumn.AllowEdit = IntConstants.ReadInt(487232) != 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the dictionary list form type for a table name through the shared UI lookup.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Looks up the dictionary edit-detail form type for a table name through the HRM lookup,
        /// not the shared one used above.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Asks for confirmation, then runs Calc_Sabbatical_Last_Year over the form's DayStart to
        /// endDate range. After that it offers the optional sys-form check. Answering No at the
        /// first prompt does nothing.
        /// </summary>
        private void CalcLastYearClick(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.CONFIRM_CHECK)) == System.Windows.Forms.DialogResult.Yes)
                {
                    GARRERIAMain.WaitDialogShow("", "", IntConstants.ReadInt(487240), IntConstants.ReadInt(487244));
                    bool result = businessObject.Calc_Sabbatical_Last_Year(DayStart, endDate);
                    GARRERIAMain.WaitDialogHide();

                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.CONFIRM_CHECK_ON_SYSFORM)) == System.Windows.Forms.DialogResult.Yes)
                    {
                        string msg = string.Empty;
                        GARRERIAMain.WaitDialogShow("", "", IntConstants.ReadInt(487252), IntConstants.ReadInt(487256));
                        // The error dialog depends only on msg being non-empty. An empty msg ends
                        // the handler silently.
                        bool isSuccess = businessObject.CheckSysFormCalculation(businessObject.DataTable, ref msg, IntConstants.ReadInt(487260) != 0, IntConstants.ReadInt(487264) != 0);
                        GARRERIAMain.WaitDialogHide();
                        if (msg != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(msg);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The wait dialog is hidden here as well, because an exception can be thrown while
                // it is still shown. The full exception text, including the stack trace, is
                // displayed.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Needs a focused row, otherwise shows the SelectRecord error, but it then works on all
        /// selected rows, not just the focused one. For each selected row it sets Sabba_Addition to
        /// Rev_Get_By_Month minus Sabba_Year, floored at zero.
        /// </summary>
        private void ApplyDifferenceClick(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (((ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.CONFIRM_CHECK_PHEP)) == System.Windows.Forms.DialogResult.Yes)
                {
                    int[] arrSelectRows = ((ColumnView)grid.ViewGrid).GetSelectedRows();
                    if (arrSelectRows.Length != 0)
                    {
                        foreach (var DR in arrSelectRows)
                        {
                            // A null or DBNull cell value counts as 0.
                            object revGetByMonthValue = ((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Rev_Get_By_Month");
                            object revSabbaValue = ((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Sabba_Year");
                            // Any value that is not DBNull goes through Convert.ToDecimal, so a
                            // non-numeric cell would throw here. This handler has no catch block.
                            decimal RevGetByMonth = revGetByMonthValue is DBNull ? 0 : Convert.ToDecimal(revGetByMonthValue);
                            decimal RevSabba = revSabbaValue is DBNull ? 0 : Convert.ToDecimal(revSabbaValue);
                            // Example: Rev_Get_By_Month 14 and Sabba_Year 12 give 2, which is
                            // written. Rev_Get_By_Month 10 and Sabba_Year 12 give -2, so 0 is
                            // written instead.
                            decimal Value = RevGetByMonth - RevSabba;
                            if (Value > 0)
                            {
                                grid.ViewGrid.SetRowCellValue(DR, "Sabba_Addition", Value);
                            }
                            else
                            {
                                grid.ViewGrid.SetRowCellValue(DR, "Sabba_Addition", 0);
                            }
                        }

                        // The sys-form check is offered only when at least one row was selected.
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.CONFIRM_CHECK_ON_SYSFORM)) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string msg = string.Empty;
                            GARRERIAMain.WaitDialogShow("", "", IntConstants.ReadInt(487292), IntConstants.ReadInt(487296));
                            bool isSuccess = businessObject.CheckSysFormCalculation(businessObject.DataTable, ref msg, IntConstants.ReadInt(487300) != 0, IntConstants.ReadInt(487304) != 0);
                            GARRERIAMain.WaitDialogHide();
                            if (msg != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(msg);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAErrorMessage.SelectRecord));
                return;
            }
        }

        /// <summary>
        /// For selected rows with a nonzero Sabba_Addition, it copies the addition into Rev_Date,
        /// adds it to Sabba_Year and sets ManMonth_Year to a constant. Rows whose addition is zero
        /// or DBNull are left untouched.
        /// </summary>
        private void RecalcAmountClick(object sender, EventArgs e)
        {
            if (((ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.CONFIRM_ROUND_UP_ANNUAL_LEAVE)) == System.Windows.Forms.DialogResult.Yes)
                {
                    int[] arrSelectRows = ((ColumnView)grid.ViewGrid).GetSelectedRows();
                    if (arrSelectRows.Length != 0)
                    {
                        foreach (var DR in arrSelectRows)
                        {
                            // The cell is read twice: once for the DBNull test and once for the
                            // conversion.
                            decimal SabbaAdd = ((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Sabba_Addition") is DBNull ? 0 : Convert.ToDecimal(((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Sabba_Addition"));
                            if (SabbaAdd != 0)
                            {
                                decimal sabba = ((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Sabba_Year") is DBNull ? 0 : Convert.ToDecimal(((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Sabba_Year"));
                                grid.ViewGrid.SetRowCellValue(DR, "Rev_Date", SabbaAdd);
                                // Example: Sabba_Addition 2 and Sabba_Year 12 give Rev_Date 2 and
                                // Sabba_Year 14. Sabba_Addition itself is not cleared, so running
                                // this again on the same rows adds it to Sabba_Year again.
                                grid.ViewGrid.SetRowCellValue(DR, "Sabba_Year", SabbaAdd + sabba);
                                grid.ViewGrid.SetRowCellValue(DR, "ManMonth_Year", IntConstants.ReadInt(487320));
                            }
                        }
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.CONFIRM_CHECK_ON_SYSFORM)) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string msg = string.Empty;
                            GARRERIAMain.WaitDialogShow("", "", IntConstants.ReadInt(487332), IntConstants.ReadInt(487336));
                            bool isSuccess = businessObject.CheckSysFormCalculation(businessObject.DataTable, ref msg, IntConstants.ReadInt(487340) != 0, IntConstants.ReadInt(487344) != 0);
                            GARRERIAMain.WaitDialogHide();
                            if (msg != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(msg);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAErrorMessage.SelectRecord));
                return;
            }
        }

        /// <summary>
        /// For selected rows with a nonzero Sabba_Addition, it sets Rev_Date to 0, subtracts the
        /// addition from Sabba_Year and adds it to ManMonth_Year. The Sabba_Year change is the
        /// opposite of the one RecalcAmountClick makes, as long as Sabba_Addition has not changed
        /// in between.
        /// </summary>
        private void ComputeAllClick(object sender, EventArgs e)
        {
            if (((ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.CONFIRM_CHECK_RESET_PHEP)) == System.Windows.Forms.DialogResult.Yes)
                {
                    int[] arrSelectRows = ((ColumnView)grid.ViewGrid).GetSelectedRows();
                    if (arrSelectRows.Length != 0)
                    {
                        foreach (var DR in arrSelectRows)
                        {
                            decimal SabbaAdd = ((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Sabba_Addition") is DBNull ? 0 : Convert.ToDecimal(((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Sabba_Addition"));
                            if (SabbaAdd != 0)
                            {
                                decimal sabba = ((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Sabba_Year") is DBNull ? 0 : Convert.ToDecimal(((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "Sabba_Year"));
                                decimal manMonth = ((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "ManMonth_Year") is DBNull ? 0 : Convert.ToDecimal(((ColumnView)grid.ViewGrid).GetRowCellValue(DR, "ManMonth_Year"));
                                grid.ViewGrid.SetRowCellValue(DR, "Rev_Date", 0);
                                // Example: Sabba_Addition 2, Sabba_Year 14 and ManMonth_Year 5
                                // give Sabba_Year 12 and ManMonth_Year 7.
                                grid.ViewGrid.SetRowCellValue(DR, "Sabba_Year", sabba - SabbaAdd);
                                grid.ViewGrid.SetRowCellValue(DR, "ManMonth_Year", manMonth + SabbaAdd);
                            }
                        }

                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.CONFIRM_CHECK_ON_SYSFORM)) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string msg = string.Empty;
                            GARRERIAMain.WaitDialogShow("", "", IntConstants.ReadInt(487372), IntConstants.ReadInt(487376));
                            bool isSuccess = businessObject.CheckSysFormCalculation(businessObject.DataTable, ref msg, IntConstants.ReadInt(487380) != 0, IntConstants.ReadInt(487384) != 0);
                            GARRERIAMain.WaitDialogHide();
                            if (msg != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(msg);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAErrorMessage.SelectRecord));
                return;
            }
        }

        /// <summary>
        /// Checks edit permission before any prompt, so an exception from CheckSecurity lands in
        /// the catch blocks below without showing the confirmation. Once confirmed, it runs
        /// CalcSabbaticalService over the business object's data set for the form's work type.
        /// </summary>
        private void CalcSabbaticalServiceClick(object sender, EventArgs e)
        {
            try
            {
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL_V1, MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL_V1, DataAction.EditAction, "");

                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.INF_TIMESHEET, GARRERIAResourceString.CONFIRM_CAL_LEAVE)) == System.Windows.Forms.DialogResult.Yes)
                {
                    GARRERIAMain.WaitDialogShow("", "", IntConstants.ReadInt(487392), IntConstants.ReadInt(487396));
                    string msg = string.Empty;
                    // The calculation date is the server's short date, capped to endDate when
                    // endDate falls in an earlier year. Example: with endDate in year N-1 and the
                    // server date in year N, endDate is used.
                    DateTime shortCurrDateServer = Functions.GetShortDateTimeServer(this.GARRERIAMain);
                    if (this.endDate.Year < shortCurrDateServer.Year)
                        shortCurrDateServer = this.endDate;

                    bool result = Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService(this.GARRERIAMain, shortCurrDateServer, businessObject.ParaSQL, businessObject.DataSet, ref msg, string.Empty, (short)IntConstants.ReadInt(487400), IntConstants.ReadInt(487404) != 0, this.WorkTypeId);

                    GARRERIAMain.WaitDialogHide();
                    // A false result with an empty msg falls through to the success message below.
                    // Only a false result with a message stops here with an error.
                    if (result == false)
                    {
                        if (msg != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(msg);
                            return;
                        }
                    }
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceString.COMLUMN_NAME_DATA, GARRERIAResourceString.COMLUMN_NAME_PROCESS_SUCCESS));
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
    }
}
