/*
 * Builds in-memory headcount summaries for a reporting date. Employees count when they were hired
 * on or before day_end and have the active status, and the counts are grouped by department and by
 * organisation group. Several SQL queries load these counts into local tables, narrowed by an
 * optional org code or code list and by the Department_Code system variable. It then reads
 * DataSet's existing STD_DEPARTMENTS and ORG_GROUPS rows and writes one row per non-zero code into
 * three DataSet tables. Each of those tables takes its columns from BI_Data_AddressLevel and gets
 * a closing total row.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : ObjectBase
    {
        #region Functions
        /// <summary>
        /// Load Data_BI Address Set Level
        /// </summary>
        public void LoadDataBiAdressLevel(DateTime day_start, DateTime day_end, string org)
        {
            //Tổ
            var section = string.Empty;
            // section is always empty at this point, so the system-variable lookup always runs. If
            // the key is missing or the read throws, section stays empty, and the group queries
            // then leave out the section filter.
            if (string.IsNullOrEmpty(section))
            {
                try
                {
                    section = GARRERIAMain.SystemVars["Department_Code"].ToString();
                }
                catch { section = ""; }
            }

            DataRow newDataRow = null;

            // The left join keeps every department. The CASE turns a department with no matching
            // employees into 0 instead of NULL, so summing Col_Count later never meets a null.
            // @Birth_Date is bound to day_end below.
            var mysqlStr = GARRERIAMain.LinkStr("Select a.DEP_CODE AS HAN,a.*,case WHEN b.Col_Count IS NULL THEN 0 ELSE b.Col_COUNT END AS Col_Count from STD_DEPARTMENTS a left join (Select DEP_CODE,COUNT(Employee_ID) AS Col_COUNT from HRM_Employees where Employee_Time <=@Birth_Date and Employee_Status=", GARRERIAMain.BuildParameterName("Employee_Status"));
            // Staff count as active on the date if they have no leave date, a leave date on or after it,
            // or Leave_Money_Status is 1.
            mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " and (Leave_Money_Status=1 OR Leave_Date IS NULL OR Leave_Date>=@Birth_Date)");
            // An org that contains a single quote is read as a comma-separated list of quoted
            // codes and goes through BuildInList. Anything else is matched as one code, so "A,B"
            // without quotes is compared as the single value A,B.
            if (!string.IsNullOrEmpty(org))
            {
                if (org.IndexOf("'") != -1)
                {
                    mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " and DEP_CODE in (", BuildInList(org), ")");
                }
                else
                {
                    mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " and DEP_CODE=", Functions.PopulateString(org));
                }
            }
            mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " Group By DEP_CODE) b on a.DEP_CODE = b.DEP_CODE order by a.DEP_CODE ASC");

            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(mysqlStr);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Employee_Status", DbType.String, Employee_Status_Active);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Birth_Date", DbType.DateTime, day_end);
            DataTable dtTableHead = GARRERIAMain.DbMain.LoadDataTable(dbcommand, "STD_DEPARTMENTS");

            // TC is the active headcount across every returned department row. The department
            // Total row uses it later.
            var TC = AdtionFunc.StrToDecimal(SumColumn(dtTableHead, "Col_Count", string.Empty));

            // Employees are joined to their department to get its GroupCode and then counted per
            // group. Unlike the department query, no leave-date condition is added here. The
            // section and org filters both act on DEP_CODE.
            mysqlStr = GARRERIAMain.LinkStr("Select a.*,b.Col_Count from ORG_GROUPS a left join(Select T3.GroupCode,COUNT(Employee_ID) AS Col_COUNT from(Select T1.Employee_ID,T2.DEP_CODE,GroupCode from HRM_Employees T1 left join STD_DEPARTMENTS T2 USING(DEP_CODE)  where  Employee_Time<=@Birth_Date and Employee_Status=", GARRERIAMain.BuildParameterName("Employee_Status"));

            if (!string.IsNullOrEmpty(section))
            {
                mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " and DEP_CODE=", Functions.PopulateString(section));
            }
            if (!string.IsNullOrEmpty(org))
            {
                if (org.IndexOf("'") != -1)
                {
                    mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " and DEP_CODE in (", BuildInList(org), ")");
                }
                else
                {
                    mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " and DEP_CODE=", Functions.PopulateString(org));
                }
            }
            mysqlStr = GARRERIAMain.LinkStr(mysqlStr, @") as T3 Group By GroupCode) b on a.GroupCode=b.GroupCode where 1=1 order by GroupCode asc");

            dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(mysqlStr);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Employee_Status", DbType.String, Employee_Status_Active);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Birth_Date", DbType.DateTime, day_end);
            DataTable dtTableGroup = GARRERIAMain.DbMain.LoadDataTable(dbcommand, "STD_DEPARTMENTS");

            var bi = AdtionFunc.StrToDecimal(SumColumn(dtTableGroup, "Col_Count", string.Empty));

            mysqlStr = "Select * from BI_Data_AddressLevel";
            // The table is cleared before reloading so that rows from an earlier call do not sit
            // beside the new load. If the table is absent, LoadDataSet creates it under this name.
            if (DataSet.Tables["BI_Data_AddressLevel"] != null) {
                DataSet.Tables["BI_Data_AddressLevel"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(mysqlStr), DataSet, "BI_Data_AddressLevel");
            var dtTable1 = DataSet.Tables["BI_Data_AddressLevel"];

            // Built with the same conditions as the group query above. Its rows feed the separate
            // target table and totalTarget.
            mysqlStr = GARRERIAMain.LinkStr("Select a.*,b.Col_Count from ORG_GROUPS a left join(Select T3.GroupCode,COUNT(Employee_ID) AS Col_COUNT from(Select T1.Employee_ID,T2.DEP_CODE,GroupCode from HRM_Employees T1 left join STD_DEPARTMENTS T2 USING(DEP_CODE)  where  Employee_Time<=@Birth_Date and Employee_Status=", GARRERIAMain.BuildParameterName("Employee_Status"));

            if (!string.IsNullOrEmpty(section))
            {
                mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " and DEP_CODE=", Functions.PopulateString(section));
            }
            if (!string.IsNullOrEmpty(org))
            {
                if (org.IndexOf("'") != -1)
                {
                    mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " and DEP_CODE in (", BuildInList(org), ")");
                }
                else
                {
                    mysqlStr = GARRERIAMain.LinkStr(mysqlStr, " and DEP_CODE=", Functions.PopulateString(org));
                }
            }
            mysqlStr = GARRERIAMain.LinkStr(mysqlStr, @") as T3 Group By GroupCode) b on a.GroupCode=b.GroupCode where 1=1 order by GroupCode asc");

            dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(mysqlStr);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Employee_Status", DbType.String, Employee_Status_Active);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Birth_Date", DbType.DateTime, day_end);
            DataTable dtTableTarget = GARRERIAMain.DbMain.LoadDataTable(dbcommand, "STD_DEPARTMENTS");

            var totalTarget = AdtionFunc.StrToDecimal(SumColumn(dtTableTarget, "Col_Count", string.Empty));

            var HAN = string.Empty;
            var ICT_TY = (decimal)0; //So người
            var ICT_TN = (decimal)0;

            decimal pct_TY = 0, pct_TN = 0, pct_TC = 0, pct_Gr = 0;
            // The loop walks the STD_DEPARTMENTS table already held in DataSet, not dtTableHead,
            // so that table must be loaded before this method runs. Each code is looked up in
            // dtTableHead through a filter. For counts 5, 0 and 3, two rows are written, but
            // ICT_TN still becomes 8.
            foreach (DataRow categoryRow in DataSet.Tables["STD_DEPARTMENTS"].Rows)
            {
                HAN = categoryRow["DEP_CODE"].ToString();
                ICT_TY = AdtionFunc.StrToDecimal(SumColumn(dtTableHead, "Col_Count", "DEP_CODE='" + HAN + "'"));
                ICT_TN += ICT_TY;
                if (ICT_TY > 0)
                {
                    newDataRow = dtTable1.NewRow();
                    newDataRow["DEP_CODE"] = HAN;
                    newDataRow["DEP_NAME"] = categoryRow["DEP_NAME"].ToString();
                    newDataRow["SO_LUONG"] = ICT_TY;                    
                    dtTable1.Rows.Add(newDataRow);
                }
            }
            // The department total row always uses code "H" and the English name "Total", whatever
            // the language. Its SO_LUONG comes from AdtionFunc.Except applied to TC and the summed
            // per-department counts.
            newDataRow = dtTable1.NewRow();
            newDataRow["DEP_CODE"] = "H";
            newDataRow["DEP_NAME"] = "Total";
            newDataRow["SO_LUONG"] = AdtionFunc.Except(TC, ICT_TN);
            dtTable1.Rows.Add(newDataRow);

            //duyệt tổ
            mysqlStr = "Select * from BI_Data_AddressLevel";
            // Both group tables are filled from BI_Data_AddressLevel, so they share its columns
            // (GROUP_CODE, GROUP_NAME, SO_LUONG are written) under their own DataSet names.
            if (DataSet.Tables["BI_Data_AddressLevel_Group"] != null) {
                DataSet.Tables["BI_Data_AddressLevel_Group"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(mysqlStr), DataSet, "BI_Data_AddressLevel_Group");
            var dtTable2 = DataSet.Tables["BI_Data_AddressLevel_Group"];

            mysqlStr = "Select * from BI_Data_AddressLevel";
            if (DataSet.Tables["BI_Data_AddressLevel_Target"] != null) {
                DataSet.Tables["BI_Data_AddressLevel_Target"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(mysqlStr), DataSet, "BI_Data_AddressLevel_Target");
            var dtTargetGroupsInfo = DataSet.Tables["BI_Data_AddressLevel_Target"];


            var Groups = string.Empty;
            // For each group in DataSet's ORG_GROUPS, pct_TC is its count from the target query
            // and pct_TY its count from the group query. Both running sums are updated before the
            // greater-than-zero checks. A group can therefore get a row in one table and not the
            // other, depending on which of its two counts is non-zero.
            foreach (DataRow categoryRow in DataSet.Tables["ORG_GROUPS"].Rows)
            {
                Groups = categoryRow["GroupCode"].ToString();

                //Tổ
                pct_TC = AdtionFunc.StrToDecimal(SumColumn(dtTableTarget, "Col_Count", "GroupCode ='" + Groups + "'"));
                pct_TY = AdtionFunc.StrToDecimal(SumColumn(dtTableGroup, "Col_Count", "GroupCode ='" + Groups + "'"));
                pct_TN = AdtionFunc.Plus(pct_TN, pct_TC);
                pct_Gr = AdtionFunc.Plus(pct_Gr, pct_TY);
                if (pct_TY > 0)
                {
                    newDataRow = dtTable2.NewRow();
                    newDataRow["GROUP_CODE"] = Groups;
                    // The display name depends on the language: GroupName for VN, GROUP_NAME_ENG
                    // otherwise. The same choice is repeated for the target row.
                    if (GARRERIAMain.Language == Language.VN)
                    {
                        newDataRow["GROUP_NAME"] = categoryRow["GroupName"].ToString();
                    }
                    else
                    {
                        newDataRow["GROUP_NAME"] = categoryRow["GROUP_NAME_ENG"].ToString();
                    }
                    newDataRow["SO_LUONG"] = pct_TY;
                    dtTable2.Rows.Add(newDataRow);
                }
                if (pct_TC > 0)
                {
                    newDataRow = dtTargetGroupsInfo.NewRow();
                    newDataRow["GROUP_CODE"] = Groups;
                    if (GARRERIAMain.Language == Language.VN)
                    {
                        newDataRow["GROUP_NAME"] = categoryRow["GroupName"].ToString();
                    }
                    else
                    {
                        newDataRow["GROUP_NAME"] = categoryRow["GROUP_NAME_ENG"].ToString();
                    }
                    newDataRow["SO_LUONG"] = pct_TC;
                    dtTargetGroupsInfo.Rows.Add(newDataRow);
                }
            }
            // The closing "Hcount" row uses a localised name. Its SO_LUONG comes from
            // AdtionFunc.Except applied to bi and the summed per-group counts.
            newDataRow = dtTable2.NewRow();
            newDataRow["GROUP_CODE"] = "Hcount";
            if (GARRERIAMain.Language == Language.VN)
            {
                newDataRow["GROUP_NAME"] = "Tổng";
            }
            else {
                newDataRow["GROUP_NAME"] = "Total";
            }
            newDataRow["SO_LUONG"] = AdtionFunc.Except(bi, pct_Gr);
            dtTable2.Rows.Add(newDataRow);

            // This is the matching total for the target table, computed from totalTarget and
            // pct_TN.
            newDataRow = dtTargetGroupsInfo.NewRow();
            newDataRow["GROUP_CODE"] = "Hcount";
            if (GARRERIAMain.Language == Language.VN)
            {
                newDataRow["GROUP_NAME"] = "Tổng";
            }
            else
            {
                newDataRow["GROUP_NAME"] = "Total";
            }
            newDataRow["SO_LUONG"] = AdtionFunc.Except(totalTarget, pct_TN);
            dtTargetGroupsInfo.Rows.Add(newDataRow);
        }

        /// <summary>
        /// Splits org on commas and trims spaces and then single quotes from each part. Each bare
        /// code goes through Functions.PopulateString, and the results are joined with commas for
        /// the SQL IN list. For example, "'A01', 'B02'" gives A01 and B02 before that step. An
        /// empty part, as in "A01,,B02", yields an empty code.
        /// </summary>
        private static string BuildInList(string org)
        {
            var items = new List<string>();
            foreach (var item in org.Split(','))
            {
                var code = item.Trim().Trim('\'');
                items.Add(Functions.PopulateString(code));
            }
            return string.Join(",", items);
        }
    }
    #endregion
}
