/*
 * Builds and runs the queries that fill this leave-record object's data set, then adds the lookup
 * tables that its bound views read by name. GetSearchSql turns the filter members into AND clauses
 * and appends them to a fixed join of leave rows, employees and positions, limited to the
 * employees in C.EmployeeSpecial. LoadDataByID and LoadDataByIDList clear the current table and
 * refill DataSet under TableName. Both then point DataTable at that table and call LoadOtherDm.
 * LoadOtherDm adds each lookup table only when the data set lacks it, so repeated loads never add
 * a table twice.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Web.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraReports.UI;
using DevExpress.Export;
using DevExpress.XtraPrinting;

using GARRERIA.ShareBusiness.HR;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        /// <summary>
        /// Returns an empty string when C.EmployeeSpecial is null or empty, so no query is produced
        /// rather than one over every employee; otherwise each filter member that is set adds one
        /// AND clause.
        /// </summary>
        private string GetSearchSql(Job_Step C)
        {
            string Sql = string.Empty;
            if (!string.IsNullOrEmpty(C.EmployeeSpecial))
            {
                // The date range applies only when both Start and End are on or after 1 Jan 2000,
                // so a default DateTime (year 1) on either side skips it; GetLeaveDateField picks
                // the column compared.
                if (Start >= new DateTime(2000, 1, 1) && End >= new DateTime(2000, 1, 1))
                    Sql = Sql + " AND (" + GetLeaveDateField() + " BETWEEN " + Functions.ParseDate(Start) + Constant.DATE_TO + Functions.ParseDate(End) + ")";

                // If Status equals Constant.StatusArray, rows in either CHECK or CHECKED match;
                // any other value is bound as the parameter Status. With no Status at all,
                // WITHDRAW and DRAFT rows are left out.
                if (!string.IsNullOrEmpty(Status))
                {
                    if (Status == Constant.StatusArray)
                        Sql = Sql + " AND (C.LOT_Tran_Status = '" + Job_Tran_Status.CHECK + "' OR C.LOT_Tran_Status = '" + Job_Tran_Status.CHECKED + "')";
                    else
                        Sql = Sql + " AND C.LOT_Tran_Status = " + GARRERIAMain.BuildParameterName("Status") + " ";
                }
                else
                    Sql = Sql + " AND C.LOT_Tran_Status != '" + Job_Tran_Status.WITHDRAW + "'" + " AND C.LOT_Tran_Status != '" + Job_Tran_Status.DRAFT + "'";

                if (!string.IsNullOrEmpty(Group_Position_Id))
                    Sql = Sql + " AND D.Position_Tran_Id = '" + Group_Position_Id.Replace("'", "''") + "'";

                if (!string.IsNullOrEmpty(Pr_Org_Id))
                    Sql = Sql + " AND D.Org_Structure_Id = " + GARRERIAMain.BuildParameterName("Pr_Org_Id") + " ";

                // A non-empty PrkeyList takes precedence: only the listed employees are kept and
                // Organization_Id_Search and Position_Id_Search are not applied.
                if (!string.IsNullOrEmpty(PrkeyList))
                    Sql = Sql + " AND e.Employee_Id IN " + Functions.PopulateString(PrkeyList) + " ";
                else
                {
                    if (!string.IsNullOrEmpty(Organization_Id_Search))
                        Sql = Sql + " AND E.Org_Structure_Id = " + GARRERIAMain.BuildParameterName("Organization_Id_Search") + " ";

                    if (!string.IsNullOrEmpty(Position_Id_Search))
                        Sql = Sql + " AND D.Group_Position_Id = " + GARRERIAMain.BuildParameterName("Position_Id_Search") + " ";
                }

                // An employee with several position rows in D yields the same leave row once per
                // position, since the join multiplies rows; results run newest first by
                // LOT_From_Dt.
                return " SELECT C.* FROM Hr_Employee_Leave_About C INNER JOIN Hr_Employee E ON E.Employee_Id = C.Employee_Id LEFT JOIN Hr_Employee_Position D ON D.Employee_Id = E.Employee_Id WHERE E.Employee_Id IN "
                    + Functions.PopulateString(C.EmployeeSpecial) + " " + Sql + " ORDER BY C.LOT_From_Dt DESC";
            }
            return string.Empty;
        }

        public override void LoadDataByID(object idvalue)
        {
            // IdField serves both as the column in the WHERE text and as the parameter name added
            // below, so the two stay in step.
            string sCmd = DatabaseCommon.C_SELECT_DM_LOADBY_ID + DatabaseCommon.TBNAME_TB_HR_EMPLOYEE_LEAVE_ABOUT_WEB + DatabaseCommon.C_SELECT_WHERE + IdField + DatabaseCommon.C_LOAD_BY_ID;

            // Clearing first means the table holds only the rows of this load instead of adding to
            // the previous ones.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand objCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
            base.GARRERIAMain.DbMain.AddInParameter(objCommand, IdField, IdFieldType, idvalue);
            base.GARRERIAMain.DbMain.LoadDataSet(objCommand, base.DataSet, this.TableName);
            // DataTable is reassigned because the fill may have created the table when none
            // existed yet.
            this.DataTable = base.DataSet.Tables[TableName];

            this.LoadOtherDm();
        }


        public override void LoadDataByIDList(string lisIdKey)
        {
            string sCmd = DatabaseCommon.C_SELECT_DM_LOADBY_ID + DatabaseCommon.TBNAME_TB_HR_EMPLOYEE_LEAVE_ABOUT_WEB + DatabaseCommon.C_SELECT_WHERE + IdField + DatabaseCommon.C_WHERE_IN;
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand objCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
            // The whole id list goes in as one string parameter named SQLCommon.PARAM_USERID, not
            // IdField, so the C_WHERE_IN text must use that name.
            base.GARRERIAMain.DbMain.AddInParameter(objCommand, SQLCommon.PARAM_USERID, DbType.String, lisIdKey);

            base.GARRERIAMain.DbMain.LoadDataSet(objCommand, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[TableName];
            this.LoadOtherDm();
        }



        /// <summary>
        /// Does nothing when NoDanhmuc is true; each lookup is tested by name, IndexOf returning -1
        /// when the data set has no such table.
        /// </summary>
        public override void LoadOtherDm()
        {

            if (!NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(Global.DataSetConstant.DebitType) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.FillCommon(this.DataSet, Global.DataSetConstant.DebitType, Global.TableName.DM_DEBIT_TYPE, Common.C_BLANK);
                }
                if (this.DataSet.Tables.IndexOf(DataSetConstant.LeaveReason) < 0)
                { 
                    this.DataSet.Tables.Add(GetDmLeaveReason());
                }

                if (this.DataSet.Tables.IndexOf(Global.DataSetConstant.Position) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Global.DataSetConstant.Position, Global.TableName.HR_POSITION, string.Empty);
                }

                

                if (this.DataSet.Tables.IndexOf(Global.DataSetConstant.LOT_Tran_Status) < 0)
                {
                    // A DataTable can belong to only one DataSet and adding one that already has a
                    // parent throws, so a copy of the loaded status table is added.
                    this.DataSet.Tables.Add(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy());
                }
                if (this.DataSet.Tables.IndexOf(Global.TableName.Hr_LOT_Followup_Action) < 0)
                {
                    // The filter string formats COLUMN_GROUP_IS with the LEAVE group and
                    // CONTAINER_NAME_OP, so only follow-up actions of the leave group are loaded.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Global.TableName.Hr_LOT_Followup_Action, Global.Hr_LOT_Followup_Action.CONTAINER_NAME, string.Format(Global.Hr_LOT_Followup_Action.COLUMN_GROUP_IS, JobOfferManagement.Job_Tran_Group.LEAVE, Global.Hr_LOT_Followup_Action.CONTAINER_NAME_OP));
                }

          
                if (this.DataSet.Tables.IndexOf(DataSetConstant.Dm_LOT_Status_From) < 0)
                {
                    // Copies are added here too, for the same single-parent reason as the status
                    // table above.
                    this.DataSet.Tables.Add(Hr_LOT_Status.Dm_From(GARRERIAMain).Copy());
                }
                if (this.DataSet.Tables.IndexOf(DataSetConstant.Dm_LOT_Status_To) < 0)
                {
                    this.DataSet.Tables.Add(Hr_LOT_Status.Dm_To(GARRERIAMain).Copy());
                }


                if (this.DataSet.Tables.IndexOf(DataSetConstant.Organization) < 0)
                {
                    // Limits the organization list to units tied to the current user: ones they
                    // manage, are assigned to, hold a position in, have an address row in, or
                    // created; DISTINCT removes units matched by more than one of these.
                    string sql1 = " SELECT DISTINCT O.* FROM Hr_Org_Structure O WHERE O.Manager_Id = '" + GARRERIAMain.UserInfo.EmployeeId
                        + "' OR O.Org_Structure_Id IN (SELECT Org_Structure_Id FROM Hr_Employee WHERE Employee_Id = '" + GARRERIAMain.UserInfo.EmployeeId
                        + "') OR O.Org_Structure_Id IN (SELECT Org_Structure_Id FROM Hr_Employee_Position WHERE Employee_Id = '" + GARRERIAMain.UserInfo.EmployeeId
                        + "') OR O.Org_Structure_Id IN (SELECT Org_Structure_Id FROM TB_HR_EMPLOYEE_ADDRESS WHERE Employee_Id = '" + GARRERIAMain.UserInfo.EmployeeId
                        + "') OR O.Created_By = '" + GARRERIAMain.UserInfo.EmployeeId + "'";

                    DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Global.DataSetConstant.Organization, Global.TableName.HR_ORG_STRUCTURE, string.Empty, sql1);
                }
            }
        }

    }
}
