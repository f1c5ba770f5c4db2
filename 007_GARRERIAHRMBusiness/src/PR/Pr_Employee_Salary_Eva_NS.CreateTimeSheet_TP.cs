/*
 * Keeps the rows of DataTable in step with employee work-shift data for the period FromDate to
 * EvaluationToDate. It loads matching rows from View_WorkShift_Employee into the shared DataSet,
 * copies each one into the DataTable row with the same key, or into a new row from AddNew, and
 * marks DataTable rows with no counterpart in the view as deleted. It then recomputes, for each
 * remaining row, TerminationDay and StartVDay as counts of non-Sunday days inside the period.
 * Nothing is done when Is_lock is true, when IsCreateFromPayroll is true, when FromDate is not
 * before EvaluationToDate or when DataTable is null.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_NS : ObjectBase
    {
        public void CreateTimeSheet_TP( out string list_em_error)
        {
            // The out parameter is set before any early return, so callers always receive a
            // non-null string.
            list_em_error = string.Empty;
            try
            {
                if (Is_lock == true) { return; }
                string err = string.Empty;
                DbCommand dbCmd = null;
                if (IsCreateFromPayroll == false)
                {
                    // A period whose start equals or follows its end leaves DataTable untouched.
                    if (FromDate.CompareTo(EvaluationToDate) < 0)
                    {
                        if (DataTable != null)
                        {
                            string sqlStr = string.Empty;
                            // An employee is selected when they started by the period end and
                            // either have no termination date or terminated on or after the period
                            // start, and only if their status has a non-zero Status flag.
                            sqlStr = "Select TerminationDate,TerminationDay,StartVDate,EmployeeID,EmployeeName,StartWorkDate,WSID,WSName,EmployeeType,Status_ID,OrganizationID,OrganizationStructureCode,WSDate,EmployeeStatusName,OrganizationName,EmployeeTypeName,WSCode,WSTimeOld,WSTimeNew,WSFromTime,WSToTime,WSDescription" +
                                " From View_WorkShift_Employee Where (StartWorkDate<=@Date_To) And (TerminationDate Is null Or TerminationDate>=@Date_From) And Status_ID in (Select Status_ID From dbo.HR_EMPLOYEE_STATUS Where Status<>0)";
                            // The organization filter is appended as an extra AND clause once the
                            // text "select Align" has been stripped from it.
                            sqlStr += "   and " + GetOrganizationFilter().Replace("select Align", "");


                            if (Condittion.Trim().Length > 0)
                            {
                                // The caller's condition is appended only after the "{O}"
                                // placeholder and every occurrence of "WSDate" have been removed
                                // from it.
                                sqlStr += "   and " + Condittion.Replace("{O}", "").Replace("WSDate", "");
                            }
                            sqlStr += " Order By OrganizationID, EmployeeID, StartVDate,StartWorkDate";
                            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                            GARRERIAMain.DbMain.AddInParameter(dbCmd, "Date_From", DbType.Date, FromDate);
                            GARRERIAMain.DbMain.AddInParameter(dbCmd, "Date_To", DbType.Date, EvaluationToDate);
                            GARRERIAMain.DbMain.AddInParameter(dbCmd, "Status_ID", DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                            // Clearing the table first keeps rows from an earlier run from being
                            // mixed with the freshly loaded ones.
                            if (DataSet.Tables.IndexOf("View_WorkShift_Employee") > -1)
                            {
                                DataSet.Tables["View_WorkShift_Employee"].Clear();
                            }
                            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "View_WorkShift_Employee");

                            // The loaded view is keyed on employee and shift date, so an employee
                            // may appear once per shift date.
                            DataSet.Tables["View_WorkShift_Employee"].PrimaryKey = new DataColumn[] { DataSet.Tables["View_WorkShift_Employee"].Columns["EmployeeID"], DataSet.Tables["View_WorkShift_Employee"].Columns["WSDate"] };

                            DataRow r;
                            foreach (DataRow rSrc in DataSet.Tables["View_WorkShift_Employee"].Rows)
                            {
                                // This lookup needs DataTable's primary key to be exactly these
                                // five values in this order: employee, FromDate, EvaluationToDate,
                                // HTable_ID and shift date.
                                r = DataTable.Rows.Find(new object[] { rSrc["EmployeeID"], FromDate, EvaluationToDate, HTable_ID, rSrc["WSDate"] });
                                if (r != null)
                                {
                                    r["TerminationDate"] = rSrc["TerminationDate"];
                                    r["StartVDate"] = rSrc["StartVDate"];
                                    r["OrganizationID"] = rSrc["OrganizationID"];
                                    r["OrganizationStructureCode"] = rSrc["OrganizationStructureCode"];
                                    r["EmployeeName"] = rSrc["EmployeeName"];
                                    r["StartWorkDate"] = rSrc["StartWorkDate"];
                                    r["WSID"] = rSrc["WSID"];
                                    r["EmployeeType"] = rSrc["EmployeeType"];
                                    r["WSDate"] = rSrc["WSDate"];
                                    r["Status_ID"] = rSrc["Status_ID"];
                                    r["EmployeeStatusName"] = rSrc["EmployeeStatusName"];
                                    r["OrganizationName"] = rSrc["OrganizationName"];
                                    r["EmployeeTypeName"] = rSrc["EmployeeTypeName"];
                                    // Position takes the last dash-separated part of the
                                    // organization structure code, so a code like "A-B-C" gives
                                    // "C"; a code with no dash falls to the else branch.
                                    string[] a = rSrc["OrganizationStructureCode"].ToString().Split("-".ToCharArray());
                                    if (a.Length > 1)
                                    {
                                        string _codeOrg = a[a.Length-1];
                                        r["Position"] = _codeOrg;
                                    }
                                    else
                                        r["Position"] = rSrc["WSDate"];
                                    r["WSCode"] = rSrc["WSCode"];
                                    r["WSName"] = rSrc["WSName"];
                                    r["WSTimeOld"] = rSrc["WSTimeOld"];
                                    r["WSTimeNew"] = rSrc["WSTimeNew"];
                                    r["WSFromTime"] = rSrc["WSFromTime"];
                                    r["WSToTime"] = rSrc["WSToTime"];
                                    r["WSDescription"] = rSrc["WSDescription"];
                                    // Existing rows get the same fields as new ones, apart from
                                    // EmployeeID and HTable_ID, which are already part of their
                                    // key.
                                    r.EndEdit();
                                }
                                else
                                {
                                    // New rows set EmployeeID and HTable_ID explicitly, since no
                                    // existing row supplies them.
                                    r = AddNew();
                                    r["EmployeeID"] = rSrc["EmployeeID"];
                                    r["HTable_ID"] = HTable_ID;

                                    r["TerminationDate"] = rSrc["TerminationDate"];
                                    r["StartVDate"] = rSrc["StartVDate"];
                                    r["OrganizationID"] = rSrc["OrganizationID"];
                                    r["OrganizationStructureCode"] = rSrc["OrganizationStructureCode"];
                                    r["EmployeeName"] = rSrc["EmployeeName"];
                                    r["StartWorkDate"] = rSrc["StartWorkDate"];
                                    r["WSID"] = rSrc["WSID"];
                                    r["EmployeeType"] = rSrc["EmployeeType"];
                                    r["WSDate"] = rSrc["WSDate"];
                                    r["Status_ID"] = rSrc["Status_ID"];

                                    r["EmployeeStatusName"] = rSrc["EmployeeStatusName"];
                                    r["OrganizationName"] = rSrc["OrganizationName"];
                                    r["EmployeeTypeName"] = rSrc["EmployeeTypeName"];
                                    string[] a = rSrc["OrganizationStructureCode"].ToString().Split("-".ToCharArray());
                                    if (a.Length > 1)
                                    {
                                        string _codeOrg = a[a.Length - 1];
                                        r["Position"] = _codeOrg;
                                    }
                                    else
                                        r["Position"] = rSrc["WSDate"];
                                    r["WSCode"] = rSrc["WSCode"];
                                    r["WSName"] = rSrc["WSName"];
                                    r["WSTimeOld"] = rSrc["WSTimeOld"];
                                    r["WSTimeNew"] = rSrc["WSTimeNew"];
                                    r["WSFromTime"] = rSrc["WSFromTime"];
                                    r["WSToTime"] = rSrc["WSToTime"];
                                    r["WSDescription"] = rSrc["WSDescription"];


                                    r.EndEdit();
                                }
                            }
                            // xoa nhung employee deleted
                            foreach (DataRow rSrc in DataTable.Select())
                            {
                                // Rows whose employee and shift date are no longer in the loaded view are marked
                                // deleted, so they are removed when the sheet is saved.
                                DataRow rFind = DataSet.Tables["View_WorkShift_Employee"].Rows.Find(new object[] { rSrc["EmployeeID"], rSrc["WSDate"] });
                                // The reverse lookup depends on the view's (EmployeeID, WSDate)
                                // key set just after loading; a newly added row that is deleted
                                // here is removed outright rather than marked.
                                if (rFind == null)
                                {
                                    rSrc.Delete();
                                }
                            }


                            // Only rows whose status equals this default status get their
                            // StartVDay recomputed below.
                            string sln = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                            foreach (DataRow r1 in DataTable.Rows)
                            {
                                // Deleted rows are skipped because reading their field values
                                // throws.
                                if (r1.RowState != DataRowState.Deleted)
                                {
                                    // A missing termination date becomes DateTime.MaxValue, so it
                                    // never falls inside the period and TerminationDay is not
                                    // recomputed.
                                    DateTime d_TerminationDate = r1.IsNull("TerminationDate") ? DateTime.MaxValue : Convert.ToDateTime(r1["TerminationDate"]); // Ngay Nghi viec
                                    DateTime d_StartVDate = Convert.ToDateTime(r1["StartVDate"]); // Ngay Vao Nghi
                                    string E_Status_ID = r1["Status_ID"].ToString();
                                    // Any non-zero TerminationDay is reset to 1 first; it keeps
                                    // that value unless the termination date lies inside the
                                    // period and the count below replaces it.
                                    if (Convert.ToInt32(r1["TerminationDay"]) != 0)
                                    {
                                        r1["TerminationDay"] = 1;
                                    }
                                    // StartVDay is reset in the same way and is only replaced when
                                    // the status and date checks below succeed.
                                    if (Convert.ToInt32(r1["StartVDay"]) != 0)
                                    {
                                        r1["StartVDay"] = 1;
                                    }
                                    // Termination must be strictly after FromDate and on or before
                                    // EvaluationToDate for the count to run.
                                    if (d_TerminationDate.CompareTo(FromDate) > 0)
                                    {
                                        if (d_TerminationDate.CompareTo(EvaluationToDate) <= 0)
                                        {
                                            decimal t = 0;
                                            // Days from FromDate up to but not including the
                                            // termination date are counted, skipping Sundays; with
                                            // FromDate a Monday and termination the following
                                            // Monday, the seven days Monday to Sunday give 6.
                                            for (int i = 0; i < (d_TerminationDate.Date - FromDate.Date).Days; i++)
                                            {
                                                if (FromDate.AddDays(i).DayOfWeek != DayOfWeek.Sunday)
                                                {
                                                    t ++;
                                                }
                                            }
                                            // The row is written only when the count differs, so
                                            // unchanged rows are not given a new edit.
                                            if ((Convert.ToInt32(r1["TerminationDay"]) != t))
                                            {
                                                r1["TerminationDay"] = t;
                                                r1.EndEdit();
                                            }
                                        }
                                    }

                                    if (E_Status_ID == sln)
                                    {
                                        // StartVDate must be strictly after FromDate and no later
                                        // than EvaluationToDate.
                                        if (d_StartVDate.CompareTo(FromDate) > 0)
                                        {
                                            if (d_StartVDate.CompareTo(EvaluationToDate) <= 0)
                                            {
                                                decimal t = 0;
                                                // Unlike the termination count, this one runs from
                                                // StartVDate to EvaluationToDate with both ends
                                                // included; a Thursday start and a Wednesday period
                                                // end cover seven days with one Sunday, giving 6.
                                                for (int i = 0; i <= (EvaluationToDate.Date - d_StartVDate.Date).Days; i++)
                                                {
                                                    if (d_StartVDate.AddDays(i).DayOfWeek != DayOfWeek.Sunday)
                                                    {
                                                        t ++;
                                                    }
                                                }
                                                // As with TerminationDay, the value is written only
                                                // when it changes.
                                                if ((Convert.ToInt32(r1["StartVDay"]) != t))
                                                {
                                                    r1["StartVDay"] = t;
                                                    r1.EndEdit();

                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure goes to the exception manager and is not rethrown, so rows already
                // added, changed or deleted before the failure stay as they are.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
