/*
 * Loads contract evaluation rows for the current step employee, with employee name, code,
 * department and section, and returns them as a DataTable named after TableName. The SQL is
 * assembled in stages: a fixed base query with status exclusions, then an employee clause when
 * Step_Employee_Id is set, then a date clause when both range fields differ from their defaults.
 * Callers set Step_Employee_Id, Start_Date and End_Date before calling.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Resources;
using System.Timers;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_EmployeeContract_EvaluationNew : ObjectBase
    {
        /// <summary>
        /// These defaults act as sentinels meaning no date filter, and the range check below
        /// compares against these exact values.
        /// </summary>
        public DateTime Start_Date = Convert.ToDateTime("2000-01-01");
        public DateTime End_Date = Convert.ToDateTime("2999-12-31");
        #region public functions area
        #region Đếm record
        public DataTable CountAllData()
        {

            bool IsManageRecurited = false;
            // A missing or non-boolean system variable lands in the empty catch and leaves the
            // flag false, so rejected rows are then kept.
            try
            {
                IsManageRecurited = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVariables.IsManageRecurited_FIELD_NAME]);
            }
            catch { }
            DbCommand cmd = null;
            String strSql = string.Empty;
            // Cancelled, withdrawn and draft rows are always dropped, and rejected ones only when
            // the flag is set. The step join matches on the STEP_EMPLOYEE_ID parameter, and the
            // WHERE keeps rows with no matching step, so evaluations without a step for that
            // employee still appear with null ST columns.
            strSql = StringUtil.Concat("SELECT *, ISNULL(EM.FULL_NAME,'') AS FULL_NAME, ISNULL(EM.CODE,'') AS CODE, D.NAME AS DEPARTMENT_NAME, S.NAME AS SECTION_NAME",
                                        " FROM HR_EMPLOYEECONTRACT_EVALUATIONNew AL ",
                                        " LEFT JOIN HR_EMPLOYEE_ENTRY EM ON EM.EMPLOYEE_ID=AL.EMPLOYEEID " ,
                                        " LEFT JOIN HR_EMPSERVICE_HISTORY EE ON EE.EMPLOYEE_ID=AL.EMPLOYEEID AND EE.ACTIVE= 1",
                               " LEFT JOIN HR_SECTION S ON S.SECTION_ID = EE.SECTION_ID",
                               " LEFT JOIN HR_DEPARTMENT D ON D.DEPARTMENT_ID = EE.DEPARTMENT_ID",
                                        " LEFT JOIN HR_EMPLOYEECONTRACT_STEP ST ON ST.EMPLOYEE_ID= AL.EMPLOYEEID AND ST.TRAN_ID=AL.JOB_TRAN AND ST.STEP_EMPLOYEE_ID=", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"),
                                        " WHERE 1=1 ",
                                        IsManageRecurited ? " AND AL.STATUS_CODE <> '" + Job_Tran_Status.REJECT + "' " : "",
                                        " AND AL.STATUS_CODE <> '", Job_Tran_Status.CANCEL, "' AND (ST.STEP_EMPLOYEE_ID IS NULL OR ST.STEP_EMPLOYEE_ID=", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"), ") ",
                                        " AND STATUS_CODE NOT IN ('", Job_Tran_Status.WITHDRAW,"', '", Job_Tran_Status.DRAFT, "') ");
            // This clause runs only for a non-empty id; for null or empty, only the base filters
            // apply.
            if (Step_Employee_Id != null && Step_Employee_Id != "")
            {
                strSql = StringUtil.Concat(strSql, " AND (EM.EMPLOYEE_ID=", GARRERIAMain.BuildParameterName("EMPLOYEE_ID"),
                                           " OR ST.STEP_EMPLOYEE_ID=", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"),
                                           " OR ST.EMPLOYEE_ID=", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"),
                                           " OR AL.EMPLOYEEID=", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"), ") ");
            }
            // Both bounds must be changed: if only Start_Date is set and End_Date keeps its
            // default, no date clause is added. Once it applies, rows without a matched step have
            // a null EVALUATION_DATE and drop out.
            if ((Start_Date != new DateTime(2000, 1, 1)) &&
                   (End_Date != new DateTime(2999, 12, 31)))
            {
                strSql = StringUtil.Concat(strSql, " AND ( ST.EVALUATION_DATE >= ",
                                           Start_Date.ParseDate(), " AND ST.EVALUATION_DATE <= ", End_Date.ParseDate(),
                                           ")");
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String,
                                          "EM.EMPLOYEE_ID" + Step_Employee_Id + "EM.EMPLOYEE_ID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEEID", DbType.String,
                                          "EMPLOYEEID" + Step_Employee_Id + "EMPLOYEEID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_EMPLOYEEID", DbType.String,
                                          "EMPLOYEEID" + Step_Employee_Id + "EMPLOYEEID");
            // This binds the parameter referenced by the step join and the filters above.
            GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_EMPLOYEE_ID", DbType.String, Step_Employee_Id);
            return GARRERIAMain.DbMain.LoadDataTable(cmd, this.TableName);
        }
        #endregion
        #endregion


    }

}
