/*
 * Builds and runs a filtered query over records, and sends step emails for a single record.
 * LoadDataByOrg_API joins fragments from helper builders with clauses chosen by the object's
 * filter properties, binds every filter value as a named parameter, and loads a DataTable. The
 * email methods build an Rpt_Email_Employee_Leave template and hand it to
 * Job_Tran_Config_Employee_Step, and SendMailSync first checks system variables. LoadDataFCM loads
 * a DataSet filtered by key, and SetRole narrows permissions. Filter properties such as PrkeyList,
 * Status, Step_Employee_Id, Start and End must be set before either load method is called.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        /// <summary>
        /// The order of the helper calls sets the order of the SQL fragments, so reordering them
        /// changes the statement that runs.
        /// </summary>
        public DataTable LoadDataByOrg_API()
        {
            GARRERIAMainBase main = (GARRERIAMainBase)GARRERIAMain;
            DbCommand command = null;
            string sql = string.Empty;
            // Turns a null Job_Tran_Id into a non-null string, so the parameter bound later always
            // has a value.
            Job_Tran_Id = !string.IsNullOrEmpty(Job_Tran_Id) ? Job_Tran_Id : "";

            string selectSql = BuildSelectSql();
            selectSql = selectSql + "";
            sql = "" + BuildSubQuery(selectSql)
                + "" + BuildEmployeeJoin()
                + "" + BuildPositionJoin()
                + "" + Job_Tran_Status.REJECT
                + "" + BuildStepJoin("")
                + "";

            // This fragment is added only when the value is set, but its parameter is bound below
            // either way.
            if (!string.IsNullOrEmpty(c17bf8dceebb46002f8bc93ad70dc5fb0))
            {
                sql = sql + "";
            }

            // When PrkeyList is set, every later filter is skipped and only the clauses built so
            // far apply.
            if (string.IsNullOrEmpty(PrkeyList))
            {
                if (IsManage)
                {
                    sql = sql + "" + Job_Tran_Status.WITHDRAW + "" + Job_Tran_Status.DRAFT + "";
                }

                // A non-empty Status wins over the diff_cancel and diff_approved clauses, which
                // apply only to managers when no Status is given.
                if (!string.IsNullOrEmpty(Status))
                {
                    sql = sql + BuildStatusFilter();
                }
                else if (IsManage)
                {
                    if (diff_cancel)
                    {
                        sql = sql + "" + Job_Tran_Status.CANCEL + "";
                    }
                    if (diff_approved)
                    {
                        sql = sql + "" + Job_Tran_Status.APPROVED + "";
                    }
                }

                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // These four placeholders match the four Step_Employee_Id parameters bound
                    // below, three of them wrapped in extra text.
                    sql = sql + ""
                        + main.BuildParameterName("") + ""
                        + main.BuildParameterName("") + ""
                        + main.BuildParameterName("") + ""
                        + main.BuildParameterName("") + "";

                    // The show-by-step filter needs both IsManage and IsShowByStep equal to 1.
                    // Otherwise IsNotShowByStep equal to 1 picks the other filter, and any other
                    // value adds neither.
                    if (IsManage && IsShowByStep == 1)
                    {
                        sql = sql + BuildShowByStepFilter("");
                    }
                    else if (IsNotShowByStep == 1)
                    {
                        sql = sql + BuildNotShowByStepFilter("");
                    }
                }

                // A date of 1900-01-01 marks an unset value, so the range applies only when both
                // Start and End differ from it. For example, Start set with End left at 1900-01-01
                // adds no date clause.
                if (Start != new DateTime(1900, 1, 1))
                {
                    if (End != new DateTime(1900, 1, 1))
                    {
                        sql = sql + "" + BuildDateColumn()
                            + "" + Functions.ParseDate(Start)
                            + "" + Functions.ParseDate(End)
                            + "";
                    }
                }

                if (!string.IsNullOrEmpty(Group_Position_Id))
                {
                    sql = sql + "" + main.BuildParameterName("") + "";
                }
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    sql = sql + "" + main.BuildParameterName("") + "";
                }
                if (!string.IsNullOrEmpty(Organization_Id_Search))
                {
                    sql = sql + "" + main.BuildParameterName("") + "";
                }
                if (!string.IsNullOrEmpty(Position_Id_Search))
                {
                    sql = sql + "" + main.BuildParameterName("") + "";
                }
            }

            sql = sql + "";
            // Every parameter is added whether or not its clause was appended, so the statement
            // may use only some of them.
            command = main.DbMain.GetSqlStringCommand(sql);
            main.DbMain.AddInParameter(command, "", DbType.String, c17bf8dceebb46002f8bc93ad70dc5fb0);
            main.DbMain.AddInParameter(command, "", DbType.String, PrkeyList);
            main.DbMain.AddInParameter(command, "", DbType.String, Job_Tran_Id);
            main.DbMain.AddInParameter(command, "", DbType.String, "" + Step_Employee_Id + "");
            main.DbMain.AddInParameter(command, "", DbType.String, "" + Step_Employee_Id + "");
            main.DbMain.AddInParameter(command, "", DbType.String, "" + Step_Employee_Id + "");
            main.DbMain.AddInParameter(command, "", DbType.String, Step_Employee_Id);
            main.DbMain.AddInParameter(command, "", DbType.DateTime, Start);
            main.DbMain.AddInParameter(command, "", DbType.DateTime, End);
            main.DbMain.AddInParameter(command, "", DbType.String, Status);
            main.DbMain.AddInParameter(command, "", DbType.String, Pr_Org_Id);
            main.DbMain.AddInParameter(command, "", DbType.String, Organization_Id_Search);
            main.DbMain.AddInParameter(command, "", DbType.String, Position_Id_Search);
            main.DbMain.AddInParameter(command, "", DbType.String, Group_Position_Id);
            DataTable table = main.DbMain.LoadDataTable(command, "");

            // Creates the Hr_Employee_Leave helper on the first load and keeps it for later calls.
            // The returned table does not depend on it.
            if (mHr_Employee_Leave == null)
            {
                mHr_Employee_Leave = new Hr_Employee_Leave(GARRERIAMain, false, false);
            }
            return table;
        }

        /// <summary>
        /// Builds the template from a key column of Row and passes TemplateId through unchanged.
        /// </summary>
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            TemplateHtm template = new Rpt_Email_Employee_Leave(GARRERIAMain, Row[""].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, template, TemplateId, null, null, false);
        }

        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            if (Row != null)
            {
                GARRERIAMainBase main = (GARRERIAMainBase)GARRERIAMain;
                int sendMail = 0;
                // A missing or non-numeric system variable is swallowed and leaves sendMail at 0,
                // which turns sending off.
                try
                {
                    sendMail = Convert.ToInt32(main.SystemVars.GetSystemVar(""));
                }
                catch (Exception)
                {
                }
                if (sendMail == 0)
                {
                    return;
                }

                string leaveId = Row[""].ToString();
                // Only a row whose key differs from Guid.Empty produces an email.
                if (leaveId != Guid.Empty.ToString())
                {
                    TemplateHtm template = new Rpt_Email_Employee_Leave(GARRERIAMain, leaveId, RowTransfer);
                    int skipLogin = 0;
                    try
                    {
                        skipLogin = Convert.ToInt32(main.SystemVars.GetSystemVar(""));
                    }
                    catch (Exception)
                    {
                    }
                    // Only the value 1 selects the skip-login sender. Any other value, including a
                    // failed read that leaves 0, falls through to the regular step sender.
                    if (skipLogin == 1)
                    {
                        Job_Tran_Config_Employee_Step.SendEmailSkipLogin(GARRERIAMain, RowTransfer, Row, template, TemplateId, null);
                        return;
                    }
                    Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, template, TemplateId, null, null, false);
                }
            }
        }

        public void LoadDataFCM()
        {
            // Replaces DataSet with a new instance on each call, so tables loaded earlier are
            // dropped.
            DataSet = new DataSet();
            GARRERIAMainBase main = (GARRERIAMainBase)GARRERIAMain;
            string sql = "";
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                // The key filter is added only when PrkeyList is set, while its parameter is bound
                // either way.
                sql = sql + "" + main.BuildParameterName("") + "";
            }
            DbCommand command = main.DbMain.GetSqlStringCommand(sql);
            main.DbMain.AddInParameter(command, "", DbType.String, PrkeyList);
            main.DbMain.LoadDataSet(command, DataSet, TableName);
        }

        public override void SetRole()
        {
            // With the new security check on, the function is set to the no-permission value.
            // Otherwise mMIRORIAFunction is left as it was.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
            }
        }
    }
}
