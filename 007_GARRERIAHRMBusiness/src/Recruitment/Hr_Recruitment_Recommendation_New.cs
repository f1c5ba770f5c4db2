/*
 * Loads and filters recruitment recommendation records and prepares the email sent when one moves
 * between approval steps. The business object registers its columns in LoadFields. LoadDataByStep
 * then builds a nested SELECT over Hr_Recruitment_Recommendation from public filter fields set
 * beforehand: step employee, programmer keys, employee, status, programmer id, manage mode and
 * date range. It binds every parameter and fills DataTable. LoadEmptyData loads only the table
 * schema plus the lookup tables from LoadOtherDm. SendMailSync hands a row and a recommendation
 * email template to the shared step mailer.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_Recommendation_New : ObjectBase
    {
        /// <summary>
        /// Left at default(DateTime), 0001-01-01, a date counts as unset; LoadDataByStep applies
        /// the date filter only when both dates differ from that value.
        /// </summary>
        public DateTime StartDate, EndDate;
        /// <summary>
        /// Filter inputs read by LoadDataByStep; an empty string means that filter is skipped.
        /// ListPrKey is matched by substring inside SQL, so each key must be wrapped in single
        /// quotes (for example "'P1','P2'").
        /// </summary>
        public string Step_Employee_Id = string.Empty, ListPrKey = string.Empty, employee_id = string.Empty, Status = string.Empty, Pr_Org_Id = string.Empty;
        /// <summary>
        /// When true and ListPrKey is empty, LoadDataByStep passes its conditions through a NOT IN
        /// step that also takes WITHDRAW, APPROVE, DRAFT and the recruiting-status id.
        /// </summary>
        public bool isManage;
        /// <summary>
        /// Registers the columns first and then loads data, so LoadData runs with FieldCollection
        /// already filled.
        /// </summary>
        public Hr_Recruitment_Recommendation_New(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Recruitment_Recommendation_New")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty true no data is loaded and only the columns are registered; otherwise data
        /// is loaded before LoadFields runs, the reverse of the other constructor.
        /// </summary>
        public Hr_Recruitment_Recommendation_New(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Recruitment_Recommendation_New")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it twice does not
        /// duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Recruitment_Recommendation_org_id", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org_Id", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Primary_Key", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Submitted_By", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Submitted_Date", DbType.DateTime, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_By", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Date", DbType.DateTime, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_By", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_Date", DbType.DateTime, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Issued_By", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Issued_Date", DbType.DateTime, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Returned_By", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Returned_Date", DbType.DateTime, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reject_By", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reject_Date", DbType.DateTime, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reject_Content", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Config_Step_Employee_Id", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comment", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Option_Incone_Id", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Id", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mail_Type", DbType.Int32, true)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Recruitment_Programmer_org_id", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Recruitment_Programmer_Detail_org_id", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Edit", DbType.Int16, true)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Edit_Detail", DbType.Int16, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Edit_Job_Offer", DbType.Int16, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Payment_Type", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Type", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "recommendation_id", DbType.Int32, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "received_cv_content", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "return_cv_content", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserId", DbType.Int32, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Block_Screen", DbType.Int32, false));
            // Comma-separated names with no spaces: the org id, the keys, the edit and mail flags,
            // the CV content fields, recommendation_id and UserId. The status, actor and date
            // columns are not in the list.
            ExcludedFieldList = "Hr_Recruitment_Recommendation_org_id,Pr_Org_Id,Pr_Primary_Key,Employee_Id,Mail_Type,Hr_Recruitment_Programmer_org_id,Hr_Recruitment_Programmer_Detail_org_id,Is_Edit,Is_Edit_Detail,Is_Edit_Job_Offer,Payment_Type,Pr_Type,received_cv_content,return_cv_content,recommendation_id,UserId";
        }
        #region Load data
        /// <summary>
        /// Base query over every row of the table; the other builders wrap it in subqueries instead
        /// of editing it.
        /// </summary>
        private string CreateDataListSql()
        {
            return @"select * from Hr_Recruitment_Recommendation";
        }
        /// <summary>
        /// Wraps a query as derived table "tb" and keeps rows with a non-null org id. A null or
        /// empty argument falls back to the full list query. Example: "select * from
        /// Hr_Recruitment_Recommendation where 1 = 0" becomes "select * from (… where 1 = 0) as tb
        /// where Hr_Recruitment_Recommendation_org_id is not null".
        /// </summary>
        private string BuildConditionSql(string where = "")
        {
            if (string.IsNullOrEmpty(where))
            {
                where = CreateDataListSql();
            }
            return "select * from (" + where + ") as tb where Hr_Recruitment_Recommendation_org_id is not null";
        }
        /// <summary>
        /// Returns an empty string when Step_Employee_Id is empty, so no step restriction is added.
        /// Otherwise it limits tb.Config_Step_Employee_Id to the step-employee ids configured for
        /// the given step. The step's config detail is found through the employee row bound to the
        /// Config_Step_Employee_Id parameter.
        /// </summary>
        private string BuildConditionStep(string dm_step = "STEP_1")
        {
            if (!string.IsNullOrEmpty(this.Step_Employee_Id))
            {
                // With no step name the filter uses nested IN subqueries and does not check
                // Dm_Step, so it matches step ids from every step of that config detail. The
                // column is also not prefixed with tb here.
                if (string.IsNullOrEmpty(dm_step))
                {
                    return " where Config_Step_Employee_Id in (select Dm_Step_Config_Step_Employee_Id from Hr_Recruitment_Config_Step_Detail " +
                "where Hr_Recruitment_Config_Step_Detail_org_id in (select Hr_Recruitment_Config_Step_Detail_org_id from Hr_Recruitment_Config_Step_Employee where Hr_Recruitment_Config_Step_Employee_org_id = " + GARRERIAMain.BuildParameterName("Config_Step_Employee_Id") + "))";
                }

                // The step name is placed into the SQL text as a quoted literal, not as a
                // parameter. The callers in this class pass only the constants STEP_1 and STEP_2.
                return " where tb.Config_Step_Employee_Id in (select tb1.Dm_Step_Config_Step_Employee_Id from Hr_Recruitment_Config_Step_Detail as tb1 inner join Hr_Recruitment_Config_Step_Employee " +
                    "as tb2 on tb1.Hr_Recruitment_Config_Step_Detail_org_id = tb2.Hr_Recruitment_Config_Step_Detail_org_id where tb1.Dm_Step = '" + dm_step + "' and tb2.Hr_Recruitment_Config_Step_Employee_org_id = " + GARRERIAMain.BuildParameterName("Config_Step_Employee_Id") + ")";
            }
            return string.Empty;
        }
        private string BuildConditionProgrammer()
        {
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                // The parameter name here is written literally as @programmer_key. LoadDataByStep
                // adds it under "programmer_key" without BuildParameterName, and the two names
                // must stay in step.
                return " where charindex('''' + tb.Pr_Org_Id + '''', @programmer_key) > 0";
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// "where 1 = 0" returns no rows, so the load creates only the column schema in DataSet
        /// under TableName.
        /// </summary>
        public override void LoadEmptyData()
        {
            string DataSql = CreateDataListSql() + " where 1 = 0";
            string sql = BuildConditionSql(DataSql);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first means the load starts from an empty table when DataTable already
            // holds rows from an earlier load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Each lookup table is added only if DataSet does not have it yet, so repeated calls do
        /// not load it again. Most are loaded as localized id/name tables with DmId/DmName.
        /// Dm_Status is keyed by its own org id column, and type_change uses ID/Name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Hr_Recruitment_Programmer") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Recruitment_Programmer", "DmId", "DmName");
            }
            if (DataSet.Tables.IndexOf("Hr_Programmer") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Programmer", "DmId", "DmName");
            }
            if (DataSet.Tables.IndexOf("Hr_Recruitment_Option_Incone") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Recruitment_Option_Incone", "DmId", "DmName");
            }
            if (DataSet.Tables.IndexOf("type_plan") < 0)
            {
                // type_plan is not loaded through TableManager; the table returned by
                // TypePlan.GetTypePlan is added to the set as it is.
                DataSet.Tables.Add(TypePlan.GetTypePlan());
            }
            if (DataSet.Tables.IndexOf("Dm_Status") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Status", "Dm_Status_Hr_Recruitment_Recommendation_org_id", "DmName");
            }
            if (DataSet.Tables.IndexOf("type_change") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "type_change", "ID", "Name");
            }
            if (DataSet.Tables.IndexOf("Dm_Region") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Region", "DmId", "DmName");
            }
            if (DataSet.Tables.IndexOf("yes_no") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "yes_no", "DmId", "DmName");
            }

        }

        /// <summary>
        /// Builds the WHERE text in stages, wraps the base query with it, binds all parameters and
        /// refills DataTable. Set the public filter fields before calling, because each one is read
        /// only here.
        /// </summary>
        public void LoadDataByStep()
        {
            DbCommand cmd = null;
            string DataSql = BuildConditionSql(CreateDataListSql());

            #region Build command
            // Mixes SQL fragments with raw values: the STEP_1 and STEP_2 step conditions, the
            // programmer-key condition, Pr_Org_Id, Status, the REJECT status and two
            // programmer-status ids. BuildWhereByStep receives them in this order together with
            // the operator "IN".
            string[] cachewhere = { BuildConditionStep(@"STEP_1"), Pr_Org_Id, BuildConditionProgrammer(), Status, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.REJECT, hr_recruitment_programmer_status_service.str_Dang_Tuyen_Dung_ID, BuildConditionStep(@"STEP_2"), hr_recruitment_programmer_status_service.str_Xin_Phep_Tuyen_Dung_ID };

            string wherebuild = ObjectUtil.BuildWhereByStep(cachewhere, "IN");
            // Keeps recommendations whose programmer detail, or whose programmer, belongs to the
            // given employee. This filter applies whether or not ListPrKey is set.
            if (!string.IsNullOrEmpty(employee_id))
            {
                wherebuild = ObjectUtil.AppendWhere(wherebuild, "(Hr_Recruitment_Programmer_Detail_org_id in (select Hr_Recruitment_Programmer_Detail_org_id from Hr_Recruitment_Programmer_Detail where Hr_Programmer_org_id = " + GARRERIAMain.BuildParameterName("Employee_Id") + ") or Hr_Recruitment_Programmer_org_id in (select Hr_Recruitment_Programmer_org_id from Hr_Recruitment_Programmer where Hr_Programmer_org_id = " + GARRERIAMain.BuildParameterName("Employee_Id") + ") )");
            }
            // The remaining filters (manage mode, status, programmer, step join, date range) apply
            // only when no programmer-key list is given. With ListPrKey set, only the conditions
            // above remain.
            if (string.IsNullOrEmpty(ListPrKey))
            {
                if (isManage)
                {
                    string[] cachejoindm = { wherebuild, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVE, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT, hr_recruitment_programmer_status_service.str_Dang_Tuyen_Dung_ID };
                    wherebuild = ObjectUtil.BuildWhereByStep(cachejoindm, "NOT IN");
                }
                //WHERE
                if (!string.IsNullOrEmpty(this.Status))
                {
                    wherebuild = ObjectUtil.AppendWhereStringEquals(wherebuild, GARRERIAMain.BuildParameterName("Dm_Status"), this.Status);
                }
                if (!string.IsNullOrEmpty(this.Pr_Org_Id))
                {
                    wherebuild = ObjectUtil.AppendWhereString(wherebuild, GARRERIAMain.BuildParameterName("Hr_Recruitment_Programmer_org_id"), this.Pr_Org_Id);
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {

                    // Joins Hr_Recruitment_Config_Step_Employee and matches on the step-employee
                    // id. Its parameter values are bound after the SQL is complete.
                    string[] cachejoinhrrecommendationwithconfig = { wherebuild, "join Hr_Recruitment_Config_Step_Employee", GARRERIAMain.BuildParameterName("Hr_Recruitment_Config_Step_Employee_org_id"), GARRERIAMain.BuildParameterName("Config_Step_Employee_Id"), GARRERIAMain.BuildParameterName("Hr_Recruitment_Config_Step_Employee_org_id"), Step_Employee_Id };
                    wherebuild = ObjectUtil.AppendJoinAndWhere(cachejoinhrrecommendationwithconfig); //them dieu kien vao where tu bang Hr_Recruitment_Recommendation join voi bang Hr_Recruitment_Config_Step_Employee
                }
                // Convert.ToDateTime on a DateTime returns the same value, so this compares
                // StartDate itself with the unset default. A start date alone, without an end
                // date, adds no filter.
                if (Convert.ToDateTime(StartDate) != new DateTime(1, 1, 1))
                {
                    if (Convert.ToDateTime(EndDate) != new DateTime(1, 1, 1))
                    {
                        // Keeps rows whose programmer, or programmer detail, has a basic or
                        // advanced syllabus within Start_Date..End_Date. For the programmer's
                        // basic syllabus both bounds are checked against the start time. The other
                        // three checks need start time at or after Start_Date and end time at or
                        // before End_Date.
                        wherebuild = ObjectUtil.AppendWhere(wherebuild, "(Pr_Org_Id in (select Hr_Recruitment_Programmer_org_id from Hr_Recruitment_Programmer where (Basic_Syllabus_start_time >= " + GARRERIAMain.BuildParameterName("Start_Date") + " and Basic_Syllabus_start_time <= " + GARRERIAMain.BuildParameterName("End_Date") + ") or (Advanced_Syllabus_start_time >= " + GARRERIAMain.BuildParameterName("Start_Date") + " and Advanced_Syllabus_end_time <= " + GARRERIAMain.BuildParameterName("End_Date") + ")) or " +
                "Hr_Recruitment_Programmer_Detail_org_id in (select Hr_Recruitment_Programmer_Detail_org_id from Hr_Recruitment_Programmer_Detail where (Basic_Syllabus_start_time >= " + GARRERIAMain.BuildParameterName("Start_Date") + " and Basic_Syllabus_end_time <= " + GARRERIAMain.BuildParameterName("End_Date") + ") or (Advanced_Syllabus_start_time >= " + GARRERIAMain.BuildParameterName("Start_Date") + " and Advanced_Syllabus_end_time <= " + GARRERIAMain.BuildParameterName("End_Date") + ")))");
                    }
                }
            }
            #endregion

            // Final shape: select * from (select * from (select * from
            // Hr_Recruitment_Recommendation) as tb where org id is not null) as tb followed by the
            // built conditions.
            DataSql = SqlFormat.Build("select * from ({0}) as tb {1}", DataSql, wherebuild); //cau truc cd select * from (STT_................) as tb where (dieu_kien)
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(DataSql);


            // Every parameter is bound whether or not its condition was added, so the command
            // always carries the full set. Unset dates go in as 0001-01-01.
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.BuildParameterName("Employee_Id"), DbType.String, this.employee_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "programmer_key", DbType.String, this.ListPrKey);
            // This value comes from WhereStepEmployeeId(Step_Employee_Id), while the next
            // parameter gets Step_Employee_Id unchanged.
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.BuildParameterName("Hr_Recruitment_Config_Step_Employee_org_id"), DbType.String, WhereStepEmployeeId(Step_Employee_Id));
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.BuildParameterName("Config_Step_Employee_Id"), DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.BuildParameterName("Start_Date"), DbType.DateTime, StartDate);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.BuildParameterName("End_Date"), DbType.DateTime, EndDate);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.BuildParameterName("Dm_Status"), DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.BuildParameterName("Pr_Org_Id"), DbType.String, Pr_Org_Id);
            // The table is cleared before the load, as in LoadEmptyData, so the fill starts from
            // an empty table. LoadOtherDm is not called here.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        #endregion

        /// <summary>
        /// Builds the recommendation email template for the row's recommendation id in the system's
        /// default language. It reads that id from the column named by BuildParameterName of the
        /// org id field. Then it passes the transfer row, the row, the template and TemplateId to
        /// the shared step mailer, with two null arguments and false.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm sk = new Rpt_Email_Recruitment_Recommendation(GARRERIAMain, Row[GARRERIAMain.BuildParameterName("Hr_Recruitment_Recommendation_org_id")].ToString(), GARRERIAMain.LanguageSystemDefault);

            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, sk, TemplateId, null, null, false);
        }


    }
}
