/*
 * Rebuilds the rows of DataTable from the employees who qualify for the period between
 * Workdate_from and Workdate_to. Those employees are queried from Pr_Employee into a "Source"
 * table in DataSet. Each qualifying employee who has no row yet gets a new one. Rows whose
 * employee no longer qualifies are then deleted. Any exception goes to ExceptionManager instead of
 * reaching the caller.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_12_Month : ObjectBase
    {
        /// <summary>
        /// Tạo bảng công tổng hợp thời vụ
        /// </summary>
        public void CreateTimeSheet_TP(out string list_em_error)
        {
            // The out parameter has to be assigned before the early return; no shown path sets it
            // to anything else, so callers always get an empty string.
            list_em_error = string.Empty;
            try
            {
                //Không cho tạo nữa nếu bị khóa
                if (Is_lock)
                    return;
                string sql = string.Empty;
                DbCommand cmd = null;

                // Work is done only when this flag is false; otherwise the method ends with no
                // change.
                if (!Is_Is_Manager_check)
                {
                    // Work is done only when Workdate_from is strictly before Workdate_to, so
                    // equal dates create no rows.
                    if (Workdate_from.CompareTo(Workdate_to) < 0)
                    {
                        if (DataTable != null)
                        {
                            // The query alternates SQL text with names from BuildParameterName.
                            // Arrival and resign dates are compared as style-112 yyyymmdd strings,
                            // so an arrival at 09:00 still passes against a DateTo of 18:00 on the
                            // same day. StartOffWorking is compared as a full datetime. Only the
                            // earliest Arrival_Date per employee code and organization is kept.
                            string[] sqlList = new string[9];
                            sqlList[0] = @"select " + "\r\n"
                                + "\t" + "e.Pr_Employee_ID, e.Employee_Code, e.Employee_Name, e.Arrival_Date, @GARRERIA_DateFrom Date_From, @GARRERIA_DateTo Date_To," + "\r\n"
                                + "\t" + "e.Working_Days, e.StartOffWorking, e.ResignTimeStop, e.EmployeeStatus, GETDATE() Date_Create, SUSER_SNAME()  Create_User_ID, GETDATE() Date_Edit ," + "\r\n"
                                + "\t" + "SUSER_SNAME() Edit_User_ID" + "\r\n"
                                + "from   Pr_Employee e" + "\r\n"
                                + "where " + "\r\n"
                                + "\t" + "convert(varchar(10),e.Arrival_Date,112) <= convert(varchar(10),";
                            sqlList[1] = GARRERIAMain.BuildParameterName("@GARRERIA_DateTo");
                            sqlList[2] = ",112)" + "\r\n"
                                + "   and e.Arrival_Date = (select min(ea.Arrival_Date) from dbo.Pr_Employee ea where ea.Pr_Employee_Code = e.Pr_Employee_Code and ea.Pr_Organizational_Structure_ID = e.Pr_Organizational_Structure_ID)" + "\r\n"
                                + "   and not exists (select * from dbo.Pr_Organizational_Structure a where a.Pr_Organizational_Structure_ID = e.Pr_Organizational_Structure_ID and a.Organization_Code in ('OS002000027','OS003000008')) " + "\r\n"
                                + "   and (e.StartOffWorking <= ";
                            sqlList[3] = GARRERIAMain.BuildParameterName("@GARRERIA_DateTo");
                            sqlList[4] = " or e.StartOffWorking is null)" + "\r\n"
                                + "   and (convert(varchar(10),e.ResignTimeStop,112) >= convert(varchar(10),";
                            sqlList[5] = GARRERIAMain.BuildParameterName("@GARRERIA_DateTo");
                            sqlList[6] = ",112) or e.ResignTimeStop is null)" + "\r\n"
                                + "   and e.EmployeeStatus = ";
                            sqlList[7] = GARRERIAMain.BuildParameterName("@GARRERIA_Default_Data_EmployeeStatus");
                            sqlList[8] = "\r\n";
                            sql = string.Concat(sqlList);
                            // The organization filter and the base Condittion are appended
                            // straight after the status test, with their column names rewritten to
                            // match the alias e and the bracketed Arrival_Date.
                            sql = string.Concat(sql, " ", this.GetOrganizationFilter().Replace(@"[Organizational_Structure_ID]", @"[Pr_Organizational_Structure_ID]"), base.Condittion.Replace(@"Pr_Employee_ID", "e.Pr_Employee_ID").Replace(@"Arrival_Date", @"[Arrival_Date]"));
                            sql = string.Concat(sql, ";");
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@GARRERIA_DateFrom", DbType.DateTime, Workdate_from);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@GARRERIA_DateTo", DbType.DateTime, Workdate_to);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@GARRERIA_Default_Data_EmployeeStatus", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

                            // Clearing first stops rows from an earlier call being mixed with this
                            // load.
                            if (DataSet.Tables.IndexOf("Source") > -1)
                            {
                                DataSet.Tables["Source"].Clear();
                            }
                            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Source");
                            // This key on Pr_Employee_ID is what lets Rows.Find look up a single
                            // employee id in the removal pass below. If the query returns the same
                            // id twice, setting the key fails and control goes to the catch.
                            DataSet.Tables["Source"].PrimaryKey = new DataColumn[] { DataSet.Tables["Source"].Columns["Pr_Employee_ID"] };


                            foreach (DataRow row in DataSet.Tables["Source"].Rows)
                            {
                                // The four values are matched against DataTable's key in this
                                // order: employee, Company, Workdate_from, Workdate_to. An
                                // employee who already has a row is left as it is.
                                if (DataTable.Rows.Find(new object[] { row["Pr_Employee_ID"], Company, Workdate_from, Workdate_to }) == null)
                                {
                                    // Only the employee columns are copied here; the new row's
                                    // other columns are not set in this loop.
                                    DataRow newRow = AddNew();
                                    newRow["Pr_Employee_ID"] = row["Pr_Employee_ID"];
                                    newRow["Employee_Code"] = row["Employee_Code"];
                                    newRow["Employee_Name"] = row["Employee_Name"];
                                    newRow["Arrival_Date"] = row["Arrival_Date"];
                                    newRow["Working_Days"] = row["Working_Days"];
                                    newRow["StartOffWorking"] = row["StartOffWorking"];//startoffworking
                                    newRow["ResignTimeStop"] = row["ResignTimeStop"];
                                    newRow["EmployeeStatus"] = row["EmployeeStatus"];
                                    newRow.EndEdit();
                                }


                            }
                            // Select() returns a separate array, so rows can be deleted while
                            // looping.
                            foreach (DataRow row in DataTable.Select())
                            {
                                // The match is on employee id only, so a row is removed when its
                                // employee is missing from Source, whatever its Company or dates.
                                if (DataSet.Tables["Source"].Rows.Find(new object[] { row["Pr_Employee_ID"] }) == null)
                                {
                                    row.Delete();
                                }
                            }

                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // The exception is not rethrown, so after a failure the caller continues with
                // whatever rows were already changed.
                GARRERIAMain.ExceptionManager.ProcessException(ex); 
            }
        }
    }
}
