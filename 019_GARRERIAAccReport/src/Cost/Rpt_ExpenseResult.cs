/*
 * Lists expense rows from CA_EXPENSE_VIEW for exactly the report period and spreads each row over
 * its destination jobs. For each row, the row's cost application rule in Cost_Application produces
 * a table of job amounts. When the source job has DM_JOB_RELATION rows, that table is narrowed to
 * the related destination jobs. Each remaining job adds an output row copied from the source, with
 * AMOUNT zeroed and AMOUNT_RATIO set to the rule's amount. The added row also gets AMOUNT_RESULT
 * from stored CA_EXPENSE_RESULT rows, plus job names and a vehicle from DM_JOB_MAPPING.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Cost;

namespace GARRERIA.AccReport.Cost
{
    public class Rpt_ExpenseResult : GARRERIAReport
    {
        #region Constructor

        public Rpt_ExpenseResult(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        #endregion

        public override void CalculateReport()
        {
            string _sqlstr = string.Empty;
            // The Replace calls prefix filter columns with CA_EXPENSE_VIEW, which matters in the
            // correlated subquery below where CA_EXPENSE_RESULT also has JOB_ID. Dates are
            // compared with equality, so only rows whose period matches the report period exactly
            // are loaded. The AMOUNT*0 and '' columns are placeholders that are filled in for the
            // added rows.
            _sqlstr = "select CA_EXPENSE_VIEW.PR_KEY,CA_EXPENSE_VIEW.ORGANIZATION_ID,CA_EXPENSE_VIEW.ACCOUNT_ID,CA_EXPENSE_VIEW.ACCOUNT_ID_CONTRA,CA_EXPENSE_VIEW.EXPENSE_CLASS_ID,CA_EXPENSE_VIEW.JOB_ID,'' AS JOB_NAME, CA_EXPENSE_VIEW.COST_APPLICATION_ID,CA_EXPENSE_VIEW.AMOUNT, '' AS DES_JOB_ID,'' AS DES_JOB_NAME,'' AS VEHICLE_ID,CA_EXPENSE_VIEW.AMOUNT * 0 AS AMOUNT_RESULT,CA_EXPENSE_VIEW.AMOUNT*0 AS AMOUNT_RATIO FROM CA_EXPENSE_VIEW  where " + FilterString.Replace("JOB_ID", "CA_EXPENSE_VIEW.JOB_ID").Replace("EXPENSE_CLASS_ID", "CA_EXPENSE_VIEW.EXPENSE_CLASS_ID").Replace("ACCOUNT_ID", "CA_EXPENSE_VIEW.ACCOUNT_ID") + " and CA_EXPENSE_VIEW.DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) + " and CA_EXPENSE_VIEW.DAY_END = " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            // Stored result amounts for the same expense rows, joined by FR_KEY to PR_KEY and
            // looked up later by FR_KEY and JOB_ID.
            _sqlstr = "select FR_KEY,JOB_ID,AMOUNT FROM CA_EXPENSE_RESULT WHERE EXISTS(SELECT 'TRUE' FROM CA_EXPENSE_VIEW   where CA_EXPENSE_RESULT.FR_KEY=CA_EXPENSE_VIEW.PR_KEY AND " + FilterString.Replace("JOB_ID", "CA_EXPENSE_VIEW.JOB_ID").Replace("EXPENSE_CLASS_ID", "CA_EXPENSE_VIEW.EXPENSE_CLASS_ID").Replace("ACCOUNT_ID", "CA_EXPENSE_VIEW.ACCOUNT_ID") + " and CA_EXPENSE_VIEW.DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) + " and CA_EXPENSE_VIEW.DAY_END = " + Functions.ParseDate(ReportPeriod.DayEnd) + ")";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstr);
            DataTable caExpenseResult = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "CA_EXPENSE_RESULT");

            DataTable CostApplication = GARRERIAMain.TableManager.LoadTableDefinition("COST_APPLICATION");
            DataTable resultTable = null;

            DataTable DMJob = GARRERIAMain.TableManager.LoadTableDefinition("DM_JOB");
            // Only mappings with a non-empty VEHICLE_ID are loaded, for the vehicle lookup below.
            DataTable DMJobMapping = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_JOB_MAPPING WHERE VEHICLE_ID <> ''"), "DM_JOB_MAPPING");

            Cost_Application caCostPhaseRatio = new Cost_Application(GARRERIAMain);

            // Loops over a copy because rows are added to the live table inside the loop. Adding
            // to the collection being enumerated would throw, and the copy also keeps the added
            // rows from being expanded again.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Copy().Rows)
            {
                // Reset for each row, so a row without a matching rule is not given the previous
                // row's results.
                resultTable = null;
                DataRow costPhaseRow = CostApplication.Rows.Find(row["COST_APPLICATION_ID"]);
                if (costPhaseRow != null)
                {
                    // Picks the first rule that matches, in this order: the
                    // Functions.InListAbsolute test against the system variable, then BY_ACCOUNT,
                    // BY_RATIO, BY_ITEM_RATIO, BY_ITEM and BY_TP_ORDER. If none matches, the row
                    // stays without added rows.
                    if (Functions.InListAbsolute(costPhaseRow["COST_APPLICATION_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("COST_APPLICATION_ID_HOANGTIEN").ToString()))
                    {
                        resultTable = caCostPhaseRatio.GetDataHoangRenbevan(costPhaseRow, ReportPeriod.DayStart, ReportPeriod.DayEnd);
                    }
                    else if ((short)costPhaseRow["BY_ACCOUNT"] == 1)
                    {
                        resultTable = caCostPhaseRatio.GetData(costPhaseRow, ReportPeriod.DayStart, ReportPeriod.DayEnd);
                    }
                    else if ((short)costPhaseRow["BY_RATIO"] == 1)
                    {
                        resultTable = caCostPhaseRatio.GetDataRatio(costPhaseRow, row, row["ACCOUNT_ID"].ToString(), ReportPeriod.DayStart, ReportPeriod.DayEnd);
                    }
                    else if ((short)costPhaseRow["BY_ITEM_RATIO"] == 1)
                    {
                        resultTable = caCostPhaseRatio.GetDataItemRatio(costPhaseRow, ReportPeriod.DayStart, ReportPeriod.DayEnd);
                    }
                    else if ((short)costPhaseRow["BY_ITEM"] == 1)
                    {
                        resultTable = caCostPhaseRatio.GetDataItem(costPhaseRow, row, ReportPeriod.DayStart, ReportPeriod.DayEnd);
                    }
                    else if ((short)costPhaseRow["BY_TP_ORDER"] == 1)
                    {
                        resultTable = caCostPhaseRatio.GetDataTPOrder(costPhaseRow, row["ORGANIZATION_ID"].ToString(), ReportPeriod.DayStart, ReportPeriod.DayEnd);
                    }
                }

                if (resultTable != null)
                {
                    // Relations for the source job are read with a parameter, once per row that
                    // has results.
                    DbCommand relationCommand = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_JOB_RELATION WHERE JOB_ID=@JOB_ID");
                    DbParameter jobParameter = relationCommand.CreateParameter();
                    jobParameter.ParameterName = "@JOB_ID";
                    jobParameter.Value = row["JOB_ID"];
                    relationCommand.Parameters.Add(jobParameter);
                    DataTable DMJobRelation = GARRERIAMain.DbMain.LoadDataTable(relationCommand, "DM_JOB_RELATION");
                    // If relations exist, only result rows whose JOB_ID is some relation's
                    // DES_JOB_ID are kept. For example, results for J1, J2 and J3 with one
                    // relation to J2 leave just J2. With no relations, all result rows are kept.
                    if (DMJobRelation.Rows.Count > 0)
                    {
                        DataTable temp = resultTable.Copy();
                        resultTable.Clear();

                        foreach (DataRow rt in temp.Rows)
                        {
                            DataView view = new DataView(DMJobRelation, "DES_JOB_ID='" + rt["JOB_ID"] + "'", string.Empty, DataViewRowState.CurrentRows);
                            if (view.Count > 0)
                            {
                                DataRow newRow = resultTable.NewRow();
                                newRow.ItemArray = (Object[])rt.ItemArray.Clone();
                                resultTable.Rows.Add(newRow);
                            }
                        }

                        resultTable.AcceptChanges();
                    }

                    // newRow is the result row from the rule and newrow is the output row; the two
                    // names differ only in case.
                    foreach (DataRow newRow in resultTable.Rows)
                    {
                        DataRow newrow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                        newrow.ItemArray = (Object[])row.ItemArray.Clone();

                        this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newrow);

                        // The source row keeps the original amount, so zeroing AMOUNT here keeps
                        // it from being counted again in each added row.
                        newrow["AMOUNT"] = 0;
                        newrow["AMOUNT_RATIO"] = newRow["AMOUNT"];
                        newrow["DES_JOB_ID"] = newRow["JOB_ID"];
                        newrow["DES_JOB_NAME"] = this.GARRERIAMain.TableManager.GetRowValue(DMJob, "DM_JOB", newRow["JOB_ID"].ToString());
                        newrow["JOB_NAME"] = this.GARRERIAMain.TableManager.GetRowValue(DMJob, "DM_JOB", newrow["JOB_ID"].ToString());

                        // If no stored result matches, AMOUNT_RESULT keeps the 0 copied from the
                        // source row.
                        DataView viewResult = new DataView(caExpenseResult, "FR_KEY='" + row["PR_KEY"] + "' AND JOB_ID='" + newRow["JOB_ID"] + "'", "", DataViewRowState.CurrentRows);
                        if (viewResult.Count > 0)
                        {
                            newrow["AMOUNT_RESULT"] = viewResult[0]["AMOUNT"];
                        }

                        // Uses the first mapping for the destination job. If there is none,
                        // VEHICLE_ID stays the empty string copied from the source.
                        viewResult = new DataView(DMJobMapping, "JOB_ID='" + newRow["JOB_ID"] + "'", "", DataViewRowState.CurrentRows);
                        if (viewResult.Count > 0)
                        {
                            newrow["VEHICLE_ID"] = viewResult[0]["VEHICLE_ID"];
                        }
                    }
                }
            }
        }
    }
}
