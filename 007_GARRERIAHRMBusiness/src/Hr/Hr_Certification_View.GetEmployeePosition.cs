/*
 * Builds a two-table report of certification indicators for the employees listed in tbl_Pos. It
 * calls two stored procedures: one loads the indicator definitions for the calendar year of
 * TimeEnd, and the other loads each employee's recorded commitments up to TimeEnd. The distinct
 * indicator definitions become table "dt0". Each indicator also becomes a group of four columns in
 * the wide table "dtCommon", which gets one row per record returned by CompareDataTable. Each cell
 * holds a status code, the qualification and target values, and a date, and the row ends with a
 * percentage score. The method also adds a "SubName" column to the caller's tbl_Pos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Certification_View
    {
        public static DataSet GetEmployeePosition(GARRERIAMain garreRiaMain, DataTable tbl_Pos ,DateTime TimeEnd)
        {
            DataSet ds = new DataSet();
            // DBNull IDs turn into empty strings here and are filtered out on the next line; IDs
            // "A","B","A","" give the parameter "A,B".
            List<string> tbl = tbl_Pos.AsEnumerable().Select(c => c["EmployeeID"].ToString()).ToList();
            string para_TC_Employee = string.Join(",", tbl.Distinct().Where(c => !string.IsNullOrEmpty(c)));
            string strSql = "spHrm_Get_Indicator_Table_Version2";
            DbCommand cmd = garreRiaMain.DbMain.GetStoredProcCommand(strSql);
            garreRiaMain.DbMain.AddInParameter(cmd, "EmployeeID", DbType.String, para_TC_Employee);
            // The two date parameters are the first and last day of TimeEnd's calendar year, not
            // TimeEnd itself.
            garreRiaMain.DbMain.AddInParameter(cmd, "DateCommit", DbType.DateTime, new DateTime(TimeEnd.Year, 1, 1));
            garreRiaMain.DbMain.AddInParameter(cmd, "DateCreate", DbType.DateTime, new DateTime(TimeEnd.Year, 12, 31));
            DataTable dt_TC_Parent1 = garreRiaMain.DbMain.LoadDataTable(cmd, "DataSet2");

            
            strSql = "spHrm_Rpt_Indicator_Temp";
            cmd = garreRiaMain.DbMain.GetStoredProcCommand(strSql);
            garreRiaMain.DbMain.AddInParameter(cmd, "EmployeeID", DbType.String, para_TC_Employee);
            garreRiaMain.DbMain.AddInParameter(cmd, "DateEnd", DbType.DateTime, TimeEnd);
            DataTable dt_TC_Child = garreRiaMain.DbMain.LoadDataTable(cmd, "DataSet3");
            List<string> lstChk = dt_TC_Child.AsEnumerable().Distinct().Select(Z => Z["EmployeeID"].ToString()).ToList();
            DataTable dt_Employee1 = dt_TC_Parent1.Copy();
            // The per-employee columns are dropped so that indicators shared by several employees
            // become identical rows and collapse in the Distinct below.
            dt_Employee1.Columns.Remove("EmployeeID");
            dt_Employee1.Columns.Remove("FullName");
            dt_Employee1.Columns.Remove("Code");
            dt_Employee1.Columns.Remove("SubID");
            dt_Employee1.Columns.Remove("Name");
            DataColumn SubOfName1 = dt_Employee1.Columns.Add("SubOfName");
            foreach (DataRow drEmp in dt_Employee1.Rows)
            {
                drEmp["SubOfName"] = "";
            }
            if (dt_Employee1.Rows.Count > 0)
            {
                // DataRowComparer compares rows by column values. The guard is needed because
                // CopyToDataTable throws on an empty sequence.
                dt_Employee1 = dt_Employee1.AsEnumerable().Distinct(DataRowComparer.Default).CopyToDataTable();
            }

            dt_Employee1.TableName = "dt0";
            ds.Tables.Add(dt_Employee1);

            // Columns added without a type are strings, so the numeric values written to
            // AssignedDate, EndDate and ResultValue are stored as text.
            DataTable con_temp = new DataTable();
            DataColumn dcee = con_temp.Columns.Add("EmployeeCustomID" );
            DataColumn dcoo = con_temp.Columns.Add("EmployeeID" );
            DataColumn dcnn = con_temp.Columns.Add("AssignedDate");
            DataColumn dcvv = con_temp.Columns.Add("EndDate");
            foreach (var item in dt_Employee1.Rows)
            {
                DataRow drN7 = (DataRow)item;
                // Each dt0 row adds four columns named after its EmployeeCustomID. Two dt0 rows
                // with the same EmployeeCustomID would make Columns.Add throw a
                // DuplicateNameException.
                DataColumn dc = con_temp.Columns.Add(drN7["EmployeeCustomID"].ToString() + "_" + "Value");
                DataColumn dc1 = con_temp.Columns.Add(drN7["EmployeeCustomID"].ToString() + "_" + "Qualifi");
                DataColumn dc2 = con_temp.Columns.Add(drN7["EmployeeCustomID"].ToString() + "_" + "Target");
                DataColumn dc3 = con_temp.Columns.Add(drN7["EmployeeCustomID"].ToString() + "_" + "SS", Type.GetType("System.DateTime"));
            }
            DataColumn dc4 = con_temp.Columns.Add("ResultValue");
            DataColumn dc5 = con_temp.Columns.Add("Name");
            DataColumn dc6 = con_temp.Columns.Add("SubID");
            DataColumn dc7 = con_temp.Columns.Add("Diff1");
            con_temp.TableName = "dtCommon";
            string str_Name = "";
            // This mutates the caller's table, so passing a table that already has a "SubName"
            // column makes Columns.Add throw.
            DataColumn subName = tbl_Pos.Columns.Add("SubName");
            str_Name = string.Empty;
            foreach (DataRow drF in tbl_Pos.Rows)
            {
                
                // Only a change from the previous row's EmployeeID triggers processing. Adjacent
                // repeats are skipped and keep a DBNull SubName, but a repeat further down the
                // table is processed again.
                if (drF["EmployeeID"].ToString() != str_Name)
                {
                    str_Name = drF["EmployeeID"].ToString();
                    var rowsR = dt_TC_Parent1.AsEnumerable().Where(c => c["EmployeeID"].ToString() == str_Name);
                    // SubName becomes the comma-joined distinct, non-empty indicator keys that the
                    // first procedure returned for this employee, or "" when it returned none.
                    string Pos_name = (rowsR.Any()) ? string.Join(",", rowsR.CopyToDataTable().AsEnumerable().Select(c => c["EmployeeCustomID"].ToString()).Distinct().Where(c => !string.IsNullOrEmpty(c))) : "";
                    drF["SubName"] = Pos_name;
                    // short.Parse throws if TongSo is empty, DBNull or outside the Int16 range.
                    int nD_Is_Use = short.Parse(drF["TongSo"].ToString());
                    DataTable dtTenChiTieu = CompareDataTable(drF, garreRiaMain, TimeEnd, nD_Is_Use);
                    // Split always returns at least one element, so an employee with an empty
                    // SubName gets [""] and a count of 1.
                    string[] laKey123 = drF["SubName"].ToString().Split(',').ToArray();
                    

                    // The loop starts at index 1, so the first row returned by CompareDataTable
                    // never appears in the output.
                    for (int i = 1; i <= dtTenChiTieu.Rows.Count - 1; i++)
                    {
                        DataRow drChiTieu = dtTenChiTieu.Rows[i];
                        DataRow ndr = con_temp.NewRow();
                        ndr["EmployeeCustomID"] = drChiTieu["EmployeeCustomID"];
                        // The output EmployeeID column receives FullName, and the source
                        // EmployeeID goes to SubID.
                        ndr["EmployeeID"] = drChiTieu["FullName"];
                        ndr["Name"] = drChiTieu["Name"];
                        ndr["SubID"] = drChiTieu["EmployeeID"];
                        ndr["AssignedDate"] = 0;
                        ndr["EndDate"] = 0;
                        
                        if (drChiTieu["AssignedDate"].ToString() != "")
                        {
                            DateTime demoDate = Convert.ToDateTime(drChiTieu["AssignedDate"]);
                            // This measures elapsed years from the date to the current clock, not
                            // to TimeEnd; 548 days gives 1.5. An empty date leaves the 0 set
                            // above.
                            ndr["AssignedDate"] = Math.Round(DateTime.Now.Subtract(demoDate).TotalDays / 365, 2);
                        }
                        if (drChiTieu["EndDate"].ToString() != "")
                        {
                            DateTime demoDate2 = Convert.ToDateTime(drChiTieu["EndDate"]);
                            ndr["EndDate"] = Math.Round(DateTime.Now.Subtract(demoDate2).TotalDays / 365, 2);
                        }
                        int nC_Tongso = laKey123.Count();
                        int nC_Indicator = 0;
                        // Every dt0 indicator fills its four columns in the row, so each row
                        // covers the full indicator set.
                        foreach (DataRow drIndicator in dt_Employee1.Rows)
                        {
                            int nPos = Array.IndexOf(laKey123, drIndicator["EmployeeCustomID"].ToString());
                            string keyLeft = drIndicator["EmployeeCustomID"].ToString();
                            // Indicators not in this employee's key list are marked "N/A" in the
                            // else branch.
                            if (nPos != -1)
                            {
                                var rowsEmployeeCommit2 = dt_TC_Child.AsEnumerable().Where(c => c["EmployeeID"].ToString() == drChiTieu["EmployeeID"].ToString() && c["EmployeeCustomID"].ToString() == keyLeft);
                                if (rowsEmployeeCommit2.Any())
                                {
                                    nC_Indicator += 1;
                                    // Only the first matching commitment row is used.
                                    DataRow drPosCommit = rowsEmployeeCommit2.CopyToDataTable().Rows[0];
                                    if (drPosCommit["DateEnd"].ToString() != "")
                                    {
                                        // A DateEnd equal to TimeEnd still counts as "NTH".
                                        if (TimeEnd <= Convert.ToDateTime(drPosCommit["DateEnd"].ToString()))
                                        {
                                            ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Qualifi"] = drIndicator["IndicatorValue"].ToString();
                                            ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Target"] = drIndicator["Warranty"].ToString();
                                            ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Value"] = "NTH";
                                            ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "SS"] = Convert.ToDateTime(drPosCommit["DateEnd"].ToString());
                                            continue;
                                        }
                                    }
                                    // A matched commitment with an empty DateEnd is counted in
                                    // nC_Indicator but leaves all four columns DBNull.
                                    if (drPosCommit["DateEnd"].ToString() != "")
                                    {
                                        if (TimeEnd > Convert.ToDateTime(drPosCommit["DateEnd"].ToString()))
                                        {
                                            ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Qualifi"] = drIndicator["IndicatorValue"].ToString();
                                            ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Target"] = drIndicator["Warranty"].ToString();
                                            ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Value"] = "HNT";
                                            ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "SS"] = Convert.ToDateTime(drPosCommit["DateEnd"].ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Qualifi"] = drIndicator["IndicatorValue"].ToString();
                                    ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Target"] = drIndicator["Warranty"].ToString();
                                    ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Value"] = "MISSING";
                                    // new DateTime() is DateTime.MinValue, which stands in for "no
                                    // date" in the DateTime-typed SS column.
                                    ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "SS"] = new DateTime();
                                }
                            }
                            else
                            {
                                ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Qualifi"] = drIndicator["IndicatorValue"].ToString();
                                ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Target"] = drIndicator["Warranty"].ToString();
                                ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "Value"] = "N/A";
                                ndr[drIndicator["EmployeeCustomID"].ToString() + "_" + "SS"] = new DateTime();
                            }
                        }
                        // This is the share of the employee's keys that have a commitment row, as
                        // a percentage. For 2 of 3, 66.67 becomes 67, because Convert.ToInt16
                        // rounds to the nearest value with ties to even.
                        ndr["ResultValue"] = (nC_Tongso != 0) ? Convert.ToInt16((Convert.ToDecimal(nC_Indicator) / Convert.ToDecimal(nC_Tongso)) * 100) : 0;
                        con_temp.Rows.Add(ndr);
                    }
                }
            }
            // The dataset holds "dt0" first and "dtCommon" second.
            ds.Tables.Add(con_temp);
            return ds;

        }
    }
}
