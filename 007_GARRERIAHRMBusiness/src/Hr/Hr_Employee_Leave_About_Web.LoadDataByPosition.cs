/*
 * Loads employee leave rows, joined to position data, into this object's data set, then passes
 * them through a step view and makes sure a helper leave object exists. The SQL text starts from a
 * fixed select, a join built from the employee table id and a where clause from a helper. Search
 * properties that are set then add more filters. When PrkeyList is non-empty, only that base text
 * is used. All ten parameters are added to the command unconditionally, so every placeholder the
 * text ends up using has a value.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Runs in three steps: build the SQL text, bind the parameters, then fill base.DataTable
        /// and post-process it. Callers set the search properties beforehand.
        /// </summary>
        public void LoadDataByPosition()
        {
            DbCommand dbq;
            string Query = string.Empty;
            // An empty Job_Tran_Id becomes C_NO_CHECK, so both the bound parameter and GetStepView
            // receive a non-empty id.
            Job_Tran_Id = (!string.IsNullOrEmpty(this.Job_Tran_Id)) ? this.Job_Tran_Id : DataConstantJobOfferManagement.C_NO_CHECK;
            string tableid = getTableIDHrEmployee();
            // The join is built from the employee table id with C_NO_CHECK appended, not from the
            // bare id.
            tableid = tableid + DataConstantJobOfferManagement.C_NO_CHECK;
            string[] arrQuery = new string[5];
            arrQuery[0] = "SELECT Hr_Employee_Leave.* FROM Hr_Employee_Leave  With(Nolock) ";
            arrQuery[1] = GetJoinQuery(tableid);
            // The clause ends in a dangling AND, so GetWhereQuery must return a complete condition
            // to follow it.
            arrQuery[2] = " WHERE Hr_Position_Tran.IsDelete = 0 AND ";
            arrQuery[3] = GetWhereQuery();
            arrQuery[4] = " ";
            Query = string.Join("", arrQuery);
            // Whether the job-transaction filter is added depends on Step_Employee_Id, not on
            // Job_Tran_Id. Job_Tran_Id always has a value by this point.
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                Query += " AND Hr_Position_Tran.Job_Tran_Id = " + this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Job_Tran_Id) + " ";
            }
            Query += " ";
            // A non-empty PrkeyList skips every optional filter below: status, step employee,
            // dates, group, org, organization and position.
            if (string.IsNullOrEmpty(PrkeyList))
            {
                if (!string.IsNullOrEmpty(Status))
                {
                    // Asking for CHECK widens the match to both CHECK and CHECKED. The status
                    // constants are written into the text as quoted literals rather than bound.
                    if (Status == Job_Tran_Status.CHECK)
                    {
                        string[] arrStatus = new string[6];
                        arrStatus[0] = Query;
                        arrStatus[1] = " AND (Hr_Employee_Leave.Status = '";
                        arrStatus[2] = Job_Tran_Status.CHECK;
                        arrStatus[3] = "' OR Hr_Employee_Leave.Status = '";
                        arrStatus[4] = Job_Tran_Status.CHECKED;
                        arrStatus[5] = "')";
                        Query = string.Join("", arrStatus);
                    }
                    else
                    {
                        Query += " AND Hr_Employee_Leave.Status = " + this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_STATUS) + "";
                    }
                }
                else
                {
                    // With no status given, every row matches except those in DRAFT or WITHDRAW.
                    string[] arrStatus = new string[6];
                    arrStatus[0] = Query;
                    arrStatus[1] = " AND Hr_Employee_Leave.Status <> '";
                    arrStatus[2] = Job_Tran_Status.DRAFT;
                    arrStatus[3] = "' AND Hr_Employee_Leave.Status <> '";
                    arrStatus[4] = Job_Tran_Status.WITHDRAW;
                    arrStatus[5] = "'";
                    Query = string.Join("", arrStatus);
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // isShowNew limits rows to the current step employee. Otherwise the same
                    // placeholder is matched against five role columns: step, next step, approver,
                    // creator and the employee on leave.
                    if (isShowNew)
                    {
                        Query += " AND Hr_Employee_Leave.Step_Employee_Id = " + this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Step_Employee_Id) + " ";
                    }
                    else
                    {
                        string[] arrStep = new string[11];
                        arrStep[0] = Query;
                        arrStep[1] = " AND (Hr_Employee_Leave.Step_Employee_Id = ";
                        arrStep[2] = this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Step_Employee_Id);
                        arrStep[3] = " OR Hr_Employee_Leave.Next_Step_Employee_Id = ";
                        arrStep[4] = this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Step_Employee_Id);
                        arrStep[5] = " OR Hr_Employee_Leave.Approved_Employee_Id = ";
                        arrStep[6] = this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Step_Employee_Id);
                        arrStep[7] = " OR Hr_Employee_Leave.Created_Employee_Id = ";
                        arrStep[8] = this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Step_Employee_Id);
                        arrStep[9] = " OR Hr_Employee_Leave.Employee_Id = ";
                        arrStep[10] = ")";
                        // This element is rebuilt with the placeholder, so the joined text ends as
                        // "... OR Hr_Employee_Leave.Employee_Id = @p)", closing the parenthesis
                        // opened earlier.
                        arrStep[9] = " OR Hr_Employee_Leave.Employee_Id = " + this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Step_Employee_Id);
                        Query = string.Join("", arrStep);
                    }
                }
                // new DateTime(1, 1, 1) equals default(DateTime) and marks an unset bound. Both
                // bounds must be set: with Start set and End left at default, no date filter is
                // added.
                if (Start != new DateTime(1, 1, 1))
                {
                    if (End != new DateTime(1, 1, 1))
                    {
                        string[] arrDate = new string[9];
                        arrDate[0] = Query;
                        arrDate[1] = " AND CONVERT(Date, ";
                        // The column comes from GetLeaveDateColumn and is converted to a date with
                        // style 103. Both bounds are inserted as text from Functions.ParseDate
                        // rather than through the bound Start/End parameters.
                        arrDate[2] = GetLeaveDateColumn();
                        arrDate[3] = ", 103) BETWEEN ";
                        arrDate[4] = Functions.ParseDate(Start);
                        arrDate[5] = "    AND ";
                        arrDate[6] = Functions.ParseDate(End);
                        arrDate[7] = "";
                        arrDate[8] = "";
                        Query = string.Join("", arrDate);
                    }
                }
                if (!string.IsNullOrEmpty(Group_Position_Id))
                {
                    Query += " AND Hr_Position_Job.Group_Position_Id = " + this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Group_Position_Id) + "";
                }
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    Query += " AND Hr_Employee_Leave.Pr_Org_Id = " + this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_PR_ORG_ID) + "";
                }
                if (!string.IsNullOrEmpty(Organization_Id_Search))
                {
                    Query += " AND Hr_Position.Organization_Id = " + this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Organization_Id) + "";
                }
                if (!string.IsNullOrEmpty(Position_Id_Search))
                {
                    Query += " AND Hr_Position.Position_Id = " + this.GARRERIAMain.BuildParameterName(DataConstantJobOfferManagement.C_Position_Id) + "";
                }
            }
            // The terminating semicolon is appended on every path, including the PrkeyList path.
            Query += ";";
            dbq = this.GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_Pr_Key_List, DbType.String, PrkeyList);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_Job_Tran_Id, DbType.String, Job_Tran_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_Step_Employee_Id, DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_Start_Day, DbType.DateTime, Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_End_Day, DbType.DateTime, End);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_STATUS, DbType.String, Status);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_PR_ORG_ID, DbType.String, Pr_Org_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_Organization_Id, DbType.String, Organization_Id_Search);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_Position_Id, DbType.String, Position_Id_Search);
            this.GARRERIAMain.DbMain.AddInParameter(dbq, DataConstantJobOfferManagement.C_Group_Position_Id, DbType.String, Group_Position_Id);
            // Empties the previously loaded table before the reload into the same table name.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbq, base.DataSet, base.TableName);
            // The table is read back from the data set by name, then replaced by the step-view
            // result.
            base.DataTable = base.DataSet.Tables[base.TableName];
            // GetStepView gets the non-empty Job_Tran_Id, the possibly empty Step_Employee_Id and
            // the freshly loaded table.
            base.DataTable = Job_Tran_Config_Employee_Detail.GetStepView(this.GARRERIAMain, Job_Tran_Id, Step_Employee_Id, this.DataTable);
            // The helper object is created once, on the first load, and kept on later calls.
            if (mHr_Employee_Leave == null)
            {
                mHr_Employee_Leave = new Hr_Employee_Leave(this.GARRERIAMain, isShowIndex: false, isAdvanceSearch: false);
            }
        }
    }
}
