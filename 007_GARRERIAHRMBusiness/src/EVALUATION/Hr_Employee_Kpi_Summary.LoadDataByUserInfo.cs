/*
 * Loads the Hr_Employee_Kpi_Summary rows for the current user's org and position on a service date
 * into DataTable. If no row loads, or the first row's MaCV is neither "CV" nor "PP", it adds a row
 * for each employee in that org's by-employee table who is not already loaded. The day-off figures
 * for those new rows are worked out from approved leave. The date fields
 * c152d947476ae003d1397b7a707007f2d and c759b1dca66977f950dad95d8cae8b69e must be set before the
 * call, because every query and date range here is built from them.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TR;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Kpi_Summary : ObjectBase
    {
        public void LoadDataByUserInfo()
        {
            var query = string.Empty;
            DbCommand cmd = null;
            // The logged-in user's employee id drives the whole load; the extra-row step further
            // down is skipped when it is empty.
            cc4d229ac86116326557bc0e481148ca8 = GARRERIAMain.UserInfo.EmployeeId;
            cf2b364bca7111c779082307d5663dced = GetPositionByEmployee(cc4d229ac86116326557bc0e481148ca8);
            // Returns the org id and fills c7041698f1151251797f0c6c387e6d0ce through ref, so both
            // values are set before the query string below embeds them.
            c1a5202f54c57b6b0816fb3aa97be53cb = Hr_Employee_Position.GetPositionOrgId(GARRERIAMain, cc4d229ac86116326557bc0e481148ca8, c152d947476ae003d1397b7a707007f2d, ref c7041698f1151251797f0c6c387e6d0ce);
            query = "SELECT * FROM Hr_Employee_Kpi_Summary WHERE OrgId = '"
                    + c1a5202f54c57b6b0816fb3aa97be53cb
                    + "' AND LongPositionId = '"
                    + c7041698f1151251797f0c6c387e6d0ce
                    + "' AND LongServiceDate >= "
                    + Functions.ParseDate(c152d947476ae003d1397b7a707007f2d)
                    + " AND LongServiceDate <= "
                    + Functions.ParseDate(c152d947476ae003d1397b7a707007f2d)
                    + " AND (OrgId = '"
                    + c1a5202f54c57b6b0816fb3aa97be53cb
                    + "' OR EmployeeId = '"
                    + cc4d229ac86116326557bc0e481148ca8
                    + "') AND ServiceDate = "
                    + GARRERIAMain.BuildParameterName("ServiceDate")
                    + " AND LongServiceDate = "
                    + GARRERIAMain.BuildParameterName("OrgId")
                    + " ORDER BY EmployeeId";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The ServiceDate placeholder is bound to the c759b1dca66977f950dad95d8cae8b69e date,
            // while the OrgId placeholder receives c152d947476ae003d1397b7a707007f2d typed as a
            // date.
            GARRERIAMain.DbMain.AddInParameter(cmd, "ServiceDate", DbType.Date, c759b1dca66977f950dad95d8cae8b69e);
            GARRERIAMain.DbMain.AddInParameter(cmd, "OrgId", DbType.Date, c152d947476ae003d1397b7a707007f2d);

            // Clearing the existing rows keeps rows from an earlier call from mixing with this
            // reload; on the first call DataTable may still be null.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            // DataTable is rebound to the table just filled, so AddNew below works on the same
            // rows that were loaded.
            DataTable = DataSet.Tables[TableName];
            DataRow drApply = null;
            if (DataTable.Rows.Count > 0)
            {
                drApply = DataTable.Rows[0];
            }

            if (cc4d229ac86116326557bc0e481148ca8 != string.Empty)
            {
                // The first loaded row alone decides the case, so only its MaCV value is checked.
                if (drApply == null || (drApply["MaCV"].ToString() != "CV" && drApply["MaCV"].ToString() != "PP"))
                {
                    var consErrors = string.Empty;
                    DataTable dtNQ = null;
                    // The leave window runs from the first day of the
                    // c759b1dca66977f950dad95d8cae8b69e month.
                    var fisrtMonth = new DateTime(c759b1dca66977f950dad95d8cae8b69e.Year, c759b1dca66977f950dad95d8cae8b69e.Month, 1);
                    var frmSerdate = c152d947476ae003d1397b7a707007f2d;
                    // The window ends on the last day of the month two months before
                    // c152d947476ae003d1397b7a707007f2d. For example, the 15th of month M minus
                    // one month is the 15th of M-1, and subtracting 15 days gives the last day of
                    // M-2.
                    frmSerdate = frmSerdate.AddMonths(-1);
                    frmSerdate = frmSerdate.AddDays(-frmSerdate.Day);
                    consErrors = "SELECT * FROM Hr_Employee_Leave WHERE Status = '"
                                 + Status_TS.Approve
                                 + "' AND FromDate BETWEEN "
                                 + Functions.ParseDate(fisrtMonth)
                                 + " AND "
                                 + Functions.ParseDate(frmSerdate)
                                 + " UNION ALL SELECT * FROM Hr_Employee_Leave_Detail WHERE Status = '"
                                 + Status_TS.Approve
                                 + "' AND ToDate BETWEEN "
                                 + Functions.ParseDate(fisrtMonth)
                                 + " AND "
                                 + Functions.ParseDate(frmSerdate)
                                 + " ORDER BY EmployeeId";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(consErrors);
                    // Approved leave rows for all employees in the period. They are passed to both
                    // day-off helpers for every employee added below.
                    var dtChamcong = GARRERIAMain.DbMain.LoadDataTable(cmd, "TableLeave");

                    // Picks the employees of the same org whose assignment is active on that end
                    // date, meaning FromDate is on or before it and ToDate is null or on or after
                    // it.
                    consErrors = "SELECT * FROM Hr_Employee_Kpi_Summary_By_Employee WHERE OrgId = '"
                                 + c1a5202f54c57b6b0816fb3aa97be53cb
                                 + "' AND FromDate <= "
                                 + Functions.ParseDate(frmSerdate)
                                 + " AND (ToDate IS NULL OR ToDate >= "
                                 + Functions.ParseDate(frmSerdate)
                                 + ")";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(consErrors);
                    dtNQ = GARRERIAMain.DbMain.LoadDataTable(cmd, "TableEmployee");

                    if (dtNQ != null)
                    {
                        if (dtNQ.Rows.Count > 0)
                        {
                            foreach (var dr in dtNQ.Rows)
                            {
                                var drView = (DataRow) dr;
                                // Duplicates are skipped by EmployeeId, so employees already in
                                // the loaded summary keep their stored values; this check scans
                                // the whole table for each candidate.
                                if (DataTable.AsEnumerable().Count(r => Equals(drView["EmployeeId"], r["EmployeeId"])) == 0)
                                {
                                    var charAdd = AddNew();
                                    charAdd["FirstCode"] = string.Empty;
                                    charAdd["EmployeeId"] = drView["EmployeeId"];
                                    charAdd["Status"] = drView["Status"];
                                    charAdd["SaleIn"] = drView["SaleIn"];
                                    charAdd["SeriorityNumber"] = drView["SeriorityNumber"];
                                    // Combines employee id and seniority number with a dash, so
                                    // "E01" and 3 give "E01-3".
                                    charAdd["QLSeriorityNumber"] = drView["EmployeeId"].ToString() + "-" + drView["SeriorityNumber"].ToString();
                                    charAdd["ServiceDate"] = drView["ServiceDate"];
                                    charAdd["FullName"] = drView["FullName"];
                                    // The previous figures are copied from the by-employee row,
                                    // while the current DayOffUsed and DayOffRemain come from the
                                    // leave-based helpers below.
                                    charAdd["PrevDayOffUsed"] = drView["DayOffUsed"];
                                    charAdd["PrevDayOffRemain"] = drView["DayOffRemain"];
                                    charAdd["FullDepartment"] = drView["FullDepartment"];
                                    charAdd["WorkingStatus"] = drView["WorkingStatus"];
                                    charAdd["OrgId"] = drView["OrgId"];
                                    charAdd["SaleOut"] = uti_Hr_Position_Day_Off_01_GetDayOff(dtChamcong, drView["EmployeeId"].ToString());
                                    charAdd["NumberOfDay"] = uti_Hr_Position_Day_Off_02_GetDayOff(dtChamcong, drView["EmployeeId"].ToString());
                                    // The used and remaining day-off columns repeat SaleOut and
                                    // NumberOfDay, so the two pairs start equal.
                                    charAdd["DayOffUsed"] = charAdd["SaleOut"];
                                    charAdd["DayOffRemain"] = charAdd["NumberOfDay"];
                                    charAdd["PositionId"] = drView["PositionId"];
                                    charAdd["LongPositionId"] = drView["LongPositionId"];
                                    // A new row starts with the Used, Edited and Locked flags
                                    // cleared.
                                    charAdd["Used"] = 0;
                                    charAdd["Edited"] = 0;
                                    charAdd["Locked"] = 0;
                                    // EndEdit ends the pending edit on the new row after all its
                                    // columns are set.
                                    charAdd.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
