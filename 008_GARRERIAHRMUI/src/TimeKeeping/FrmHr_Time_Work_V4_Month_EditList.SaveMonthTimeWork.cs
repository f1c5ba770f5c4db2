/*
 * Runs the month time-work calculation for one date on this edit-list form and writes the results
 * back to the database and the grid. It first refuses to start when another calculation is
 * running, when the salary lock covers this time-work type and date, or when the date is later
 * than the server's date. After those checks it saves any pending grid edits. Stored procedures
 * then build the timesheet and fill a DataSet, whose source rows go through the column formulas,
 * two form-calculation checks, the employee update and the overtime-maximum step before UpdateData
 * saves them. When a condition string is given, the saved rows are reloaded and copied into the
 * grid's table. Messages collect in strReturn, and the wait dialog is hidden on every exit.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {

        /// <summary>
        /// Returns true when the run finished or found no source rows, and false when a check, a
        /// step or an exception stopped it. strReturn is mostly appended to, but it is also cleared
        /// at fixed points further down. strCon is passed to every stored procedure and also
        /// decides whether the grid is refreshed. strTemp is the first line of each wait-dialog
        /// caption. blnApproved turns the column-formula pass on and is passed to both
        /// CheckSysFormCalculation calls.
        /// </summary>
        private bool SaveMonthTimeWork(DateTime dtmDate, string strCon, string strTemp, bool blnApproved, ref string strReturn)
        {
            // Every step sits inside this try, so an exception becomes a false result with its
            // message in strReturn. The finally calls WaitDialogHide on every exit, including the
            // early returns that happen before WaitDialogShow is reached.
            try
            {
                string strMsg = string.Empty;
                // The check reports through its own strMsg, which is then appended so that text
                // already in the caller's strReturn is kept.
                if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref strMsg))
                {
                    strReturn = string.Concat(strReturn, strMsg);
                    return false;//Hien thi thong bao ai dang tinh roi thi cho doi
                }

                //Kiểm tra khóa
                if (Pr_Employee_Salary_Lock.CheckLockTimeWork(GARRERIAMain, timeWorkTypeId, dtmDate))
                {
                    // The locked-period message joins a localized text, a separator string and the
                    // date in a resource-defined format, and is appended rather than replacing
                    // strReturn.
                    strReturn = string.Concat(strReturn, GARRERIAMain.ResourceManager.GetLocalizedText(CultureManager.CultureString.HRMUI.GetString(654295), CultureManager.CultureString.HRMUI.GetString(703433)), CultureManager.CultureString.HRMUI.GetString(8512), dtmDate.ToString(CultureManager.CultureString.HRMUI.GetString(26117)));
                    return false;
                }
                // Kiem tra ngay tinh cong vuot qua ngay hien tai, khong cho tinh.
                DateTime dtmCurrentDate = Functions.GetShortDateTimeServer(GARRERIAMain);
                // The limit comes from the server's short date, not the local clock. CompareTo
                // returns 0 for the same day, so today is still allowed; a dtmDate one day after
                // the server date gives 1 and is refused.
                if (dtmDate.CompareTo(dtmCurrentDate) > 0)
                {
                    strReturn = string.Concat(strReturn, GARRERIAMain.ResourceManager.GetLocalizedText(CultureManager.CultureString.HRMUI.GetString(725391), CultureManager.CultureString.HRMUI.GetString(725448)), CultureManager.CultureString.HRMUI.GetString(8512), dtmDate.ToString(CultureManager.CultureString.HRMUI.GetString(26117)));
                    return false;
                }

                // Unsaved edits in the grid are written first, so the stored procedures below work
                // from the user's latest values rather than overwriting them with older data.
                if (timeWorkBusiness.HasChanged())
                {
                    UpdateRecord();
                }

                // The dialog opens only after all refusal checks have passed; every later step
                // only changes its caption.
                WaitDialogShow(string.Empty, string.Empty, string.Empty, CultureManager.CultureString.HRMUI.GetString(288380));
                WaitDialogSetCaption(
                    string.Concat(strTemp, Environment.NewLine, CultureManager.CultureString.HRMUI.GetString(713379)) //Tạo bảng tinh công
                    );

                // The timesheet has to be created before the calculation procedure runs. On
                // failure no text is added here; any message comes through the call's ref
                // strReturn.
                if (!Hr_Time_Work_V4.GetUsp_CreateTimeSheetHrTimeWorkV4(GARRERIAMain, dtmDate, timeWorkTypeId, ref strReturn, strCon, string.Empty, string.Empty))
                {
                    return false;
                }

                // tạo lại thong tinh công
                WaitDialogSetCaption(string.Concat(strTemp, Environment.NewLine, CultureManager.CultureString.HRMUI.GetString(713442)));//Tạo dữ liệu bảng tinh công.  

                // This DataSet is filled by the calculation procedure, and three of its tables are
                // then looked up by name: one with variables, one with the source rows and one
                // listing column formulas.
                System.Data.DataSet ds = new System.Data.DataSet();

                if (!Hr_Time_Work_V4.GetUsp_CalculateHrTimeWorkV4(GARRERIAMain, ds, dtmDate, timeWorkTypeId, ref strReturn, strCon, string.Empty, string.Empty))
                {
                    return false;
                }

                #region == Xử lý số liệu ==

                // The variables table is loaded before the formula pass and before either
                // calculation check runs.
                Hr_Time_Work_V4.LoadVariablesStatic(GARRERIAMain, ds.Tables[CultureManager.CultureString.HRMUI.GetString(713497)]);

                // dtbSource is looked up by the same table name that UpdateData later receives.
                // Every edit made through dtbSource is therefore what gets saved.
                DataTable dtbSource = ds.Tables[CultureManager.CultureString.HRMUI.GetString(723086)];
                // An empty source table is not a failure: the else branch appends a message and
                // returns true.
                if (dtbSource.Rows.Count > 0)
                {
                    // Column formulas run only when blnApproved is true. Otherwise the run goes
                    // straight to the calculation check.
                    if (blnApproved)
                    {
                        WaitDialogSetCaption(string.Concat(strTemp, Environment.NewLine, CultureManager.CultureString.HRMUI.GetString(713602)));//Cho vao cong thuc
                        // Each formula row supplies a column name, a formula text, a sort order
                        // and two more fields. A row is used only when its name has a given
                        // prefix, its flag is false, its formula is not empty, another field is
                        // empty and the formula lacks a given prefix. Rows failing any of these
                        // are skipped without a message.
                        foreach (DataRow dtrSource in ds.Tables[CultureManager.CultureString.HRMUI.GetString(725517)].Rows)
                        {
                            string strColumnName = dtrSource[CultureManager.CultureString.HRMUI.GetString(383861)].ToString();
                            string strFormula = dtrSource[CultureManager.CultureString.HRMUI.GetString(307930)].ToString();

                            // The sort order is parsed from text, so an empty or non-numeric value
                            // throws FormatException, which the catch turns into a false result.
                            int sortOrder = Convert.ToInt32(dtrSource[CultureManager.CultureString.HRMUI.GetString(384594)].ToString());
                            if (strColumnName.StartsWith(CultureManager.CultureString.HRMUI.GetString(386004)))
                            {
                                // Convert.ToBoolean on a DBNull value throws InvalidCastException,
                                // so a null flag also ends the run through the catch.
                                if (!Convert.ToBoolean(dtrSource[CultureManager.CultureString.HRMUI.GetString(384550)]))
                                {
                                    if (strFormula.Length > 0)
                                    {
                                        if (dtrSource[CultureManager.CultureString.HRMUI.GetString(407364)].ToString().Length == 0)
                                        {
                                            if (!strFormula.StartsWith(CultureManager.CultureString.HRMUI.GetString(424600)))
                                            {
                                                WaitDialogSetCaption(string.Concat(strTemp, Environment.NewLine, GARRERIAMain.ResourceManager.GetLocalizedText(CultureManager.CultureString.HRMUI.GetString(424498), CultureManager.CultureString.HRMUI.GetString(424543))//Đang cập nhật công thức
                                                                                   , strColumnName));

                                                // The period-end, period-start and date placeholders
                                                // are replaced with literal date text, all in the
                                                // same format string, before the formula is handed
                                                // to RunFormulaColumn.
                                                strFormula = strFormula.Replace(CultureManager.CultureString.HRMUI.GetString(386975), PeriodEnd.ToString(CultureManager.CultureString.HRMUI.GetString(93627)));
                                                strFormula = strFormula.Replace(CultureManager.CultureString.HRMUI.GetString(386994), PeriodStart.ToString(CultureManager.CultureString.HRMUI.GetString(93627)));
                                                strFormula = strFormula.Replace(CultureManager.CultureString.HRMUI.GetString(725556), dtmDate.ToString(CultureManager.CultureString.HRMUI.GetString(93627)));

                                                // Only the text added by this one formula call is
                                                // compared, so messages left by earlier steps do not
                                                // stop the loop.
                                                string strBeforeFormula = strReturn;
                                                MiroRiaFormulaColumn.RunFormulaColumn(GARRERIAMain, dtbSource, CultureManager.CultureString.HRMUI.GetString(725579), strColumnName, strFormula, ref strReturn, sortOrder, string.Empty, null);
                                                // RunFormulaColumn signals failure only through
                                                // strReturn, so any new text in it stops the whole
                                                // calculation.
                                                if (strReturn != strBeforeFormula)
                                                {
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The caption changes here whether or not the formula pass ran.
                    WaitDialogSetCaption(string.Concat(strTemp, Environment.NewLine, CultureManager.CultureString.HRMUI.GetString(725622)));//Tính công thức liên quan.

                    // When ParaSQL is null no parameters are set, and CheckSysFormCalculation
                    // receives null. Period start, period end and dtmDate are each wrapped on both
                    // sides by the same delimiter string. Two further values are dtmDate in two
                    // other formats, and the employee id goes through PopulateString.
                    if (timeWorkBusiness.ParaSQL != null)
                    {
                        timeWorkBusiness.ParaSQL[CultureManager.CultureString.HRMUI.GetString(183443)] = string.Concat(CultureManager.CultureString.HRMUI.GetString(6511), PeriodStart.ToString(CultureManager.CultureString.HRMUI.GetString(93627)), CultureManager.CultureString.HRMUI.GetString(6511));
                        timeWorkBusiness.ParaSQL[CultureManager.CultureString.HRMUI.GetString(183470)] = string.Concat(CultureManager.CultureString.HRMUI.GetString(6511), PeriodEnd.ToString(CultureManager.CultureString.HRMUI.GetString(93627)), CultureManager.CultureString.HRMUI.GetString(6511));
                        timeWorkBusiness.ParaSQL[CultureManager.CultureString.HRMUI.GetString(296240)] = string.Concat(CultureManager.CultureString.HRMUI.GetString(6511), dtmDate.ToString(CultureManager.CultureString.HRMUI.GetString(93627)), CultureManager.CultureString.HRMUI.GetString(6511));
                        timeWorkBusiness.ParaSQL[CultureManager.CultureString.HRMUI.GetString(183493)] = string.Concat(CultureManager.CultureString.HRMUI.GetString(6511), dtmDate.ToString(CultureManager.CultureString.HRMUI.GetString(183510)), CultureManager.CultureString.HRMUI.GetString(6511));
                        timeWorkBusiness.ParaSQL[CultureManager.CultureString.HRMUI.GetString(183519)] = string.Concat(CultureManager.CultureString.HRMUI.GetString(6511), dtmDate.ToString(CultureManager.CultureString.HRMUI.GetString(183538)), CultureManager.CultureString.HRMUI.GetString(6511));
                        timeWorkBusiness.ParaSQL[CultureManager.CultureString.HRMUI.GetString(724459)] = Functions.PopulateString(employeeId);
                    }

                    //Chay tinh luong trung gian - trong ham nay se kiem tra cac cong thuc khac
                    if (!Functions.CheckSysFormCalculation(GARRERIAMain, Name, timeWorkBusiness.ParaSQL, dtbSource, true, blnApproved, ref strReturn, null))
                    {
                        // A false result with an empty strReturn is not treated as a failure. Only
                        // a false result that leaves text stops the run.
                        if (strReturn != string.Empty)
                        {
                            return false;
                        }
                    }
                    // Clearing here drops everything collected so far, including text the caller
                    // passed in. The test after ForUpdateEmloyee therefore sees only what that
                    // call adds.
                    strReturn = string.Empty;
                    WaitDialogSetCaption(string.Concat(strTemp, Environment.NewLine, CultureManager.CultureString.HRMUI.GetString(713565)));//Cập nhật dữ liệu người lao động
                    // ForUpdateEmloyee returns nothing, so its failure can only be detected from
                    // text it writes into strReturn.
                    Hr_Time_Work_V4.ForUpdateEmloyee(dtbSource, GARRERIAMain, ds, dtmDate, ref strReturn);

                    if (strReturn != string.Empty)
                    {
                        return false;
                    }

                    // The overtime-maximum timesheet is built after the employee update and before
                    // the overtime values are copied below.
                    if (!Hr_Time_Work_Ot_Max.GetUsp_Usp_CreateTimeSheetHrTimeWorkOTMax(GARRERIAMain, dtmDate, timeWorkTypeId, ref strReturn, strCon, string.Empty, string.Empty))
                    {
                        return false;
                    }
                    // This block runs only for one Customer value. It copies overtime columns from
                    // the saved month data into the in-memory source rows.
                    if ((int)GARRERIAMain.Customer == 6212)
                    {
                        // The month data is loaded for a one-day range, with dtmDate as both the
                        // start and the end. Any text this load leaves in strReturn is cleared
                        // before the update.
                        DataTable dtbOT = Hr_Time_Work_V4.GetUsp_LoadDataMonthHrTimeWorkV4(GARRERIAMain, dtmDate, dtmDate, timeWorkTypeId, ref strReturn, strCon, false);
                        if (dtbOT.Rows.Count > 0)
                        {
                            // Setting a two-column primary key makes Rows.Find possible. If dtbOT
                            // holds two rows with the same key pair, setting it throws
                            // ArgumentException, which the catch reports.
                            dtbOT.PrimaryKey = new DataColumn[] { dtbOT.Columns[CultureManager.CultureString.HRMUI.GetString(284956)], dtbOT.Columns[CultureManager.CultureString.HRMUI.GetString(4996)] };
                            DataRow drow = null;
                            foreach (DataRow dtrSource in ds.Tables[CultureManager.CultureString.HRMUI.GetString(723086)].Rows)
                            {
                                // Source rows with no matching key pair in dtbOT keep their
                                // calculated values unchanged.
                                drow = dtbOT.Rows.Find(new object[] { dtrSource[CultureManager.CultureString.HRMUI.GetString(284956)], dtrSource[CultureManager.CultureString.HRMUI.GetString(4996)] });
                                if (drow != null)
                                {
                                    // Thirty-six columns are copied one to one by name. A column
                                    // missing from either table throws ArgumentException and ends
                                    // the run through the catch.
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721375)] = drow[CultureManager.CultureString.HRMUI.GetString(721375)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721394)] = drow[CultureManager.CultureString.HRMUI.GetString(721394)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721413)] = drow[CultureManager.CultureString.HRMUI.GetString(721413)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721432)] = drow[CultureManager.CultureString.HRMUI.GetString(721432)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721451)] = drow[CultureManager.CultureString.HRMUI.GetString(721451)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721470)] = drow[CultureManager.CultureString.HRMUI.GetString(721470)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721489)] = drow[CultureManager.CultureString.HRMUI.GetString(721489)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721508)] = drow[CultureManager.CultureString.HRMUI.GetString(721508)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721527)] = drow[CultureManager.CultureString.HRMUI.GetString(721527)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721546)] = drow[CultureManager.CultureString.HRMUI.GetString(721546)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721565)] = drow[CultureManager.CultureString.HRMUI.GetString(721565)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721584)] = drow[CultureManager.CultureString.HRMUI.GetString(721584)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721603)] = drow[CultureManager.CultureString.HRMUI.GetString(721603)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721622)] = drow[CultureManager.CultureString.HRMUI.GetString(721622)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721641)] = drow[CultureManager.CultureString.HRMUI.GetString(721641)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721660)] = drow[CultureManager.CultureString.HRMUI.GetString(721660)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721679)] = drow[CultureManager.CultureString.HRMUI.GetString(721679)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721698)] = drow[CultureManager.CultureString.HRMUI.GetString(721698)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721717)] = drow[CultureManager.CultureString.HRMUI.GetString(721717)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721740)] = drow[CultureManager.CultureString.HRMUI.GetString(721740)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721763)] = drow[CultureManager.CultureString.HRMUI.GetString(721763)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721786)] = drow[CultureManager.CultureString.HRMUI.GetString(721786)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721809)] = drow[CultureManager.CultureString.HRMUI.GetString(721809)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721832)] = drow[CultureManager.CultureString.HRMUI.GetString(721832)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721855)] = drow[CultureManager.CultureString.HRMUI.GetString(721855)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721878)] = drow[CultureManager.CultureString.HRMUI.GetString(721878)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721901)] = drow[CultureManager.CultureString.HRMUI.GetString(721901)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721924)] = drow[CultureManager.CultureString.HRMUI.GetString(721924)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721947)] = drow[CultureManager.CultureString.HRMUI.GetString(721947)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721970)] = drow[CultureManager.CultureString.HRMUI.GetString(721970)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(721993)] = drow[CultureManager.CultureString.HRMUI.GetString(721993)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(722016)] = drow[CultureManager.CultureString.HRMUI.GetString(722016)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(722039)] = drow[CultureManager.CultureString.HRMUI.GetString(722039)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(722062)] = drow[CultureManager.CultureString.HRMUI.GetString(722062)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(722085)] = drow[CultureManager.CultureString.HRMUI.GetString(722085)];
                                    dtrSource[CultureManager.CultureString.HRMUI.GetString(722108)] = drow[CultureManager.CultureString.HRMUI.GetString(722108)];
                                    // EndEdit commits the row's pending edit before moving to the
                                    // next source row.
                                    dtrSource.EndEdit();
                                }
                            }
                        }
                    }

                    // The second check repeats the first with the same parameters, now after the
                    // employee update and the overtime copy. It follows the same rule: false ends
                    // the run only when it leaves text.
                    WaitDialogSetCaption(string.Concat(strTemp, Environment.NewLine, CultureManager.CultureString.HRMUI.GetString(725705)));//Đang tạo dữ liệu bảng ngày công

                    if (!Functions.CheckSysFormCalculation(GARRERIAMain, Name, timeWorkBusiness.ParaSQL, dtbSource, true, blnApproved, ref strReturn, null))
                    {
                        if (strReturn != string.Empty)
                        {
                            return false;
                        }
                    }

                    // Messages left by the overtime data load are cleared here so they do not fail
                    // the update.
                    strReturn = string.Empty;
                    // Text left by the second check is cleared just above, so UpdateData starts
                    // with an empty strReturn.
                    WaitDialogSetCaption(string.Concat(strTemp, Environment.NewLine, CultureManager.CultureString.HRMUI.GetString(306983)));//Cập nhật

                    // UpdateData receives the same table object as dtbSource, including the
                    // formula results and overtime copies. A false result with no text still
                    // counts as success.
                    if (Hr_Time_Work_V4.UpdateData(GARRERIAMain, ds.Tables[CultureManager.CultureString.HRMUI.GetString(723086)], ref strReturn))
                    {
                        // The grid is refreshed only when a condition string was given. With an
                        // empty strCon the saved data is not copied back here.
                        if (strCon != string.Empty)
                        {
                            // This reload passes true as the last argument, where the overtime
                            // load above passed false.
                            DataTable dtbResource = Hr_Time_Work_V4.GetUsp_LoadDataMonthHrTimeWorkV4(GARRERIAMain, dtmDate, dtmDate, timeWorkTypeId, ref strReturn, strCon, true);
                            if (dtbResource != null)
                            {
                                if (dtbResource != null)
                                {
                                    foreach (DataRow dtrResource in dtbResource.Rows)
                                    {
                                        // The grid's table is searched by three key values: the
                                        // two identifying columns plus timeWorkTypeId. Its primary
                                        // key must be defined on those three columns in that
                                        // order. Reloaded rows that are not in the grid are
                                        // skipped.
                                        DataRow dtrTarget = timeWorkBusiness.DataTable.Rows.Find(new object[] { dtrResource[CultureManager.CultureString.HRMUI.GetString(284956)], dtrResource[CultureManager.CultureString.HRMUI.GetString(4996)], timeWorkTypeId });
                                        if (dtrTarget != null)
                                        {
                                            foreach (DataColumn col in dtbResource.Columns)
                                            {
                                                // Only columns present in both tables are copied, so
                                                // extra columns from the procedure are ignored.
                                                if (timeWorkBusiness.DataTable.Columns.Contains(col.ColumnName))
                                                {
                                                    dtrTarget[col.ColumnName] = dtrResource[col.ColumnName];
                                                }
                                            }
                                            dtrTarget.EndEdit();
                                        }
                                    }
                                    // AcceptChanges marks the copied values as unchanged, so rows
                                    // that UpdateData has already saved are not left as pending
                                    // edits in the grid's DataSet.
                                    timeWorkBusiness.DataSet.AcceptChanges();
                                }
                            }
                            else
                            {
                                // A null reload ends the run as a failure only when it also left
                                // text in strReturn. Otherwise the run still returns true.
                                if (strReturn != string.Empty)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A false result from UpdateData is treated as failure only when it came
                        // with a message.
                        if (strReturn != string.Empty)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // The no-data message is appended, and true is returned so the caller does not
                    // treat the date as failed.
                    strReturn = string.Concat(strReturn, CultureManager.CultureString.HRMUI.GetString(713647));//Không có số liệu tính công
                    return true;
                }
                #endregion == Xử lý số liệu ==
                // Success can still come with text in strReturn, for example from the grid reload.
                return true;
            }
            catch (Exception ex)
            {
                // The exception message is appended after any earlier text and the run reports
                // failure.
                strReturn = string.Concat(strReturn, ex.Message);
                return false;
            }
            finally
            {
                // Hiding the dialog here covers every return path and every exception inside the
                // try.
                WaitDialogHide();
            }
        }
    }
}
