/*
 * Builds and runs a filtered SQL query that joins job-transaction rows for employee priority
 * records to the priority table and to the employee who created each record. It then loads the
 * result into the object's DataSet and replaces DataTable with a step view. The public fields are
 * search criteria that callers set before calling LoadDataByPosition; an empty string, or a date
 * before year 1000, leaves that filter off. The job subquery comes from GetStringEmpCreatePosition
 * with the transaction id substituted and is wrapped by GetJobQuery. Parameter values are bound by
 * name only after the SQL text is complete.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using System;
    using System.Data;

    using GARRERIA.Base.Classes;
    using System.Data.Common;
    using GARRERIA.HRMBusiness.JobOfferManagement;

    public partial class Hr_Employee_Priority : ObjectBase
    {
        /// <summary>
        /// Start and End bound the DOJ filter only when both are on or after 1 January 1000, so
        /// their default value of year 1 leaves dates unfiltered.
        /// </summary>
        public DateTime Start = new DateTime();
        public DateTime End = new DateTime();
        public string Pr_Organization_Id = string.Empty;
        public string Group_Position_Id = string.Empty;
        public string Status = string.Empty;
        public string Position_Id_Search = string.Empty;
        public string Organization_Id_Search = string.Empty;
        public string ListPrKey = string.Empty;
        public string Job_Tran_Id = string.Empty;
        public string Step_Employee_Id = string.Empty;

        public void LoadDataByPosition()
        {
            DbCommand cmd = null;
            string strSQL = string.Empty;
            // An empty id becomes the all-zero GUID text, so the Guid.Parse below and the
            // Guid-typed parameter receive a parseable value. A non-empty string that is not a
            // GUID makes Guid.Parse throw FormatException.
            Job_Tran_Id = string.IsNullOrEmpty(Job_Tran_Id) ? Guid.Empty.ToString() : Job_Tran_Id;
            string SQLj = this.GetStringEmpCreatePosition();
            // Parsing and reformatting puts the id in the hyphenated "D" form before it replaces
            // the literal ?Job_Tran_Id? placeholder in the subquery text.
            SQLj = SQLj.Replace("?Job_Tran_Id?", Guid.Parse(Job_Tran_Id).ToString());
            // The WHERE clause opens with "( 1 = 1" so that every later condition can begin with
            // AND. The parenthesis is closed after the table-name condition is appended.
            string[] par1 = {" SELECT emppro.* ," +
                            "        Job.DATA_ID ," +
                            "        Job.ORGANIZATION_ID ," +
                            "        Job.ORGANIZATION_ID_EDIT ," +
                            "        Job.ORGANIZATION_ID_NEW ," +
                            "        Job.POSITION_ID ," +
                            "        Job.POSITION_ID_EDIT ," +
                            "        Job.POSITION_ID_NEW ," +
                            "        Job.Is_Data ," +
                            "        Job.JOB_TRAN_ID ," +
                            "        Job.TABLE_NAME ," +
                            "        Job.STEP_EMPLOYEE_ID," +
                            "        hru.H_Full_Name AS EmpName_Created " +
                            " FROM   ( ",
                            this.GetJobQuery(SQLj),
                            "        ) AS Job   " +
                            "        INNER JOIN ",
                            this.GetPriorityTable(),
                            " emppro " +
                            "        ON      ( 1 = 1 " +
                            "                  AND Job.DATA_ID = emppro.PR_EMPLOYEE_ID " +
                            "                  AND Job.POSITION_ID_EDIT = emppro.POSITION_ID " +
                            "                ) " +
                            "    INNER JOIN dbo.Hr_Employee hru               " +
                            "          ON hru.H_Employee_Id = emppro.H_Employee_Id" +
                            " WHERE     ( 1 = 1 " };
            // Each job row pairs with a priority row whose PR_EMPLOYEE_ID equals DATA_ID and whose
            // POSITION_ID equals POSITION_ID_EDIT. A job row with no match, or a priority row with
            // no matching Hr_Employee, is dropped by the inner joins.
            strSQL = string.Concat(par1);

            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                strSQL = string.Concat(strSQL, "             AND Job.STEP_EMPLOYEE_ID = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("@Job_Tran_Id"), "  ");
            }

            // This closes the opening group. Conditions appended after it sit outside the
            // parentheses but are still combined with AND.
            strSQL += "             AND Job.TABLE_NAME = 'Hr_Employee_Priority'          " +
                    " )  ";

            if (string.IsNullOrEmpty(ListPrKey))
            {
                if (!string.IsNullOrEmpty(Status))
                {
                    if (Status.Equals(Job_Tran_Status.PROCESS))
                    {
                        string[] par3 = { strSQL , "   AND ( Job.STATUS = ", Job_Tran_Status.CHECK , "   OR Job.STATUS = " , Job_Tran_Status.CHECKED , "  ) " };
                        strSQL = string.Concat(par3);
                    }
                    else
                    {
                        strSQL = string.Concat(strSQL, "             AND Job.STATUS = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("@Status"), "  ");
                    }
                }
                else
                {
                    string[] par5 = { strSQL , "   AND ( Job.STATUS = '" , Job_Tran_Status.DRAFT , "'  OR Job.STATUS = '" , Job_Tran_Status.WITHDRAW , "' or Job.STATUS is null ) " };
                    strSQL = string.Concat(par5);
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // isShowNew is declared elsewhere in the class. When it is true, only rows
                    // whose CONFIG_EMPLOYEE_ID equals the step employee are kept; otherwise an OR
                    // group of alternatives is used.
                    if (isShowNew)
                    {
                        strSQL = string.Concat(strSQL, " AND Job.CONFIG_EMPLOYEE_ID = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("@Step_Employee_Id"), "  ");
                    }
                    else
                    {
                        string[] par6 = { strSQL , " AND ( TABLE_NAME = 'Hr_Employee_Priority' OR CONFIG_EMPLOYEE_ID = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("@Step_Employee_Id"), " OR Job.STEP_EMPLOYEE_ID = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("@Step_Employee_Id"), "  )" };
                        strSQL = string.Concat(par6);
                    }
                }
                // The date range applies only when both bounds are set. ParseDate output is
                // written directly into the SQL text rather than bound as a parameter.
                if (Start >= new DateTime(1000, 1, 1))
                {
                    if (End >= new DateTime(1000, 1, 1))
                    {
                        string[] par2 = { strSQL , "   AND ", this.GetTableAlias(), ".DOJ between ", GARRERIA.Base.Utilities.Functions.ParseDate(Start) , " and " , GARRERIA.Base.Utilities.Functions.ParseDate(End), "  " };
                        strSQL = string.Concat(par2);
                    }
                }
                if (!string.IsNullOrEmpty(Group_Position_Id))
                {
                    strSQL = string.Concat(strSQL, " AND emppro.GROUP_POSITION_ID = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("@Group_Position_Id"), "  ");
                }
                if (!string.IsNullOrEmpty(Pr_Organization_Id))
                {
                    strSQL = string.Concat(strSQL, " AND emppro.PR_ORGANIZATION_ID = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("@Pr_Organization_Id"), "  ");
                }
                if (!string.IsNullOrEmpty(Organization_Id_Search))
                {
                    strSQL = string.Concat(strSQL, " AND emppro.ORGANIZATION_ID = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("@Organization_Id_Search"), "  ");
                }
                if (!string.IsNullOrEmpty(Position_Id_Search))
                {
                    strSQL = string.Concat(strSQL, " AND emppro.POSITION_ID = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("@Position_Id_Search"), "  ");
                }
            }

            // Newest records come first in every branch, including the ListPrKey branch.
            strSQL = string.Concat(strSQL, "  order by ", this.GetTableAlias(), ".CREATED_DATE desc ");

            // All parameters are added whether or not the built text refers to them. Ids that are
            // non-empty must parse as GUIDs, because they are bound with DbType.Guid.
            cmd = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(strSQL);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@PR_EMPLOYEE_ID", DbType.String, this.ListPrKey);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@Job_Tran_Id", DbType.Guid, this.Job_Tran_Id);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@Step_Employee_Id", DbType.Guid, this.Step_Employee_Id);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@Status", DbType.String, Status);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@Pr_Organization_Id", DbType.Guid, Pr_Organization_Id);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@Organization_Id_Search", DbType.Guid, Organization_Id_Search);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@Position_Id_Search", DbType.Guid, Position_Id_Search);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@Group_Position_Id", DbType.String, Group_Position_Id);

            // Existing rows are cleared first so that loading into the same table name does not
            // append to the results of an earlier call.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // The table is re-read from the DataSet by name, so DataTable still points to the
            // right table when it was null before the load.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // GetStepView runs on the freshly loaded table, and its result replaces DataTable.
            // Callers therefore see the step view, not the raw query rows.
            this.DataTable = Job_Tran_Config_Employee_Detail.GetStepView(this.GARRERIAMain, Job_Tran_Id, Step_Employee_Id, DataTable);
        }
    }
}
