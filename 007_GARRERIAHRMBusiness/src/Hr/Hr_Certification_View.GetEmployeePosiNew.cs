/*
 * Builds a per-position test progress report for the calendar year of a given end date and returns
 * it as a DataSet with one table named DS_ROOT. Position ids from the input table drive two
 * database reads: yearly test records joined with their status, and degree records joined with
 * degree type. For each employee with test records, a further query fetches matching tests. Each
 * fetched test becomes a report row whose per-status columns hold a logo, a path, a status text
 * and a date. A running list of positions already reported is passed into each later query so
 * those positions are skipped.
 */
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using HtmlAgilityPack;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.HtmlExport;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using GARRERIA.Global;
using System.Net.NetworkInformation;
using System.Net.Http;
using GARRERIA.Global.Business;
using MimeKit;
using GARRERIA.Base;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Certification_View
    {
        /// <summary>
        /// Result rows go into tblPositionNew, which gains PERSON_FIT and YEAR_WORK columns here
        /// before it is added to the returned DataSet.
        /// </summary>
        public static DataSet GetEmployeePosiNew(GARRERIAMain garreRiaMain, DataTable tbl_Pos, DateTime TimeEnd)
        {
            DataSet ds = new DataSet();
            // Null Position_Sid values are dropped so the comma list passed to STRING_SPLIT holds
            // only ids that are present.
            var list_pos = tbl_Pos.AsEnumerable().Select(row => row.Field<string>("Position_Sid")).ToList().Distinct().Where(x => x != null).ToList();
            string PosSids = string.Join(",", list_pos.Distinct().Where(x => x != null));
            List<string> list_pos_have = new List<string>();

            // Keeps non-deleted tests of status type 1 whose start-to-end span overlaps the
            // calendar year of TimeEnd, using the bounds set below.
            string str1 = "Select TM.*,TD.TEST_STATUS_SID,TD.TEST_LOGO_DATE,TD.TEST_CREATED_BY,TD.TEST_MODIFIED_BY,TD.TEST_STATUS_NAME,TD.TEST_LOGO_PATH,TD.TEST_LOGO_NAME,TD.FILE_FORMAT FROM TBL_HR_EMPLOYEE_HR_TEST TM LEFT JOIN TBL_HR_TEST_STATUS AS TD ON TM.TEST_STATUS = TD.TEST_STATUS_SID WHERE TM.DELFLG=0 AND (TEST_EMPLOYEE_SID IN (SELECT value FROM STRING_SPLIT(@sid, ','))) AND TEST_DATE_END>=@tu AND (TEST_DATE_START <= @tu1) AND TD.TEST_STATUS_TYPE=1";
            var cmJob36 = garreRiaMain.DbMain.GetSqlStringCommand(str1);
            garreRiaMain.DbMain.AddInParameter(cmJob36, "@sid", DbType.AnsiString, PosSids);
            // For a TimeEnd in 2024 the window runs from 2024-01-01 to 2024-12-31, so a test
            // ending on 2024-03-01 qualifies even when TimeEnd is later in that year.
            garreRiaMain.DbMain.AddInParameter(cmJob36, "@tu", DbType.DateTime, new DateTime(TimeEnd.Year, 01, 01));
            garreRiaMain.DbMain.AddInParameter(cmJob36, "@tu1", DbType.DateTime, new DateTime(TimeEnd.Year, 12, 31));

            DataTable Test_Emp_logo = garreRiaMain.DbMain.LoadDataTable(cmJob36, "");

            // STT numbers the degree rows in degree type order; these rows are later searched by
            // TEST_STATUS and TEST_EMPLOYEE_SID to decide each status cell.
            string str = "SELECT Row_Number() OVER(ORDER BY TBL_HR_DEGREE_TYPE.DEGREE_TYPE_SID) STT, TBL_HR_EMPLOYEE_DEGREE.*,TBL_HR_DEGREE_TYPE.DEGREE_TYPE_SID,TBL_HR_DEGREE_TYPE.DEGREE_TYPE_NAME ";
            str += " FROM(TBL_HR_EMPLOYEE_DEGREE Left JOIN TBL_HR_DEGREE_TYPE ON TBL_HR_EMPLOYEE_DEGREE.DEGREE_TYPE_SID=TBL_HR_DEGREE_TYPE.DEGREE_TYPE_SID) ";
            str += "WHERE  (TBL_HR_DEGREE_TYPE.DELFLG='0'AND TBL_HR_EMPLOYEE_DEGREE.DELFLG='0') AND TBL_HR_EMPLOYEE_DEGREE.EMPLOYEE_SID IN (SELECT value FROM STRING_SPLIT(@sid, ',')) ";
            var cmJob37 = garreRiaMain.DbMain.GetSqlStringCommand(str);
            garreRiaMain.DbMain.AddInParameter(cmJob37, "@sid", DbType.AnsiString, PosSids);
            garreRiaMain.DbMain.AddInParameter(cmJob37, "@dend", DbType.DateTime, TimeEnd);
            DataTable Result_Employee_Degree = garreRiaMain.DbMain.LoadDataTable(cmJob37, "");

            // Only employees with at least one yearly test record get report rows, and this list
            // drives the outer loop.
            var lstEmployeeSid = Test_Emp_logo.AsEnumerable().Select(x => x.Field<string>("EMPLOYEE_SID")).ToList().Distinct().Where(x => x != null).ToList();
            Test_Emp_logo.Columns.Remove("TYPE_OF_FROM");
            // tblTestLogo is built from the yearly test table, and its rows are walked for every
            // report row below to fill the per-status cells.
            var tblTestLogo = ConfigTable(Test_Emp_logo, ds);
            DataColumn colPER = tblPositionNew.Columns.Add("PERSON_FIT");
            DataColumn colYear = tblPositionNew.Columns.Add("YEAR_WORK");


            tblPositionNew.TableName = "DS_ROOT";

            foreach (var emp in lstEmployeeSid)
            {
                // The test's employee id is matched against Position_Sid in the input table; the
                // matching row supplies DEGREE_TYPE_SID for both the query filter and PERSON_FIT.
                var rowEmployee = tbl_Pos.AsEnumerable().Where(x => x.Field<string>("Position_Sid") == emp).FirstOrDefault();
                // Positions reported in earlier iterations are passed as @have, so the next query
                // leaves them out.
                string PosSidsRes = string.Join(",", list_pos_have.Distinct().Where(x => x != null));
                var devgree = Test_Emp_logo.AsEnumerable().Where(row => row.Field<string>("EMPLOYEE_SID") == emp);
                if (devgree.Count() > 0)
                {
                    // The distinct degree type ids of this employee's test rows become the @degree
                    // list, and the number of ids in it is the denominator of PER_PROCESSING.
                    string DegreeId = string.Join(",", devgree.CopyToDataTable().AsEnumerable().Select(row => row.Field<string>("DEGREE_TYPE_SID")).ToList().Distinct().Where(x => x != null));
                    var rowdRes = Test_Emp_logo.AsEnumerable().Where(row => row.Field<string>("EMPLOYEE_SID") == emp).FirstOrDefault();
                    string str28 = "SELECT * FROM TBL_HR_EMPLOYEE_HR_TEST WHERE TEST_STATUS IN (SELECT value FROM STRING_SPLIT(@degree, ',')) AND TEST_EMPLOYEE_SID NOT IN (SELECT value FROM STRING_SPLIT(@have, ',')) AND TEST_STATUS_TYPE=@test_status AND DELFLG=0 AND TEST_DATE_END>=@dend ORDER BY TEST_DATE_END DESC";
                    var cmJob28 = garreRiaMain.DbMain.GetSqlStringCommand(str28);
                    // The status type filter is the employee's degree type multiplied by three, so
                    // degree type 2 gives 6.
                    garreRiaMain.DbMain.AddInParameter(cmJob28, "@test_status", DbType.Int32, Convert.ToInt16(rowEmployee["DEGREE_TYPE_SID"]) * 3);
                    garreRiaMain.DbMain.AddInParameter(cmJob28, "@dend", DbType.DateTime, TimeEnd);
                    garreRiaMain.DbMain.AddInParameter(cmJob28, "@degree", DbType.AnsiString, DegreeId);
                    garreRiaMain.DbMain.AddInParameter(cmJob28, "@have", DbType.AnsiString, PosSidsRes);
                    // Rows come back latest end date first, which sets the order in which report
                    // rows are added.
                    DataTable Test_Res_logo = garreRiaMain.DbMain.LoadDataTable(cmJob28, "");

                    string[] row_degree = DegreeId.Split(",".ToCharArray());
                    foreach (DataRow rowRes in Test_Res_logo.Rows)
                    {
                        DataRow rowLogo = tblPositionNew.NewRow();
                        rowLogo["STT"] = rowRes["STT"];
                        rowLogo["PERSON_FIT"] = Convert.ToInt16(rowEmployee["DEGREE_TYPE_SID"]);
                        rowLogo["Position_Sid"] = rowRes["Position_Sid"];
                        rowLogo["Employee_ID"] = rowdRes["EMPLOYEE_SID"];
                        rowLogo["FULL_NAME"] = rowdRes["Employee_ID"];
                        rowLogo["DATE_OF_PASSING"] = 0;
                        rowLogo["PERSON_REQUEST"] = 0;
                        if (Vally.String.Check(rowRes["DATE_OF_PASSING"].ToString(), ""))
                        {

                            DateTime dt = Convert.ToDateTime(rowRes["DATE_OF_PASSING"]);
                            // Days since passing are divided by 29 and rounded to one decimal
                            // place, so 58 days gives 2.0.
                            rowLogo["DATE_OF_PASSING"] = Math.Round((DateTime.Now - dt).TotalDays / 29, 1);
                        }
                        if (Vally.String.Check(rowRes["PERSON_REQUEST"].ToString(), ""))
                        {
                            DateTime dt = Convert.ToDateTime(rowRes["PERSON_REQUEST"]);
                            // PERSON_REQUEST uses 182 days per unit, so 91 days gives 0.5.
                            rowLogo["PERSON_REQUEST"] = Math.Round((DateTime.Now - dt).TotalDays / 182, 1);
                        }
                        if (Vally.String.Check(rowRes["ACTIVE_END"].ToString(), ""))
                        {
                            DateTime dt = Convert.ToDateTime(rowRes["ACTIVE_END"]);
                            // Counts calendar years only, so an ACTIVE_END in December of last
                            // year gives 1 even a few days later.
                            rowLogo["YEAR_WORK"] = DateTime.Now.Year - dt.Year;
                        }
                        int Result_Num = row_degree.Length;
                        int Result_have_test = 0;
                        // Each status in tblTestLogo sets cells named by the status value plus
                        // IMG_, URI_, STATUS_ and DATE_PROCESSING_TEST_; for status 5 these are
                        // 5IMG_, 5URI_, 5STATUS_ and 5DATE_PROCESSING_TEST_.
                        foreach (DataRow row in tblTestLogo.Rows)
                        {
                            // A status that is not among the employee's degree ids gets Not_Yet
                            // with the current time.
                            int checkDegree = Array.IndexOf(row_degree, row["TEST_STATUS"].ToString());
                            string testStatus = row["TEST_STATUS"].ToString();
                            rowLogo[row["TEST_STATUS"].ToString() + "IMG_"] = row["TEST_LOGO_NAME"].ToString();
                            rowLogo[row["TEST_STATUS"].ToString() + "URI_"] = row["TEST_LOGO_PATH"].ToString();
                            if (checkDegree != -1)
                            {
                                // Looks for a degree record with this status that belongs to the
                                // position of the current result row; only the first match is
                                // read.
                                var t = Result_Employee_Degree.AsEnumerable().Where(r => r["TEST_STATUS"].ToString() == testStatus && r["TEST_EMPLOYEE_SID"].ToString() == rowRes["Position_Sid"].ToString());
                                if (t.Any())
                                {
                                    // A found record counts toward completion whatever its start
                                    // date.
                                    Result_have_test = Result_have_test + 1;
                                    var y1 = t.CopyToDataTable().Rows[0];
                                    // A start date later than TimeEnd marks the status Disable,
                                    // and one on or before TimeEnd marks it Complete; when neither
                                    // check passes, both cells stay unset.
                                    if(Vally.String.Check(y1["TEST_DATE_START"].ToString(),"") && TimeEnd<Convert.ToDateTime(y1["TEST_DATE_START"].ToString()))
                                    {
                                        rowLogo[row["TEST_STATUS"].ToString() + "STATUS_"] = "Disable";
                                        rowLogo[row["TEST_STATUS"].ToString() + "DATE_PROCESSING_TEST_"] = Convert.ToDateTime(y1["TEST_DATE_START"].ToString());
                                        continue;
                                    } else if (Vally.String.Check(y1["TEST_DATE_START"].ToString(), ""))
                                    {
                                        if (DateTime.Compare(TimeEnd, Convert.ToDateTime(y1["TEST_DATE_START"].ToString())) >= 0)
                                        {
                                            rowLogo[row["TEST_STATUS"].ToString() + "STATUS_"] = "Complete";
                                            rowLogo[row["TEST_STATUS"].ToString() + "DATE_PROCESSING_TEST_"] = Convert.ToDateTime(y1["TEST_DATE_START"].ToString());
                                        }
                                    }

                                }
                                else
                                {
                                    // No record for a required status means it is still in
                                    // progress, stamped with the current time.
                                    rowLogo[row["TEST_STATUS"].ToString() + "STATUS_"] = "Under_Process";
                                    rowLogo[row["TEST_STATUS"].ToString() + "DATE_PROCESSING_TEST_"] = DateTime.Now;
                                }

                            }
                            else
                            {
                                rowLogo[row["TEST_STATUS"].ToString() + "STATUS_"] = "Not_Yet";
                                rowLogo[row["TEST_STATUS"].ToString() + "DATE_PROCESSING_TEST_"] = DateTime.Now;
                            }
                        }

                        // Recording the position here makes later employees' queries exclude it.
                        list_pos_have.Add(rowRes["Position_Sid"].ToString());
                        // This is the share of required statuses that have a record, as a whole
                        // percent; 2 of 3 gives 66.67, which converts to 67.
                        rowLogo["PER_PROCESSING"] = Result_Num != 0 ? Convert.ToInt16(decimal.Divide(Convert.ToDecimal(Result_have_test), Convert.ToDecimal(Result_Num)) * 100) : 0;

                        tblPositionNew.Rows.Add(rowLogo);
                    }
                }
            }
            // The DataSet holds only this table; when no employee qualifies, the table has the
            // added columns but no rows.
            ds.Tables.Add(tblPositionNew);
            return ds;
        }
    }
}
