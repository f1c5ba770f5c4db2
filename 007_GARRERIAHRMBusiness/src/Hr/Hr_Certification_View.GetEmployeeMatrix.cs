/*
 * Builds a DataSet holding one matrix table for the employees under FR_KEY. It loads the employee
 * rows first. Then, for all their keys at once, it fetches the approval list for TimeEnd's
 * calendar year and the sp_hr_GetSoThamNien rows as of TimeEnd, and lets TABLE_COLUMN shape the
 * output. Each employee with more than one approval row gets a detail query, whose rows go to
 * Data_GetEmployeeMatrix together with an extraGroupNames list shared across employees. The static
 * table_ is the table returned in the DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Certification_View
    {
        /// <summary>
        /// Static and shared by every call. It must be non-null once TABLE_COLUMN returns, because
        /// GROUP_NAME and GROUP_DOC are added to it and it becomes the returned table.
        /// </summary>
        private static DataTable table_;
        /// <summary>
        /// Trimmed STATUS_KEY of every employee row from the latest call, blanks and duplicates
        /// included.
        /// </summary>
        private static List<string> list_Status;
        /// <summary>
        /// Distinct, non-empty keys joined by commas; keys "7", " 7", "" and "9" give "7,9". Both
        /// batch queries receive it as their employee list.
        /// </summary>
        private static string Join_Empls;
        public static DataSet GetEmployeeMatrix(GARRERIAMain garreRiaMain, DataTable tbl_Pos, DateTime TimeEnd, int FR_KEY)
        {
            DataSet matrixSet = new DataSet();
            string s = "sp_DGTT_EMPL";
            System.Data.Common.DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(s);
            garreRiaMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Int32, (object)FR_KEY);
            DataTable table = garreRiaMain.DbMain.LoadDataTable(cmd, (string)null);
            Hr_Certification_View.list_Status = table.AsEnumerable().Select<DataRow, string>((Func<DataRow, string>)(Datarow => Datarow["STATUS_KEY"].ToString().Trim())).ToList<string>();
            Hr_Certification_View.Join_Empls = string.Join(",", Enumerable.Where<string>(Enumerable.Distinct<string>((IEnumerable<string>)Hr_Certification_View.list_Status), (Func<string, bool>)(x => x != "")));
            List<string> extraGroupNames = new List<string>();
            s = "TS_TIME_SP_GET_LIST_APPROVE";
            cmd = garreRiaMain.DbMain.GetSqlStringCommand(s);
            garreRiaMain.DbMain.AddInParameter(cmd, "EMPL_KEY", DbType.String, (object)Hr_Certification_View.Join_Empls);
            // Whatever day TimeEnd falls on, the approval range runs from 1 January to 31 December
            // of that same year.
            garreRiaMain.DbMain.AddInParameter(cmd, "dCREATE_DATE", DbType.Date, (object)new DateTime(TimeEnd.Year, 1, 1));
            garreRiaMain.DbMain.AddInParameter(cmd, "dTO_DATE", DbType.Date, (object)new DateTime(TimeEnd.Year, 12, 31));
            DataTable approvalTable = garreRiaMain.DbMain.LoadDataTable(cmd, (string)null);
            s = "sp_hr_GetSoThamNien";
            cmd = garreRiaMain.DbMain.GetSqlStringCommand(s);
            garreRiaMain.DbMain.AddInParameter(cmd, "IDLIST", DbType.String, (object)Hr_Certification_View.Join_Empls);
            garreRiaMain.DbMain.AddInParameter(cmd, "DATE", DbType.Date, (object)TimeEnd);
            DataTable dtHoSoThamNien = garreRiaMain.DbMain.LoadDataTable(cmd, (string)null);
            // The value returned here is passed unchanged to every Data_GetEmployeeMatrix call in
            // the loop.
            DataTable tableColumn = Hr_Certification_View.TABLE_COLUMN(approvalTable, matrixSet);
            DataColumn groupNameColumn = Hr_Certification_View.table_.Columns.Add("GROUP_NAME");
            DataColumn groupDocColumn = Hr_Certification_View.table_.Columns.Add("GROUP_DOC");
            Hr_Certification_View.table_.TableName = "Hr_CERTIFICATION_GET";
            foreach (DataRow employeeRow in table.Rows)
            {
                // Employees with a blank key are skipped, just as they were left out of
                // Join_Empls.
                if (employeeRow["STATUS_KEY"].ToString().Trim() == "")
                    continue;
                // The key is concatenated unquoted, so a key of 42 gives the filter "EMPL_KEY =
                // 42", used on both the approval table and tbl_Pos.
                DataRow[] approvalRows = approvalTable.Select("EMPL_KEY = " + employeeRow["STATUS_KEY"].ToString());
                DataRow[] source = tbl_Pos.Select("EMPL_KEY = " + employeeRow["STATUS_KEY"].ToString());
                // str1 holds the employee's distinct non-empty position group names from tbl_Pos,
                // such as "A,B". It is empty when tbl_Pos has no row for the key.
                string str1 = string.Join(",", Enumerable.Where<string>(Enumerable.Distinct<string>((IEnumerable<string>)Enumerable.ToList<string>(Enumerable.Select<DataRow, string>((IEnumerable<DataRow>)Enumerable.AsEnumerable<DataRow>((IEnumerable<DataRow>)source), (Func<DataRow, string>)(x => x["GROUP_NAME"].ToString())))), (Func<string, bool>)(x => x != "")));
                string groupNames = str1;
                // extraGroupNames starts empty. This branch can only run after Data_GetEmployeeMatrix,
                // which receives the same list, has added more than one entry to it.
                if (Enumerable.Count<string>((IEnumerable<string>)extraGroupNames) > 1)
                {
                    groupNames = groupNames + "," + string.Join(",", Enumerable.Where<string>(Enumerable.Distinct<string>((IEnumerable<string>)extraGroupNames), (Func<string, bool>)(x => x != "")));
                }
                // Only employees with two or more approval rows get a detail query; with zero or
                // one row this loop adds nothing for them.
                if (Enumerable.Count<DataRow>((IEnumerable<DataRow>)approvalRows) > 1)
                {
                    // Working years minus position rows: PER_WORKING_YEAR 5 with 2 tbl_Pos rows
                    // gives level 3. A DBNull value makes Convert.ToInt16 throw.
                    int level = Convert.ToInt16(employeeRow["PER_WORKING_YEAR"]) - Enumerable.Count<DataRow>((IEnumerable<DataRow>)source);
                    // str2 holds the distinct non-empty CODE_EMPL values of this employee's
                    // approval rows.
                    string str2 = string.Join(",", Enumerable.Where<string>(Enumerable.Distinct<string>((IEnumerable<string>)Enumerable.ToList<string>(Enumerable.Select<DataRow, string>((IEnumerable<DataRow>)Enumerable.AsEnumerable<DataRow>((IEnumerable<DataRow>)approvalRows), (Func<DataRow, string>)(x => x["CODE_EMPL"].ToString())))), (Func<string, bool>)(x => x != "")));
                    s = "TS_TIME_SP_GET_AV_Detail_By_Empl";
                    cmd = garreRiaMain.DbMain.GetSqlStringCommand(s);
                    garreRiaMain.DbMain.AddInParameter(cmd, "p_Level", DbType.Int32, (object)level);
                    garreRiaMain.DbMain.AddInParameter(cmd, "DATE", DbType.Date, (object)TimeEnd);
                    garreRiaMain.DbMain.AddInParameter(cmd, "sCODE_EMPL", DbType.String, (object)str2);
                    garreRiaMain.DbMain.AddInParameter(cmd, "GROUP_NAME", DbType.String, (object)groupNames);
                    garreRiaMain.DbMain.AddInParameter(cmd, "STATUS_KEY", DbType.String, (object)str1);
                    DataTable approvalDetailTable = garreRiaMain.DbMain.LoadDataTable(cmd, (string)null);
                    string str3 = str2;
                    char[] chArray = ",".ToCharArray();
                    chArray[0] = ',';
                    // Splitting str2 back on commas yields one employee code per array element.
                    string[] strArray = Enumerable.ToArray<string>((IEnumerable<string>)str3.Split(chArray));
                    // extraGroupNames is the same list for every iteration, so whatever this call
                    // adds changes the group names sent for later employees.
                    Hr_Certification_View.Data_GetEmployeeMatrix(extraGroupNames, approvalDetailTable, approvalTable, dtHoSoThamNien, employeeRow, tableColumn, TimeEnd, strArray);
                }
            }
            // The table is attached only after every employee has been processed.
            matrixSet.Tables.Add(Hr_Certification_View.table_);
            return matrixSet;
        }
    }
}
