/*
 * Enriches a data row with employee and department details by looking up its identifiers in two
 * dictionaries. GetEmployeesAndDepartments loads the employee and department dictionaries in
 * parallel and returns them as a two-element array. MapRowInfo takes that array and writes the
 * matched values into the row in place. The array must keep employees at index 0 and departments
 * at index 1, because MapRowInfo reads them by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Threading.Tasks;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        /// <summary>
        /// Both loads run at the same time on the thread pool. Awaiting WhenAll rethrows the first
        /// fault if either load fails, so no partial result is returned.
        /// </summary>
        private async Task<Dictionary<string, DataRow>[]> GetEmployeesAndDepartments(string strPeriod)
        {
            // The local functions have an explicit dictionary return type, so Task.Run produces
            // typed tasks and WhenAll can return a Dictionary array.
            Dictionary<string, DataRow> getEmployee() => GetEmployees(strPeriod);
            var tEmployees = Task.Run(getEmployee);
            Dictionary<string, DataRow> getDepartments() => GetDepartments();
            var tDepartments = Task.Run(getDepartments);

            // WhenAll returns results in argument order, which puts employees at index 0 and
            // departments at index 1. ConfigureAwait(false) resumes on a pool thread instead of
            // the caller's context.
            return await Task.WhenAll(tEmployees, tDepartments).ConfigureAwait(false);
        }

        /// <summary>
        /// The row is changed in place. The method has no await, so it runs to completion on the
        /// calling thread and returns an already-completed task.
        /// </summary>
        private static async Task MapRowInfo(Dictionary<string, DataRow>[] dictionaries, DataRow item)
        {
            var employees = dictionaries[0];
            // Field<string> returns null for a database null, so the IsNullOrEmpty checks below
            // skip those identifiers.
            var employeeId = item.Field<string>("");
            var linkedEmployeeId1 = item.Field<string>("");
            var linkedEmployeeId2 = item.Field<string>("");
            var linkedEmployeeId3 = item.Field<string>("");
            var linkedEmployeeId4 = item.Field<string>("");
            var linkedEmployeeId5 = item.Field<string>("");

            // The employee's values are copied only when the id is present and found. Otherwise
            // the row's existing values stay unchanged.
            if (!string.IsNullOrEmpty(employeeId) && employees.TryGetValue(employeeId, out var employee))
            {
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
                item[""] = employee[""] ?? string.Empty;
            }

            // Each linked identifier is resolved against the same employee dictionary, one at a
            // time. The first link copies four values and each later link copies one.
            if (!string.IsNullOrEmpty(linkedEmployeeId1) && employees.TryGetValue(linkedEmployeeId1, out var linkedEmployee1))
            {
                item[""] = linkedEmployee1[""] ?? string.Empty;
                item[""] = linkedEmployee1[""] ?? string.Empty;
                item[""] = linkedEmployee1[""] ?? string.Empty;
                item[""] = linkedEmployee1[""] ?? string.Empty;
            }

            // Each link is checked on its own, so a missing or unknown id here does not stop the
            // links after it.
            if (!string.IsNullOrEmpty(linkedEmployeeId2) && employees.TryGetValue(linkedEmployeeId2, out var linkedEmployee2))
            {
                item[""] = linkedEmployee2[""] ?? string.Empty;
            }

            if (!string.IsNullOrEmpty(linkedEmployeeId3) && employees.TryGetValue(linkedEmployeeId3, out var linkedEmployee3))
            {
                item[""] = linkedEmployee3[""] ?? string.Empty;
            }

            if (!string.IsNullOrEmpty(linkedEmployeeId4) && employees.TryGetValue(linkedEmployeeId4, out var linkedEmployee4))
            {
                item[""] = linkedEmployee4[""] ?? string.Empty;
            }

            if (!string.IsNullOrEmpty(linkedEmployeeId5) && employees.TryGetValue(linkedEmployeeId5, out var linkedEmployee5))
            {
                item[""] = linkedEmployee5[""] ?? string.Empty;
            }

            // The department id is coalesced to an empty string so it can safely be upper-cased
            // below.
            var departments = dictionaries[1];
            var departmentId = item.Field<string>("") ?? string.Empty;
            // The key is upper-cased before lookup, so "ab1" is looked up as "AB1". This only
            // matches if the department dictionary stores its keys in upper case.
            if (!string.IsNullOrEmpty(departmentId) && departments.TryGetValue(departmentId.ToUpper(), out var department))
            {
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
                item[""] = department[""] ?? string.Empty;
            }
        }
    }
}
