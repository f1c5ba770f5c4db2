/*
 * Builds a report that compares two sets of phone-log records from DM_PR_DETAIL_PHONE_LOG: rows
 * with IS_VNPT = 1 go into the template table and rows with IS_VNPT = 0 go into a table named TMP,
 * both filtered the same way. Each template row then gets its call type, call class and
 * detail-class names. It is also paired with the latest TMP row that has the same phone and detail
 * and a start time within six seconds of its own. ParseDateFilter turns those window bounds into
 * DataView date literals.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.POSBusiness.Sale;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;

namespace GARRERIA.POSReport.Pos
{
    /// <summary>
    /// Report class whose work is all in CalculateReport; the constructor only passes the report
    /// code and main object to the base report.
    /// </summary>
    public class Rpt_PhoneLogCompare: GARRERIA.ReportBase.GARRERIAReport
    {
        public Rpt_PhoneLogCompare(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Loads both tables first and only then runs the matching loop, because the loop filters
        /// TMP for each template row.
        /// </summary>
        public override void CalculateReport()
        {
            // Prefixes the filter's column names with the log table. ORGANIZATION_ID also exists
            // in the joined DM_ORGANIZATION, and the filter's TYPE_CALL_ID is stored in the
            // TYPE_CALL column.
            string my_filter_string = FilterString.Replace("ORGANIZATION_ID", "DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID").Replace("TYPE_CALL_ID", "DM_PR_DETAIL_PHONE_LOG.TYPE_CALL");
            // The empty TIME_START/TIME_END and IS_TASONIC '0' columns are placeholders that the
            // loop overwrites when a match is found. Unmatched rows keep them.
            string m_SQL_Select = @"SELECT DM_PR_DETAIL_PHONE_LOG.PHONE, DM_PR_DETAIL_PHONE_LOG.PR_DETAIL_ID, DM_PR_DETAIL.PR_DETAIL_NAME, DM_PR_DETAIL.PR_DETAIL_CLASS_ID, 
 DM_PR_DETAIL_PHONE_LOG.CLASS_CALL_ID aS CLASS_CALL_VNPT_ID,convert(varchar, DM_PR_DETAIL_PHONE_LOG.TIME_START, 8) AS TIME_START_VNPT, 
 convert(varchar, DM_PR_DETAIL_PHONE_LOG.TIME_END, 8) AS TIME_END_VNPT,'' as TIME_START,'' as TIME_END, 
 DM_PR_DETAIL_PHONE_LOG.TYPE_CALL aS TYPE_CALL_VNPT, IS_VNPT, '0' AS IS_TASONIC, 
 cast(DM_PR_DETAIL_PHONE_LOG.TIME_START as date) AS DATE_START_VNPT, DM_PR_DETAIL_PHONE_LOG.TIME_START AS TIME_START_FILTER 
 FROM DM_PR_DETAIL_PHONE_LOG 
 left join DM_PR_DETAIL on DM_PR_DETAIL_PHONE_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID 
 left join DM_ORGANIZATION on DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID 
 WHERE " + my_filter_string + @" and TRAN_DATE >=  " + GARRERIAMain.BuildParameterName("START_DATE") + " AND TRAN_DATE <=" + GARRERIAMain.BuildParameterName("END_DATE") + " AND IS_VNPT = 1 order by TIME_START desc";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(m_SQL_Select);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "START_DATE", DbType.Date, ReportPeriod.DayStart);
            // Adds 23 hours 59 minutes to DayEnd, so a DayEnd at midnight becomes 23:59:00 of that
            // day as the upper TRAN_DATE bound.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "END_DATE", DbType.DateTime, ReportPeriod.DayEnd.AddHours(23).AddMinutes(59));
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            // Same filter and date range as the first query, but with IS_VNPT = 0 and no joins.
            // These rows are only used as match candidates.
            m_SQL_Select = @"SELECT DM_PR_DETAIL_PHONE_LOG.PHONE, DM_PR_DETAIL_PHONE_LOG.PR_DETAIL_ID, 
 DM_PR_DETAIL_PHONE_LOG.CLASS_CALL_ID, convert(varchar, DM_PR_DETAIL_PHONE_LOG.TIME_START, 8) AS TIME_START, 
 convert(varchar, DM_PR_DETAIL_PHONE_LOG.TIME_END, 8) AS TIME_END, DM_PR_DETAIL_PHONE_LOG.TYPE_CALL, IS_VNPT,
 cast(DM_PR_DETAIL_PHONE_LOG.TIME_START as date) AS DATE_START, DM_PR_DETAIL_PHONE_LOG.TIME_START AS TIME_START_FILTER 
 FROM DM_PR_DETAIL_PHONE_LOG 
 WHERE " + my_filter_string + @" and TRAN_DATE >=  " + GARRERIAMain.BuildParameterName("START_DATE") + " AND TRAN_DATE <=" + GARRERIAMain.BuildParameterName("END_DATE") + " AND IS_VNPT = 0 order by TIME_START desc";

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(m_SQL_Select);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "START_DATE", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "END_DATE", DbType.DateTime, ReportPeriod.DayEnd.AddHours(23).AddMinutes(59));
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "TMP");

            // Each added column defaults to an empty string, so template rows with no match show
            // blanks instead of DBNull.
            DataColumn dc = new DataColumn("TYPE_CALL_VNPT_NAME", Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("PR_DETAIL_CLASS_NAME", Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("TYPE_CALL", Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("TYPE_CALL_NAME", Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("CLASS_CALL_VNPT_NAME", Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("CLASS_CALL_ID", Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("CLASS_CALL_NAME", Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            DataView dv = null;
            DataRow _drData = null;
            // Rows.Find below looks rows up by primary key, so this table must have one.
            DataTable _dtPR_DETAIL_CLASS = GARRERIAMain.TableManager.LoadTableDefinition("DM_PR_DETAIL_CLASS");
            // gan loai cuoc
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                dr["TYPE_CALL_VNPT_NAME"] = Type_Call.GetNameType_Call(GARRERIAMain, dr["TYPE_CALL_VNPT"].ToString());
                dr["CLASS_CALL_VNPT_NAME"] = Class_Call.GetNameType_Call(GARRERIAMain, dr["CLASS_CALL_VNPT_ID"].ToString());
                // A missing or unknown detail class leaves the name blank.
                _drData = _dtPR_DETAIL_CLASS.Rows.Find(dr["PR_DETAIL_CLASS_ID"]);
                if (_drData != null)
                {
                    dr["PR_DETAIL_CLASS_NAME"] = _drData["PR_DETAIL_CLASS_NAME"];
                }
                else
                {
                    dr["PR_DETAIL_CLASS_NAME"] = "";
                }

                // Quotes in PHONE and PR_DETAIL_ID are doubled so they fit inside the filter's
                // string literals. For a row that starts at 10:00:00, the window runs from
                // 09:59:54 to 10:00:06. This cast requires TIME_START_FILTER to be non-null.
                dv = new DataView(DataSet.Tables["TMP"], "PHONE = '" + dr["PHONE"].ToString().Replace("'", "''") + "' AND "
                          + "PR_DETAIL_ID = '" + dr["PR_DETAIL_ID"].ToString().Replace("'", "''") + "' AND "
                          + "TIME_START_FILTER >= " + ParseDateFilter(((DateTime)dr["TIME_START_FILTER"]).AddSeconds(-6)) + " AND "
                          + "TIME_START_FILTER <= " + ParseDateFilter(((DateTime)dr["TIME_START_FILTER"]).AddSeconds(6))
                        , "TIME_START_FILTER DESC", DataViewRowState.CurrentRows);
                // With the newest-first sort, dv[0] is the latest candidate inside the window. Any
                // other candidates are ignored.
                if(dv.Count > 0)
                {
                    dr["TIME_START"] = dv[0]["TIME_START"];
                    dr["TIME_END"] = dv[0]["TIME_END"];
                    dr["CLASS_CALL_ID"] = dv[0]["CLASS_CALL_ID"];
                    // Marks the row as matched; it stays '0' from the query when no candidate
                    // falls in the window.
                    dr["IS_TASONIC"] = "1";
                    dr["TYPE_CALL"] = dv[0]["TYPE_CALL"];
                    dr["TYPE_CALL_NAME"] = Type_Call.GetNameType_Call(GARRERIAMain, dv[0]["TYPE_CALL"].ToString());
                    dr["CLASS_CALL_ID"] = dv[0]["CLASS_CALL_ID"];
                    dr["CLASS_CALL_NAME"] = Class_Call.GetNameType_Call(GARRERIAMain, dv[0]["CLASS_CALL_ID"].ToString());
                }
                // Ends any pending edit on the row after its columns have been set.
                dr.EndEdit();
            }

        }

        /// <summary>
        /// Builds a #month/day/year hour:minute:second# literal for a DataView filter expression.
        /// It is public and static, so it can be called without a report instance.
        /// </summary>
        public static string ParseDateFilter(DateTime d)
        {
            string year = d.Year.ToString();
            string month = d.Month.ToString();
            string day = d.Day.ToString();
            string hour = d.Hour.ToString();
            string minute = d.Minute.ToString();
            string second = d.Second.ToString();
            if (month.Length == 1)
            {
                month = "0" + month;
            }
            if (day.Length == 1)
            {
                day = "0" + day;
            }
            // Only month and day are zero-padded. For example, month 3, day 5, hour 9, minute 7,
            // second 3 becomes "#03/05/year 9:7:3#".
            return "#" + month + "/" + day + "/" + year + " " + hour + ":" + minute + ":" + second + "#";
        }
    }
}
