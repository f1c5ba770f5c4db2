/*
 * Builds and runs a filtered query for overtime plan records and returns the rows as a DataTable.
 * LoadDataByOrg_API starts from a wait-approval SELECT template that excludes one Job_Tran_Id. It
 * then adds WHERE fragments chosen from the object's own fields (type, status, approver, dates,
 * organisation, position) and binds a fixed set of parameters. _getATTypeCache separately loads AT
 * type rows into a dictionary keyed by AT_Type_Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : GARRERIA.Base.Classes.ObjectBase
    {
        string AT_Type_Id = null;


        private Dictionary<string, DataRow> _getATTypeCache()
        {
            string sql = AT_Type_Data.SQL_GetData_ByKey;
            var dbQuery = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            var dt = GARRERIAMain.DbMain.LoadDataTable(dbQuery, "dtATType");
            // Setting PrimaryKey requires every Org_Id value in the loaded rows to be unique and
            // non-null, or DataTable throws.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Org_Id"] };

            // ToDictionary throws if two rows share an AT_Type_Id or if one is null.
            return dt.AsEnumerable().ToDictionary(row => row.Field<string>("AT_Type_Id"), row => row);
        }

        public DataTable LoadDataByOrg_API()
        {
            System.Data.Common.DbCommand dbQuery = null;
            string sql = string.Empty;

            // This overwrites the instance's own Job_Tran_Id when it is empty, so the value bound
            // later is never empty, and the change persists on the object after the call.
            Job_Tran_Id = !string.IsNullOrEmpty(Job_Tran_Id) ? Job_Tran_Id : "00000000-0000-0000-0000-000000000000";

            string subSQLCond = _SQL_Select_ByKey();
            subSQLCond = subSQLCond + " and Job_Tran_Id <> @Job_Tran_Id";
            // The key condition plus the Job_Tran_Id exclusion is wrapped by _Sub_Select and
            // placed into the template, along with the REJECT status, the type-name expression and
            // the employee-name expression.
            sql = string.Format(Hr_Plan_OverTime.SQL_Select_WaitApproval, _Sub_Select(subSQLCond), GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.REJECT,
            AT_Type_Name_ViewById(Hr_Plan_OverTime.tableName), GetHr_Employee_Name());

            if (!string.IsNullOrEmpty(AT_Type_Id))
            {
                sql += " and hr.AT_Type_Id = @AT_Type_Id";
            }

            // When ListPrKey is set, none of the filters in this block apply, and the query keeps
            // only the base condition and the optional type filter.
            if (string.IsNullOrEmpty(ListPrKey))
            {
                if (IsManage)
                {
                    // For managers, withdrawn and draft records are always hidden; the status
                    // values are written into the SQL as literals rather than bound.
                    sql = string.Format(@"{0} and Status not in ('{1}','{2}')", sql, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT);
                }

                // An explicit Status takes precedence. The manager-only cancel and approved
                // exclusions are considered only when Status is empty.
                if (!string.IsNullOrEmpty(Status))
                {
                    sql += _Status_Condition();
                }
                else if (IsManage)
                {
                    if (diff_cancel)
                    {
                        sql = string.Concat(sql, " and Status not in ('", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL, "')");
                    }
                    if (diff_approved)
                    {
                        sql = string.Concat(sql, " and Status not in ('", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED, "')");
                    }
                }

                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // The approver column is matched with LIKE against the id wrapped in %, so
                    // Step_Employee_Id "E1" becomes "%E1%" and matches any approver list
                    // containing E1. The three other columns must equal the id exactly.
                    sql = string.Format(@"{0} AND (hr.Approved_Employee_Id like {1}
                                or flow.Employee_Id  = {2}
                                or ste.Employee_Id = {3}
                                or Step_Employee_Id = {4})"
                                , sql, GARRERIAMain.BuildParameterName("Approved_Employee_Id"),
                    GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                GARRERIAMain.BuildParameterName("Step_Employee_Id")
                );

                    //// xác định trên tùy chọn nếu chỉ xem quản trị thì mới check điều kiện hiển thị theo step
                    if (IsManage == true && IsShowByStep == 1)
                    {
                        sql += _Show_Data_By_Step(AT_Config_GeneralClass.TableName);
                    }
                    else if (IsNotShowByStep == 1)
                    {
                        sql += _Not_Show_ByStep(AT_Config_GeneralClass.TableName);
                    }
                }


                // The date range is added only when both dates pass this check. The bounds are
                // inlined from ParseDate, and the cast to date makes BETWEEN inclusive of whole
                // days regardless of Day_Apply's time.
                if (HRAT_General.BoolEqualTrue(mDay_Start, HRAT_General.BASE_DATETIME))
                {
                    if (HRAT_General.BoolEqualTrue(mDay_End, HRAT_General.BASE_DATETIME))
                    {
                        sql = string.Format(@"{0} and cast(Day_Apply as date) between {1} and {2} ", sql, mDay_Start.ParseDate(), mDay_End.ParseDate());
                    }
                }

                // Each of these equality filters is added only when its field is non-empty, and
                // each uses a bound parameter.
                if (!String.IsNullOrEmpty(Group_Position_Id))
                {
                    sql = string.Concat(sql, " and hr.Group_Position_Id = ", GARRERIAMain.BuildParameterName("Group_Position_Id"), " ");
                }
                if (!String.IsNullOrEmpty(Org_Id))
                {
                    sql = string.Concat(sql, " and hr.Org_Id = ", GARRERIAMain.BuildParameterName("Org_Id"), " ");
                }
                if (!String.IsNullOrEmpty(Organization_Id_Search))
                {
                    sql = string.Concat(sql, " and hr.Organization_Id = ", GARRERIAMain.BuildParameterName("Organization_Id_Search"), " ");
                }
                if (!String.IsNullOrEmpty(Position_Id_Search))
                {
                    sql = string.Concat(sql, " and hr.Position_Id = ", GARRERIAMain.BuildParameterName("Position_Id_Search"), " ");
                }
            }
            // The ORDER BY must come after every condition, since the conditions are appended as
            // AND fragments; newest records come first.
            sql += " order by hr.CreatedOn Desc ";

            dbQuery = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All parameters are added unconditionally, so the same set is supplied whichever
            // fragments the SQL actually contains.
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "AT_Type_Id", DbType.String, AT_Type_Id);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "ListPrKey", DbType.String, ListPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "Job_Tran_Id", DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "Approved_Employee_Id", DbType.String, string.Concat("%", Step_Employee_Id, "%"));
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "flow_Employee_Id", DbType.String, string.Concat("%", Step_Employee_Id, "%"));
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "flow_Employee_Id_Cond", DbType.String, string.Concat("%", Step_Employee_Id, "%"));
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "mDay_Start", DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "mDay_End", DbType.DateTime, mDay_End);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "Org_Id", DbType.String, Org_Id);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "Organization_Id_Search", DbType.String, Organization_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "Position_Id_Search", DbType.String, Position_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(dbQuery, "Group_Position_Id", DbType.String, Group_Position_Id);

            return GARRERIAMain.DbMain.LoadDataTable(dbQuery, "dtTimeOff");
        }
    }
}
