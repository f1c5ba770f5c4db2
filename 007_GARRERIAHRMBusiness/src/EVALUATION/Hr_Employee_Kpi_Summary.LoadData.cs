/*
 * Loads the KPI summary data in one of two modes chosen by Is_Search. Outside search it resolves a
 * date range and position org for cc4d229ac86116326557bc0e481148ca8, fills the table through the
 * cross or column loader picked by IsCross, and then, unless IsLoadOnly is set, appends
 * organization summary rows and KPI org data. In search mode it reads the current user's orgs and
 * builds a WHERE clause on Approve_OrgId from them, with optional Pr_Org_Id prefix and exact-org
 * filters. It then reloads the TableName table of DataSet with bound parameters. The summary step
 * reads DataTable's first row, so it has to run after the main load has filled DataTable.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;



namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Kpi_Summary : ObjectBase
    {
        public override void LoadData()
        {
            string sSql = String.Empty;
            DbCommand dbCommand = null;

            // Is_Search selects the mode: false runs the configured loaders, true rebuilds the
            // result from a filtered query.
            if (!Is_Search)
            {
                // Non-search loading happens only when cc4d229ac86116326557bc0e481148ca8 is longer
                // than 16 characters; otherwise the method does nothing.
                if (cc4d229ac86116326557bc0e481148ca8.Length > 16)
                {
                    if (cc4d229ac86116326557bc0e481148ca8 != "A")
                    {
                        cf2b364bca7111c779082307d5663dced = ConvertDateRange(cc4d229ac86116326557bc0e481148ca8);
                        // GetPositionOrgId returns the org stored in
                        // c1a5202f54c57b6b0816fb3aa97be53cb and may also update
                        // c7041698f1151251797f0c6c387e6d0ce through ref. In this method,
                        // c1a5202f54c57b6b0816fb3aa97be53cb is assigned only here, yet the search
                        // branch reads it.
                        c1a5202f54c57b6b0816fb3aa97be53cb = GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetPositionOrgId(GARRERIAMain, cc4d229ac86116326557bc0e481148ca8, c152d947476ae003d1397b7a707007f2d, ref c7041698f1151251797f0c6c387e6d0ce);
                        if (IsCross == true)
                        {
                            LoadDataCross();
                        }
                        else
                        {
                            LoadDataColumn();
                        }

                        // These steps come after the main load because LoadDataSummaryOrganize
                        // inspects the first row that load left in DataTable.
                        if (IsLoadOnly == false)
                        {
                            LoadDataSummaryOrganize();
                            LoadDataKpiOrg();
                        }
                    }
                }
            }
            else
            {
                string _strWhere = "";
                // These flags record which optional placeholders went into the WHERE clause, so
                // that exactly the matching parameters are added to the command later.
                bool _hasPrOrgId = false;
                bool _hasApproveOrgId = false;
                string[] _xArray = new string[9];
                _xArray[0] = "EmployeeId";
                // The employee-org query is assembled from fixed text and the current user's
                // EmployeeId, interleaved.
                _xArray[1] = this.GARRERIAMain.UserInfo.EmployeeId;
                _xArray[2] = "IsAll";
                _xArray[3] = this.GARRERIAMain.UserInfo.EmployeeId;
                _xArray[4] = "Approve";
                _xArray[5] = this.GARRERIAMain.UserInfo.EmployeeId;
                _xArray[6] = "Processing";
                _xArray[7] = this.GARRERIAMain.UserInfo.EmployeeId;
                _xArray[8] = "Pending";
                sSql = string.Concat(_xArray);


                DataTable nTable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sSql), "TableGet_Employee_Org");
                if (nTable.Rows.Count > 0)
                {
                    // Org ids equal to c1a5202f54c57b6b0816fb3aa97be53cb are dropped; for rows A1,
                    // B2 and C3 where that value is B2, the result is {A1, C3}.
                    var orgIds = (from dRow in nTable.AsEnumerable()
                                  where (string)dRow["OrgId"] != c1a5202f54c57b6b0816fb3aa97be53cb
                                  select (string)dRow["OrgId"]).ToArray();

                    // For {A1, C3} this yields "Where C.Approve_OrgId In ('A1','C3' )". If no rows
                    // come back, _strWhere stays empty and no filter or optional parameter is
                    // applied.
                    _strWhere = string.Concat("Where C.Approve_OrgId In ('", string.Join("','", orgIds), "' )");
                    if (Pr_Org_Id != string.Empty)
                    {
                        // The bound value gets "%" appended, which makes this a prefix match: for
                        // example, "10" matches "10" and "1001".
                        _strWhere = string.Concat(_strWhere, " And C.Approve_OrgId Like ", GARRERIAMain.BuildParameterName("Pr_Org_Id"));
                        _hasPrOrgId = true;
                    }
                    if (cc4d229ac86116326557bc0e481148ca8 != string.Empty)
                    {
                        _strWhere = string.Concat(_strWhere, " And C.Approve_OrgId = ", GARRERIAMain.BuildParameterName("Approve_OrgId"));
                        _hasApproveOrgId = true;
                    }
                }
                // Date values are embedded as text through Functions.ParseDate, while DateScope
                // and EvaluationType are passed as named parameters.
                string[] _zArray = new string[15];
                _zArray[0] = "Sql_Where";
                _zArray[1] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
                _zArray[2] = "DateScope";
                _zArray[3] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
                _zArray[4] = "FromDate";
                _zArray[5] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
                _zArray[6] = "ToDate";
                _zArray[7] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
                _zArray[8] = "EvaluationType";
                _zArray[9] = _strWhere;
                _zArray[10] = "Sql_Where";
                _zArray[11] = GARRERIAMain.BuildParameterName("DateScope");
                _zArray[12] = "";
                _zArray[13] = GARRERIAMain.BuildParameterName("EvaluationType");
                _zArray[14] = "";
                sSql = string.Concat(_zArray);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DateScope", DbType.AnsiString, c759b1dca66977f950dad95d8cae8b69e);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EvaluationType", DbType.AnsiString, c152d947476ae003d1397b7a707007f2d);
                if (_hasPrOrgId)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Org_Id", DbType.AnsiString, string.Concat(Pr_Org_Id, "%"));
                }
                if (_hasApproveOrgId)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Approve_OrgId", DbType.AnsiString, cc4d229ac86116326557bc0e481148ca8);
                }
                // The existing table is cleared first so the reload starts from an empty table
                // rather than adding to the previous result.
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
                // DataTable is re-pointed at the DataSet table named TableName that was just
                // loaded.
                DataTable = DataSet.Tables[this.TableName];

            }
        }        

        /// <summary>
        /// Appends one summary row per KPI org row for the employee in
        /// cc4d229ac86116326557bc0e481148ca8, taking the org name and approving org from a
        /// belong-system lookup.
        /// </summary>
        private void LoadDataSummaryOrganize()
        {
            DbCommand dbCommand = null;
            DataRow nDataRow = null;
            if (DataTable.Rows.Count > 0) { nDataRow = DataTable.Rows[0]; }

            if (cc4d229ac86116326557bc0e481148ca8 != string.Empty)
            {
                // The step is skipped when DataTable's first row has OrgType "2"; an empty
                // DataTable still proceeds.
                if (nDataRow == null || nDataRow["OrgType"].ToString() != "2")
                {

                    string sSql = String.Empty;
                    DataTable nTable = null;
                    // The range runs from the first day of c759b1dca66977f950dad95d8cae8b69e's
                    // month to the last day of c152d947476ae003d1397b7a707007f2d's month.
                    DateTime _fromDate = new DateTime(c759b1dca66977f950dad95d8cae8b69e.Year, c759b1dca66977f950dad95d8cae8b69e.Month, 1);
                    DateTime _toDate = c152d947476ae003d1397b7a707007f2d;
                    _toDate = _toDate.AddMonths(1);
                    // Adding one month and then subtracting the new day number lands on the
                    // month's last day. For 15 Mar: 15 Apr minus 15 days gives 31 Mar. For 31 Jan
                    // in a non-leap year: 28 Feb minus 28 days gives 31 Jan.
                    _toDate = _toDate.AddDays(-_toDate.Day); // đến ngày cuối tháng

                    string[] _xArray = new string[17];
                    _xArray[0] = "EmployeeId";
                    _xArray[1] = GARRERIAMain.BuildParameterName("EmployeeId");
                    _xArray[2] = "Status";
                    _xArray[3] = GARRERIA.HRMBusiness.TR.Status_TS.Approve;
                    _xArray[4] = "WorkingDate";
                    _xArray[5] = Functions.ParseDate(_fromDate);
                    _xArray[6] = "First_Day";
                    _xArray[7] = Functions.ParseDate(_toDate);
                    _xArray[8] = "EmployeeId";
                    _xArray[9] = GARRERIAMain.BuildParameterName("EmployeeId");
                    _xArray[10] = "Status";
                    _xArray[11] = GARRERIA.HRMBusiness.TR.Status_TS.Approve;
                    _xArray[12] = "WorkingDate";
                    _xArray[13] = Functions.ParseDate(_fromDate);
                    _xArray[14] = "First_Day";
                    _xArray[15] = Functions.ParseDate(_toDate);
                    _xArray[16] = "";
                    sSql = string.Concat(_xArray);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    // The EmployeeId placeholder appears twice in the query, but one named
                    // parameter serves both occurrences.
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeId", DbType.AnsiString, cc4d229ac86116326557bc0e481148ca8);

                    // This table is used only as the lookup source for each employee's root org
                    // name and approving org below.
                    DataTable dtCreateBelongSys = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "GetSystemBelong");
                    // IsCross picks the KPI org source, matching the loader used in LoadData.
                    nTable = (IsCross == true) ? GetData_KPI_ORG_CROSS() : GetData_KPI_ORG_COLUMN();
                    if (nTable != null)
                    {
                        if (nTable.Rows.Count > 0)
                        {
                            foreach (DataRow dRow in nTable.Rows)
                            {
                                DataRow summaryRow = this.AddNew();
                                summaryRow["GROUP_ORG_ID"] = string.Empty;
                                summaryRow["EMPLOYEE_ID"] = dRow["EMPLOYEE_ID"];
                                summaryRow["Evaluation_Sub_Org"] = dRow["Evaluation_Sub_Org"];
                                summaryRow["CREATE_DATE"] = dRow["CREATE_DATE"];
                                summaryRow["CREATE_ORG_ID"] = dRow["CREATE_ORG_ID"];
                                // ROW_ID combines employee and creating org, e.g. "E01" and "ORG5"
                                // give "E01-ORG5".
                                summaryRow["ROW_ID"] = string.Concat(dRow["EMPLOYEE_ID"].ToString(), "-", dRow["CREATE_ORG_ID"].ToString());
                                summaryRow["EVALUATION_ID"] = dRow["EVALUATION_ID"];
                                summaryRow["ROOT_ORG_ID"] = dRow["ROOT_ORG_ID"];
                                summaryRow["EMP_ORG_NAME"] = dRow["ORG_NAME"];
                                summaryRow["EMP_ORG_ID"] = dRow["ORG_ID"];
                                summaryRow["EVALUATION_ORG_ID"] = dRow["EVALUATION_ORG_ID"];
                                summaryRow["EVALUATION_PERIOD"] = dRow["EVALUATION_PERIOD"];
                                summaryRow["DESCRIPTION"] = dRow["DESCRIPTION"];
                                summaryRow["ROOT_ORG_NAME"] = GetSystemTreeName(dtCreateBelongSys, dRow["EMPLOYEE_ID"].ToString());
                                summaryRow["APPROVE_ORG_ID"] = GetOrgIdApprove(dtCreateBelongSys, dRow["EMPLOYEE_ID"].ToString());
                                // ORG_NAME and ORG_ID take the looked-up root name and approving
                                // org, while the employee's own org is kept in EMP_ORG_NAME and
                                // EMP_ORG_ID.
                                summaryRow["ORG_NAME"] = summaryRow["ROOT_ORG_NAME"];
                                summaryRow["ORG_ID"] = summaryRow["APPROVE_ORG_ID"];
                                summaryRow["SCORES"] = dRow["SCORES"];
                                summaryRow["FLAG_PARENT"] = dRow["FLAG_PARENT"];
                                // IS_GROUP, LEVEL_NO and IS_SUMMARY are all set to 0 on every row
                                // added here.
                                summaryRow["IS_GROUP"] = 0;
                                summaryRow["LEVEL_NO"] = 0;
                                summaryRow["IS_SUMMARY"] = 0;
                                summaryRow["RATE"] = dRow["RATE"];
                                summaryRow["RESULT"] = dRow["RESULT"];
                                // EndEdit commits the row's pending edits after all of its columns
                                // are set.
                                summaryRow.EndEdit();
                            }
                        }
                    }
                }
            }
        }
    }
}
