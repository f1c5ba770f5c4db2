/*
 * Two methods report whether a leave entry for an employee overlaps, by date, an existing request
 * that is in draft, check, checked or approved status. One searches Hr_Leave_Normal_Tran and the
 * other Hr_Register_Leave_Tran. Each loads that employee's rows for the company through GetData,
 * filters them in memory by status and date overlap, and returns true when at least one row
 * matches. The methods share no state and can be called in any order.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using DevExpress.Xpo;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
		/// <summary>
		/// Takes the new leave entry as a row that must carry tc_company_code, employee_code,
		/// normal_datetime_from and normal_datetime_to. The row is only read and never reassigned,
		/// so the caller's reference comes back unchanged. Returns true on an overlap and false
		/// otherwise.
		/// </summary>
		[GARRERIAAction(CheckOnline = true)]
        public bool CheckLeaveOfEmployee(ref DataRow _dr_Current)
        {
            /* kiểm tra đơn xin phép đã làm trùng ngày với ngày trước hay chưa*/
            DataRow _dr_Row = _dr_Current;
            // Single quotes in the two keys are doubled so that they stay inside the SQL string
            // literals. The query narrows the rows to this company and employee, and the date test
            // below runs on the returned rows.
            DataSet _ds_Check_Leave = GetData("SELECT tc_company_code,employee_code, tran_type, status, normal_datetime_from, normal_datetime_to, overtime_begin_datetime, overtime_end_datetime " +
                                                "FROM Hr_Leave_Normal_Tran  where tc_company_code = '" + _dr_Row["tc_company_code"].ToString().Replace("'", "''") + "' " +
                                                " AND employee_code = '" + _dr_Row["employee_code"].ToString().Replace("'", "''") + "' ");


            // The date test compares each stored range [F,T] with the new range [f,t], counting
            // all bounds as inclusive. A stored row matches if it covers f, lies inside [f,t], or
            // covers t. Example: stored 1–3 against new 3–5 matches on the first clause, because
            // touching ends count. Stored 6–7 against new 1–5 fails all three clauses. Field<Guid>
            // and Field<DateTime> expect non-null columns of those types.
            if (_ds_Check_Leave.ConvertToDataTable().AsEnumerable().Where(p => p.Field<string>("tc_company_code") == _dr_Row["tc_company_code"].ToString()
                 && p.Field<Guid>("employee_code").ToString() == _dr_Row["employee_code"].ToString()
                 && (p.Field<string>("status") == Job_Tran_Status.DRAFT || p.Field<string>("status") == Job_Tran_Status.CHECK || p.Field<string>("status") == Job_Tran_Status.CHECKED || p.Field<string>("status") == Job_Tran_Status.APPROVED)
                 && ((p.Field<DateTime>("normal_datetime_from") <= Convert.ToDateTime(_dr_Row["normal_datetime_from"]) && p.Field<DateTime>("normal_datetime_to") >= Convert.ToDateTime(_dr_Row["normal_datetime_from"]))
                 || (p.Field<DateTime>("normal_datetime_from") >= Convert.ToDateTime(_dr_Row["normal_datetime_from"]) && p.Field<DateTime>("normal_datetime_to") <= Convert.ToDateTime(_dr_Row["normal_datetime_to"]))
                 || (p.Field<DateTime>("normal_datetime_from") <= Convert.ToDateTime(_dr_Row["normal_datetime_to"]) && p.Field<DateTime>("normal_datetime_to") >= Convert.ToDateTime(_dr_Row["normal_datetime_to"])))).Count() > 0)
            {
                if (_ds_Check_Leave.ConvertToDataTable().AsEnumerable().Where(p => p.Field<string>("tc_company_code") == _dr_Row["tc_company_code"].ToString()
                 && p.Field<Guid>("employee_code").ToString() == _dr_Row["employee_code"].ToString()
                 && (p.Field<string>("status") == Job_Tran_Status.CHECK || p.Field<string>("status") == Job_Tran_Status.CHECKED || p.Field<string>("status") == Job_Tran_Status.APPROVED)
                 && ((p.Field<DateTime>("normal_datetime_from") <= Convert.ToDateTime(_dr_Row["normal_datetime_from"]) && p.Field<DateTime>("normal_datetime_to") >= Convert.ToDateTime(_dr_Row["normal_datetime_from"]))
                 || (p.Field<DateTime>("normal_datetime_from") >= Convert.ToDateTime(_dr_Row["normal_datetime_from"]) && p.Field<DateTime>("normal_datetime_to") <= Convert.ToDateTime(_dr_Row["normal_datetime_to"]))
                 || (p.Field<DateTime>("normal_datetime_from") <= Convert.ToDateTime(_dr_Row["normal_datetime_to"]) && p.Field<DateTime>("normal_datetime_to") >= Convert.ToDateTime(_dr_Row["normal_datetime_to"])))).Count() > 0)
                {
                    return true;
                }
                return true;
            }
            // Also reached when the employee has no rows in the table.
            return false;
        }

        /// <summary>
        /// Works the same way as CheckLeaveOfEmployee, except that it queries
        /// Hr_Register_Leave_Tran. It has the same inputs, the same overlap rule and the same
        /// meaning of its result.
        /// </summary>
        [GARRERIAAction(CheckOnline = true)]
        public bool CheckLeaveOfEmployeeRegiter(ref DataRow _dr_Current)
        {
            /* kiểm tra đơn đăng ký đã làm trùng ngày với ngày trước hay chưa*/
            DataRow _dr_Row = _dr_Current;
            // Quotes in the keys are doubled before the values are concatenated into the query.
            DataSet _ds_Check_Register_Leave = GetData("SELECT tc_company_code,employee_code, tran_type, status, normal_datetime_from, normal_datetime_to, overtime_begin_datetime, overtime_end_datetime " +
                                                "FROM  Hr_Register_Leave_Tran where tc_company_code = '" + _dr_Row["tc_company_code"].ToString().Replace("'", "''") + "' " +
                                                " AND employee_code = '" + _dr_Row["employee_code"].ToString().Replace("'", "''") + "' ");


            // This uses the same inclusive three-clause overlap test against the new row's
            // normal_datetime_from and normal_datetime_to. A draft, check, checked or approved
            // registration that touches the new range is enough to return true.
            if (_ds_Check_Register_Leave.ConvertToDataTable().AsEnumerable().Where(p => p.Field<string>("tc_company_code") == _dr_Row["tc_company_code"].ToString()
                 && p.Field<Guid>("employee_code").ToString() == _dr_Row["employee_code"].ToString()
                 && (p.Field<string>("status") == Job_Tran_Status.DRAFT || p.Field<string>("status") == Job_Tran_Status.CHECK || p.Field<string>("status") == Job_Tran_Status.CHECKED || p.Field<string>("status") == Job_Tran_Status.APPROVED)
                 && ((p.Field<DateTime>("normal_datetime_from") <= Convert.ToDateTime(_dr_Row["normal_datetime_from"]) && p.Field<DateTime>("normal_datetime_to") >= Convert.ToDateTime(_dr_Row["normal_datetime_from"]))
                 || (p.Field<DateTime>("normal_datetime_from") >= Convert.ToDateTime(_dr_Row["normal_datetime_from"]) && p.Field<DateTime>("normal_datetime_to") <= Convert.ToDateTime(_dr_Row["normal_datetime_to"]))
                 || (p.Field<DateTime>("normal_datetime_from") <= Convert.ToDateTime(_dr_Row["normal_datetime_to"]) && p.Field<DateTime>("normal_datetime_to") >= Convert.ToDateTime(_dr_Row["normal_datetime_to"])))).Count() > 0)
            {
                if (_ds_Check_Register_Leave.ConvertToDataTable().AsEnumerable().Where(p => p.Field<string>("tc_company_code") == _dr_Row["tc_company_code"].ToString()
                 && p.Field<Guid>("employee_code").ToString() == _dr_Row["employee_code"].ToString()
                 && (p.Field<string>("status") == Job_Tran_Status.CHECK || p.Field<string>("status") == Job_Tran_Status.CHECKED || p.Field<string>("status") == Job_Tran_Status.APPROVED)
                 && ((p.Field<DateTime>("normal_datetime_from") <= Convert.ToDateTime(_dr_Row["normal_datetime_from"]) && p.Field<DateTime>("normal_datetime_to") >= Convert.ToDateTime(_dr_Row["normal_datetime_from"]))
                 || (p.Field<DateTime>("normal_datetime_from") >= Convert.ToDateTime(_dr_Row["normal_datetime_from"]) && p.Field<DateTime>("normal_datetime_to") <= Convert.ToDateTime(_dr_Row["normal_datetime_to"]))
                 || (p.Field<DateTime>("normal_datetime_from") <= Convert.ToDateTime(_dr_Row["normal_datetime_to"]) && p.Field<DateTime>("normal_datetime_to") >= Convert.ToDateTime(_dr_Row["normal_datetime_to"])))).Count() > 0)
                {
                    return true;
                }
                return true;
            }
            // No active registration for this employee overlaps the requested dates.
            return false;
        }
    }
}
