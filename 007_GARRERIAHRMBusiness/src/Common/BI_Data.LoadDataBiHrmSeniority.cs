/*
 * Builds seniority statistics by loading currently active employees into the shared DataSet and
 * aggregating them into several report tables. LoadDataBiHrmSeniority runs two employee queries
 * measured at day_end, optionally narrowed by branch and by an organization list. It then counts
 * employees per seniority band, per organization listed in HR_PR_ORGANIZATION, and per
 * PR_ORGANIZATION_ID. SplitQuotedList, BuildPrOrganizationInList and AddPrOrganizationParameters
 * turn a quoted organization list into numbered SQL parameters, and they must agree on the
 * PR_ORGANIZATION_ID0, PR_ORGANIZATION_ID1 naming. BIHR_SENIORITY, HR_PR_ORGANIZATION and
 * PR_ORGANIZATION are read from the DataSet rather than loaded here, so they must already be
 * present.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Looks up the organization by key in the DataSet's PR_ORGANIZATION table and returns the
        /// name column for the current language. VN reads PR_ORGANIZATION_NAME, EN reads
        /// EN_PR_ORGANIZATION_NAME, and any other language reads UNI_PR_ORGANIZATION_NAME.
        /// Rows.Find needs that table to have a primary key. An unknown id yields an empty string.
        /// </summary>
        public string GetPrOrganizationName(string pr_organization_id)
        {
            DataRow row = this.DataSet.Tables["PR_ORGANIZATION"].Rows.Find(pr_organization_id);
            if (row != null)
            {
                if (this.GARRERIAMain.Language == Language.VN)
                    return row["PR_ORGANIZATION_NAME"].ToString();
                else if (this.GARRERIAMain.Language == Language.EN)
                    return row["EN_PR_ORGANIZATION_NAME"].ToString();
                else
                    return row["UNI_PR_ORGANIZATION_NAME"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Splits a comma-separated list whose items may be wrapped in single quotes, where a
        /// doubled quote inside an item stands for one quote. For 'A', 'B''C', D the result is A,
        /// B'C and D. Quoted items are taken verbatim, unquoted ones are trimmed, and anything
        /// between a closing quote and the next comma is skipped. Separators and whitespace between
        /// items are skipped, so empty unquoted items never appear, while '' yields one empty
        /// string.
        /// </summary>
        private static List<string> SplitQuotedList(string list)
        {
            List<string> values = new List<string>();
            int i = 0;
            while (i < list.Length)
            {
                char c = list[i];
                if (c == ',' || char.IsWhiteSpace(c)) { i++; continue; }
                StringBuilder sb = new StringBuilder();
                if (c == '\'')
                {
                    i++;
                    while (i < list.Length)
                    {
                        if (list[i] == '\'')
                        {
                            // Two quotes in a row are an escaped quote; a single quote ends the
                            // item.
                            if (i + 1 < list.Length && list[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(list[i]);
                        i++;
                    }
                    while (i < list.Length && list[i] != ',') i++;
                }
                else
                {
                    // An unquoted item runs to the next comma or to the end of the string.
                    int comma = list.IndexOf(',', i);
                    if (comma == -1) comma = list.Length;
                    sb.Append(list.Substring(i, comma - i).Trim());
                    i = comma;
                }
                values.Add(sb.ToString());
            }
            return values;
        }

        /// <summary>
        /// Produces one placeholder per id inside parentheses; three ids give (p0, p1, p2), where
        /// each pN is BuildParameterName applied to PR_ORGANIZATION_ID plus N. The values are bound
        /// separately by AddPrOrganizationParameters under the same names and in the same order.
        /// </summary>
        private string BuildPrOrganizationInList(List<string> ids)
        {
            string[] holders = new string[ids.Count];
            for (int i = 0; i < ids.Count; i++)
                holders[i] = this.GARRERIAMain.BuildParameterName("PR_ORGANIZATION_ID" + i.ToString());
            return "(" + string.Join(", ", holders) + ")";
        }

        /// <summary>
        /// Binds each id as a string parameter named PR_ORGANIZATION_ID plus its index, matching
        /// the placeholders from BuildPrOrganizationInList. A null list, passed when no quoted list
        /// was parsed, adds nothing.
        /// </summary>
        private void AddPrOrganizationParameters(DbCommand cmd, List<string> ids)
        {
            if (ids == null) return;
            for (int i = 0; i < ids.Count; i++)
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_ORGANIZATION_ID" + i.ToString(), System.Data.DbType.String, ids[i]);
        }

        /// <summary>
        /// day_end is the reference date for both employment status and seniority. Results land in
        /// BIHR_EMPLOYEE_WORK_TIME, BIHR_DEPARTMENT, BIHR_CBO_DEPARTMENT and BIHR_PR_ORGANIZATION.
        /// </summary>
        public void LoadDataBiHrmSeniority(DateTime day_start, DateTime day_end, string prorg)
        {
            string branch = string.Empty;
            if (branch.Length == 0)
            {
                // Any failure reading the BRANCH system variable leaves branch empty, which drops
                // the branch filter below.
                try
                {
                    branch = this.GARRERIAMain.SystemVars["BRANCH"].ToString();
                }
                catch
                {
                    branch = "";
                }
            }


            //*** CHỌN THÔNG TIN NHÂN VIÊN, TỔ ĐỘI ***

            string[] slt_employee_info = new string[8];
            // SENIORITY is DATEDIFF(YEAR, ...) against day_end, which counts calendar-year
            // boundaries crossed rather than full years, so a start late in one year and an end
            // early in the next gives 1. The constant 1 in TOTALDAYLABOUR makes any sum over that
            // column an employee count.
            slt_employee_info[0] = "SELECT PR_ORGANIZATION_ID, ID, GENDER, 1 AS TOTALDAYLABOUR, DATEDIFF(YEAR, STARTING_DATE, ";
            slt_employee_info[1] = this.GARRERIAMain.BuildParameterName("STARTING_DATE");
            slt_employee_info[2] = ") AS SENIORITY FROM HR_EMPLOYEE WHERE STARTING_DATE <= ";
            slt_employee_info[3] = this.GARRERIAMain.BuildParameterName("STARTING_DATE");
            slt_employee_info[4] = " AND (END_DATE IS NULL OR END_DATE > ";
            slt_employee_info[5] = this.GARRERIAMain.BuildParameterName("STARTING_DATE");
            slt_employee_info[6] = ") AND STATUS = ";
            slt_employee_info[7] = this.GARRERIAMain.BuildParameterName("STATUS");
            string v_query = string.Concat(slt_employee_info);
            // Employees without an organization are dropped here, so the Rows.Find lookups in the
            // last loop never receive a null key.
            v_query = v_query + " AND PR_ORGANIZATION_ID IS NOT NULL";

            if (!string.IsNullOrEmpty(branch))
            {
                v_query = v_query + " AND BRANCH_ID = " + Functions.PopulateString(branch);
            }

            List<string> prorg_ids = null;
            if (!string.IsNullOrEmpty(prorg))
            {
                // A value containing a quote is parsed into separate ids and bound as parameters;
                // otherwise the raw string is handed to Functions.PopulateString.
                if (prorg.IndexOf("'") != -1)
                {
                    prorg_ids = SplitQuotedList(prorg);
                    v_query = v_query + " and PR_ORGANIZATION_ID in " + BuildPrOrganizationInList(prorg_ids);
                }
                else
                    v_query = v_query + " and PR_ORGANIZATION_ID in " + Functions.PopulateString(prorg);
            }

            v_query = v_query + " ORDER BY PR_ORGANIZATION_ID, ID";


            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_query);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", System.Data.DbType.String, Employee_Status_Active);
            // One STARTING_DATE parameter carrying day_end serves all three placeholders of that
            // name.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "STARTING_DATE", System.Data.DbType.Date, day_end);
            AddPrOrganizationParameters(cmd, prorg_ids);

            // Emptying the existing table before loading keeps rows from an earlier call out of
            // the new results.
            if (this.DataSet.Tables["BIHR_EMPLOYEE_INFO"] != null)
            {
                this.DataSet.Tables["BIHR_EMPLOYEE_INFO"].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "BIHR_EMPLOYEE_INFO");
            DataTable tbl = this.DataSet.Tables["BIHR_EMPLOYEE_INFO"];
            // BIHR_EMPLOYEE_WORK_TIME is loaded from the database and then receives one extra row
            // per seniority band below. The rows loaded from the database stay in the table
            // alongside them.
            v_query = "SELECT * FROM BIHR_EMPLOYEE_WORK_TIME";
            if (this.DataSet.Tables["BIHR_EMPLOYEE_WORK_TIME"] != null)
            {
                this.DataSet.Tables["BIHR_EMPLOYEE_WORK_TIME"].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(v_query), this.DataSet, "BIHR_EMPLOYEE_WORK_TIME");
            DataTable tbl_wt = this.DataSet.Tables["BIHR_EMPLOYEE_WORK_TIME"];
            decimal x;
            decimal y;
            decimal totalDayLabour;
            decimal totalDayHoliday;
            x = 0;
            y = 0;
            totalDayLabour = 0;
            totalDayHoliday = 0;

            var cus_row = default(DataRow);

            // Each BIHR_SENIORITY row is a half-open band [FROM_YEAR, TO_YEAR), and totalDayLabour
            // and totalDayHoliday hold its bounds here. With FROM_YEAR 1 and TO_YEAR 3 the filter
            // is SENIORITY >= 1 AND SENIORITY < 3, so x counts employees with seniority 1 or 2,
            // and y counts those among them with GENDER = 0. If the table is absent from the
            // DataSet, Tables returns null and the loop throws.
            foreach (DataRow row in this.DataSet.Tables["BIHR_SENIORITY"].Rows)
            {
                totalDayLabour = System.Convert.ToInt32(row["FROM_YEAR"]);
                totalDayHoliday = System.Convert.ToInt32(row["TO_YEAR"]);
                x = SumColumn(tbl, "TOTALDAYLABOUR", "SENIORITY >= " + totalDayLabour.ToString() + " AND SENIORITY < " + totalDayHoliday.ToString());
                y = SumColumn(tbl, "TOTALDAYLABOUR", "GENDER = 0 AND SENIORITY >= " + totalDayLabour.ToString() + " AND SENIORITY < " + totalDayHoliday.ToString());

                cus_row = tbl_wt.NewRow();

                // Band names come from SENIORITY_NAME, EN_SENIORITY_NAME or UNI_SENIORITY_NAME by
                // language, in the same pattern as GetPrOrganizationName.
                if (this.GARRERIAMain.Language == Language.VN)
                {
                    cus_row["SENIORITY_NAME"] = row["SENIORITY_NAME"].ToString();
                }
                else if (this.GARRERIAMain.Language == Language.EN)
                {
                    cus_row["SENIORITY_NAME"] = row["EN_SENIORITY_NAME"].ToString();
                }
                else cus_row["SENIORITY_NAME"] = row["UNI_SENIORITY_NAME"].ToString();

                cus_row["TOTAL_EMPLOYEE"] = x;
                cus_row["TOTAL_FEMALE"] = y;
                tbl_wt.Rows.Add(cus_row);
            }




            //*** CHỌN THÔNG TIN NHÂN VIÊN, BỘ PHẬN ***
            if (this.DataSet.Tables["BIHR_DEPARTMENT"] != null)
            {
                this.DataSet.Tables["BIHR_DEPARTMENT"].Clear();
            }
            // This query matches the first one but selects NAME instead of GENDER, has no branch
            // filter and no PR_ORGANIZATION_ID IS NOT NULL condition, and orders by NAME. Its rows
            // only fill BIHR_DEPARTMENT and are not read by the loops below.
            string[] slt_employee_info_pro = new string[8];
            slt_employee_info_pro[0] = "SELECT PR_ORGANIZATION_ID, ID, NAME, 1 AS TOTALDAYLABOUR, DATEDIFF(YEAR, STARTING_DATE, ";
            slt_employee_info_pro[1] = this.GARRERIAMain.BuildParameterName("STARTING_DATE");
            slt_employee_info_pro[2] = ") AS SENIORITY FROM HR_EMPLOYEE WHERE STARTING_DATE <= ";
            slt_employee_info_pro[3] = this.GARRERIAMain.BuildParameterName("STARTING_DATE");
            slt_employee_info_pro[4] = " AND (END_DATE IS NULL OR END_DATE > ";
            slt_employee_info_pro[5] = this.GARRERIAMain.BuildParameterName("STARTING_DATE");
            slt_employee_info_pro[6] = ") AND STATUS = ";
            slt_employee_info_pro[7] = this.GARRERIAMain.BuildParameterName("STATUS");
            v_query = string.Concat(slt_employee_info_pro);
            // The id list is parsed and bound again because this is a new command with its own
            // parameter collection.
            prorg_ids = null;
            if (!string.IsNullOrEmpty(prorg))
            {
                if (prorg.IndexOf("'") != -1)
                {
                    prorg_ids = SplitQuotedList(prorg);
                    v_query = v_query + " and PR_ORGANIZATION_ID in " + BuildPrOrganizationInList(prorg_ids);
                }
                else
                    v_query = v_query + " and PR_ORGANIZATION_ID in " + Functions.PopulateString(prorg);
            }
            v_query = v_query + "  ORDER BY NAME, ID ";

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_query);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", System.Data.DbType.String, Employee_Status_Active);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "STARTING_DATE", System.Data.DbType.Date, day_end);
            AddPrOrganizationParameters(cmd, prorg_ids);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "BIHR_DEPARTMENT");


            //*** CHỌN BỘ PHẬN ***
            v_query = "SELECT * FROM BIHR_CBO_DEPARTMENT";

            if (this.DataSet.Tables["BIHR_CBO_DEPARTMENT"] != null)
            {
                this.DataSet.Tables["BIHR_CBO_DEPARTMENT"].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(v_query), this.DataSet, "BIHR_CBO_DEPARTMENT");
            DataTable tbl_department = this.DataSet.Tables["BIHR_CBO_DEPARTMENT"];

            v_query = "SELECT * FROM BIHR_PR_ORGANIZATION";
            if (this.DataSet.Tables["BIHR_PR_ORGANIZATION"] != null)
            {
                this.DataSet.Tables["BIHR_PR_ORGANIZATION"].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(v_query), this.DataSet, "BIHR_PR_ORGANIZATION");
            DataTable tbl_organization = this.DataSet.Tables["BIHR_PR_ORGANIZATION"];

            // Rows.Find below needs a primary key. Setting it throws if the loaded rows repeat a
            // PR_ORGANIZATION_ID.
            DataColumn[] pk_org = new DataColumn[1] { tbl_organization.Columns["PR_ORGANIZATION_ID"] };
            tbl_organization.PrimaryKey = pk_org;

            // For every organization in HR_PR_ORGANIZATION that has at least one employee in the
            // first query's results, adds a row to BIHR_CBO_DEPARTMENT with its localized name and
            // employee count. Organizations with no employees are left out, and HR_PR_ORGANIZATION
            // must already be in the DataSet.
            foreach (DataRow roworg in this.DataSet.Tables["HR_PR_ORGANIZATION"].Rows)
            {
                if (System.Convert.ToInt32(SumColumn(tbl, "TOTALDAYLABOUR", "PR_ORGANIZATION_ID = '" + roworg["ID"].ToString() + "'")) > 0)
                {
                    cus_row = tbl_department.NewRow();
                    cus_row["ID"] = roworg["ID"].ToString();

                    if (this.GARRERIAMain.Language == Language.VN)
                    {
                        cus_row["NAME"] = roworg["NAME"].ToString();
                    }
                    else if (this.GARRERIAMain.Language == Language.EN)
                    {
                        cus_row["NAME"] = roworg["EN_NAME"].ToString();
                    }
                    else
                        cus_row["NAME"] = roworg["UNI_NAME"].ToString();

                    cus_row["TOTALDAYLABOUR"] = System.Convert.ToInt32(SumColumn(tbl, "TOTALDAYLABOUR", "PR_ORGANIZATION_ID = '" + roworg["ID"].ToString() + "'"));
                    tbl_department.Rows.Add(cus_row);
                }
            }
            DataRow find_row = null;
            // Accumulates per-organization employee counts into BIHR_PR_ORGANIZATION. A known id
            // has its TOTALDAYLABOUR increased, and an unknown one gets a new row named through
            // GetPrOrganizationName. Three employees of an organization missing from the loaded
            // table yield one new row holding 1, then 2, then 3. A row loaded from the database
            // keeps its stored TOTALDAYLABOUR and adds to it.
            foreach (DataRow r in tbl.Rows)
            {
                if (System.Convert.ToInt32(r["TOTALDAYLABOUR"]) > 0)
                {
                    find_row = tbl_organization.Rows.Find(r["PR_ORGANIZATION_ID"]);
                    if (find_row != null)
                    {
                        find_row["TOTALDAYLABOUR"] = System.Convert.ToInt32(find_row["TOTALDAYLABOUR"]) + System.Convert.ToInt32(r["TOTALDAYLABOUR"]);
                    }
                    else
                    {
                        cus_row = tbl_organization.NewRow();
                        cus_row["PR_ORGANIZATION_ID"] = r["PR_ORGANIZATION_ID"].ToString();
                        cus_row["PR_ORGANIZATION_NAME"] = GetPrOrganizationName(r["PR_ORGANIZATION_ID"].ToString());
                        cus_row["TOTALDAYLABOUR"] = System.Convert.ToInt32(r["TOTALDAYLABOUR"]);
                        tbl_organization.Rows.Add(cus_row);
                    }
                }
            }
        }
    }
}
