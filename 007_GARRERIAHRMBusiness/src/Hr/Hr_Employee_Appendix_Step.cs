/*
 * Loads employee contract appendix rows from the V_HR_CONTRACT_APPENDIX_4 view or from a step
 * query into this object's DataSet table, fills manager and contract data into a single row, and
 * validates new rows before they are saved. Every loader clears the current DataTable, builds SQL
 * text, fills the DataSet under TableName and points DataTable at the filled table. LoadDataStep
 * builds its query from the public filter fields, so those fields must be set before it is called.
 * SetManager fills the contract appendix Oracle id that CheckBusinessRules later requires on added
 * rows.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using DevExpress.XtraReports.UI;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.JobOfferManagement;
    using HtmlAgilityPack;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using S = GARRERIA.Base.Security;
    using System.Linq;
    using GARRERIA.HRMBusiness.TempHtml;
    using System.Collections.Generic;

    using Step = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step;

    public class Hr_Employee_Appendix_Step : GARRERIA.Base.Classes.ObjectBase
    {
        #region "Field"

        /// <summary>
        /// Used only by LoadDataStep when IdList and Job_Tran_Status_Id are both empty; it then
        /// limits the status to DRAFT.
        /// </summary>
        public bool IsManage;
        /// <summary>
        /// When non-empty, AddCondition returns its condition, and LoadDataStep skips every status,
        /// step, date and organisation filter.
        /// </summary>
        public string IdList = string.Empty;
        /// <summary>
        /// When non-empty, LoadDataStep adds an employee filter; it is always bound as the
        /// employee_id parameter, even when empty.
        /// </summary>
        public string employee_id = string.Empty;
        /// <summary>
        /// Passed to Step.GetScriptStep to build the step script, and when non-empty it adds a
        /// third UNION ALL branch to the LoadDataStep query.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// Bound as a single string for an IN filter in LoadDataStep; when set, it takes precedence
        /// over IsManage.
        /// </summary>
        public string Job_Tran_Status_Id = string.Empty;
        /// <summary>
        /// When non-empty, LoadDataStep adds an IN filter on PR_ORG_ID bound as one string
        /// parameter.
        /// </summary>
        public string Pr_Org_Id = string.Empty;
        /// <summary>
        /// Both dates start at today, so LoadDataStep applies both date bounds unless a date is set
        /// to default(DateTime), whose year is 1.
        /// </summary>
        public DateTime Start_day = DateTime.Today;
        public DateTime End_day = DateTime.Today;


        #endregion

        #region "Init"

        /// <summary>
        /// When isempty is false, rows are read with LoadData before the field list is built; when
        /// it is true, only the field list is built and no query runs.
        /// </summary>
        public Hr_Employee_Appendix_Step(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, SQLServerTable.Hr_Employee_Appendix, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller supplies: LoadEmptyData creates the table schema and
        /// lookup table without reading rows, and then LoadFields runs.
        /// </summary>
        public Hr_Employee_Appendix_Step(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, SQLServerTable.Hr_Employee_Appendix)
        {
            this.LoadEmptyData();
            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, so repeated calls do not add
        /// duplicate entries. All fields are strings or dates and are passed false as the last
        /// argument.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_EMPLOYEE_APPENDIX_CODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_EMPLOYEE_APPENDIX_DESCRIPTION, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_EMPLOYEE_APPENDIX_TYPE_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_EMPLOYEE_APPENDIX_DAY, DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.JOB_TRAN_STATUS_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.EMPLOYEE_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_EMPLOYEE_APPENDIX_START_DATE, DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_EMPLOYEE_APPENDIX_END_DATE, DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_EMPLOYEE_APPENDIX_STATUS, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_EMPLOYEE_APPENDIX_STATUS_DES, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_EMPLOYEE_APPENDIX_NOTE, DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_CONTRACT_TEMPLATE_HTML, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_CONTRACT_TEMPLATE_PRINT, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_CONTRACT_TEMPLATE_STATUS, DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_CONTRACT_APPENDIX_ORACLE_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_ORACLE_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_EMAIL, DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.GC_CONTRACT_ID, DbType.String, false));
            // This field is named with a literal string rather than a SQLServerField constant;
            // SetManager and LoadFields must keep using the same spelling.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_CONTRACT_CONFIRM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_CONTRACT_CONFIRM_CONTRACT_NUMBER, DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_CONTRACT_APPENDIX_NUMBER, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_CONTRACT_CONFIRM_DATE, DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_CONTRACT_APPENDIX_NOTE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.HR_CONTRACT_CONFIRM_CODE_TITLE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.LCV_REQUIREMENT_TYPE_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SQLServerField.PR_ORG_ID, DbType.String, false));


            // Replaces any earlier exclusion with the single appendix text field.
            this.ExcludedFieldList = SQLServerField.HR_EMPLOYEE_APPENDIX_TEXT;
        }

        /// <summary>
        /// Set quyen cho form
        /// </summary>
        public override void SetRole()
        {
            // Ties this object to the contract appendix CRUD function code.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT_APPENDIX;
        }
        #endregion

        #region "Function"

        private string GetSelectSql()
        {
            // WHERE 1=1 lets later conditions be appended, each starting with AND.
            string sql = @"SELECT * FROM V_HR_CONTRACT_APPENDIX_4 WHERE 1=1 ";
            return sql;
        }

        /// <summary>
        /// A null or empty argument falls back to the view select. Any other text is used as given.
        /// The chosen text is then put in place of &lt;MainSql&gt; in the shared default select
        /// template.
        /// </summary>
        private string GetMainSql(string sql = "")
        {
            if (string.IsNullOrEmpty(sql))
            {
                sql = GetSelectSql();
            }

            return GARRERIA.Base.StringManager.ReplaceString("<MainSql>", sql, DefaultInputValue.DefaultInputSelectSql);
        }

        /// <summary>
        /// Returns its fixed condition fragment only when IdList is non-empty; otherwise it returns
        /// an empty string, so callers add nothing.
        /// </summary>
        private string AddCondition()
        {
            if (!string.IsNullOrEmpty(IdList))
            { 
                return "<=> {HR_CONTRACT_APPENDIX_4.HR_EMPLOYEE_APPENDIX_ID maps to ?Pm.HR_EMPLOYEE_APPENDIX_ID}";
            }
            return string.Empty;
        }

        #endregion

        #region "Public Method"

        /// <summary>
        /// Loads the lookup table only when NoDanhmuc is false and the DataSet does not already
        /// hold a table with that name, so repeated calls do not reload it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("dm_HR_CONTRACT_APPENDIX_4") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_HR_CONTRACT_APPENDIX_4", "dm_HR_CONTRACT_APPENDIX_4", @"SELECT * FROM V_HR_CONTRACT_APPENDIX_4");
                }
            } 
        }


        /// <summary>
        /// Lay du lieu
        /// </summary>
        public override void LoadData()
        {
            try
            {

                // Clearing first stops the fill from adding to rows left over from an earlier
                // load; on the first call DataTable is still null and this step is skipped.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }

                string sql = GetMainSql(AddCondition());


              

                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
               
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];

            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// The whole lisIdKey string is bound as one string parameter, fr_key, inside the IN
        /// clause, after the optional IdList condition.
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            try
            {
                string condition = AddCondition();
                condition = StringManager.AddString(condition, @"AND {HR_CONTRACT_APPENDIX_4.HR_EMPLOYEE_APPENDIX_ID in (?fr_key)}");
                string sql = GetMainSql(condition);


                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }

                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.String, lisIdKey);

                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as LoadDataByIDList, but with an equality condition on HR_EMPLOYEE_APPENDIX_ID
        /// bound to fr_key.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            try
            {
                string condition = AddCondition();
                condition = StringManager.AddString(condition, "<=> {HR_CONTRACT_APPENDIX_4.HR_EMPLOYEE_APPENDIX_ID = ?fr_key}");
                string sql = GetMainSql(condition);


                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }

                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.String, fr_key);

                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void LoadEmptyData()
        {
            string sql = GetMainSql();
            // AND 1=2 matches no rows, so the fill only creates the table with its columns.
            // LoadOtherDm then makes sure the lookup table exists.
            sql = StringManager.AddString(sql, "AND 1=2");

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];


            this.LoadOtherDm();
        }

        /// <summary>
        /// Builds and runs a multi-part query: a CTE of HR_Employee_Appendix rows, joined by UNION
        /// ALL to rows from the table-valued function named by Step.GetScriptStep. The step script
        /// and optional filters follow. The result replaces the rows in the DataTable.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand dbCommand;
            string sql = string.Empty;


            // GetScriptStep returns the step script text and, through tablename, the name of the
            // function queried for Tablemain2.
            var TableStep = Step.GetScriptStep(out var tablename, Step_Employee_Id, HrmCodeMaster.WorkingLevel, HrmCodeMaster.WorkingType);
            
            // Each array element is one part of the template. Placeholders such as <Start_day>,
            // <SQLWHERE>, <Tablemain3Union>, <SQLStep>, <WhereSQLStep>, <UpdateStatus>,
            // <Whereoverday> and <WhereStatus> are not replaced in this method.
            var sqlnew = StringManager.GetString(new[]
            {
                "declare @fromday date; ",
                "set @fromday='<Start_day>';",
                "[<Tablemain1>] as",
                "(SELECT HR_Employee_Appendix.*,'' as JOB_TRAN_CONFIG_EMPLOYEE_STEP_ID FROM HR_Employee_Appendix WHERE 1=1 <IdList> <SQLWHERE>),",
                "[<Tablemain2>] as",
                "(SELECT * FROM dbo.[<get_JOB_TRAN_CONFIG_EMPLOYEE_STEP>](@fromday)),",
                "[<Tablemain>] as", "(", "<WhereTab1>", "<Empty>", "<UNION>", "<WhereTab2>", "<Tablemain3Union>", ")", "<TableStep>", "<SQLStep>", "<WhereSQLStep>","<UpdateStatus>","<Whereoverday>","<WhereStatus>"
            });

            // The order of the replacements matters: <WhereTab1> and <WhereTab2> are replaced
            // after <TableStep>, so any of those placeholders inside the step script are also
            // expanded.
            sql = StringManager.ReplaceString("<get_JOB_TRAN_CONFIG_EMPLOYEE_STEP>", tablename, sqlnew);
            sql = StringManager.ReplaceString("<IdList>", AddCondition(), sql);
            sql = StringManager.ReplaceString("<TableStep>", TableStep, sql);
            sql = StringManager.ReplaceString("<Empty>", string.Empty, sql);

            sql = StringManager.ReplaceString("<WhereTab1>", "SELECT * FROM [<Tablemain1>] WHERE 1=1", sql);

            // UNION ALL keeps duplicate rows from the two CTEs, so an appendix present in both
            // branches appears twice.
            sql = StringManager.ReplaceString("<UNION>", "UNION ALL", sql);
            sql = StringManager.ReplaceString("<WhereTab2>", "SELECT * FROM [<Tablemain2>] WHERE 1=1", sql);
            // The boolean argument ties this employee filter to employee_id being non-empty.
            sql = StringManager.AddString(sql, "AND <Tablemain1>.<employee_id> = '<staff_id>'", !string.IsNullOrEmpty(employee_id));



            // Every filter in this block is skipped when IdList is set, so loading by id ignores
            // status, step, dates and organisation.
            if (string.IsNullOrEmpty(IdList) )
            {
                // An explicit status list wins. IsManage alone restricts to DRAFT, and with
                // neither set no status filter is added.
                if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                {
                    sql = StringManager.AddString(sql, "AND <Tablemain2>.<JOB_TRAN_STATUS_ID> IN (" + this.GARRERIAMain.BuildParameterName("JOB_TRAN_STATUS_ID") + ")");
                }
                else if (IsManage)
                {
                    sql = StringManager.AddString(sql, "AND <Tablemain2>.<JOB_TRAN_STATUS_ID> IN ('" + Job_Tran_Status.DRAFT + "')");
                }


                // Appends a third branch that filters by the step id list and by Step_Employee_Id.
                // The list is bound as its own parameter, built from Step_Employee_Id with a
                // semicolon.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    sql = StringManager.GetString(new[]
                         {

                            sql,

                            "UNION ALL SELECT * FROM [<Tablemain3>] WHERE 1=1 AND <Tablemain3>.<JOB_TRAN_CONFIG_EMPLOYEE_STEP_ID> IN (",

                            this.GARRERIAMain.BuildParameterName("JOB_TRAN_CONFIG_EMPLOYEE_STEP_ID"),

                            ") AND <Tablemain3>.<Step_Employee_Id> IN (",

                            this.GARRERIAMain.BuildParameterName("Step_Employee_Id"),

                            ")"
                        }); 
                }
               

             
                // A year of 1 means the date was set to default(DateTime). For example, Start_day
                // = default leaves only the upper bound End_day.
                if (this.Start_day.Year != 1)
                    sql = StringManager.AddString(sql, "AND <Tablemain2>.<HR_EMPLOYEE_APPENDIX_DAY> >= '<DBTime>'");
                if (this.End_day.Year != 1)
                    sql = StringManager.AddString(sql, "AND <Tablemain2>.<HR_EMPLOYEE_APPENDIX_DAY> <= '<DBTime>'");

                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    sql = StringManager.AddString(sql, "AND <Tablemain2>.<PR_ORG_ID> IN (" + this.GARRERIAMain.BuildParameterName("PR_ORG_ID") + ")");
                }
            }


            // <SQLEND> is always the last part of the text, after every optional filter.
            sql = StringManager.AddString(sql, "<SQLEND>");

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Every parameter is added whether or not its filter was appended, so the command
            // always carries all eight values.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "IdList", DbType.String, IdList);

            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "JOB_TRAN_CONFIG_EMPLOYEE_STEP_ID", DbType.String, GARRERIA.Base.StringManager.AddString("", Step_Employee_Id, ";"));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_day", DbType.DateTime, Start_day);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_day", DbType.DateTime, End_day);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "JOB_TRAN_STATUS_ID", DbType.String, Job_Tran_Status_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_ORG_ID", DbType.String, Pr_Org_Id);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

    
            
            // The DataTable is cleared just before the fill, after the command is built, so a
            // failure while building the SQL leaves the old rows in place.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Builds the appendix message template from Row's appendix code and RowTransfer, then
        /// passes it with TemplateId to Step.SendEmailStep to send.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm template = new Rpt_Msg_Contract_Appendix(this.GARRERIAMain, Row[SQLServerField.HR_EMPLOYEE_APPENDIX_CODE].ToString(), RowTransfer);

            Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, template, TemplateId);
        }

        /// <summary>
        /// Fills approval and contract data into one row in a fixed order. Caller values override
        /// the row's values, and the staff row returned by Step.GetManager overrides both.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            // The title status is set to CHECK at the start and set again after the staff data is
            // copied.
            row[SQLServerField.HR_CONTRACT_CONFIRM_CODE_TITLE] = Step_History_Status.CHECK;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_ID] = job_tran_id;
            }
            // When neither the row nor job_tran_id gives a config employee id, the default save
            // key is used so that GetManager always gets a key.
            if (row[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_ID] == DBNull.Value ||
               string.IsNullOrEmpty(row[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_ID].ToString()))
            {
                // Lây giá trị mặc định của row chứng loại job_tran_config_employe_id
                row[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_ID] = JobTrans.KeyButtonScreenEmployee_Save;
            }

            if (!string.IsNullOrEmpty(employee_id))
            {
                row[SQLServerField.EMPLOYEE_ID] = employee_id;
            }

            // DRAFT is promoted to CHECK first, so a non-empty status_id still wins. For example,
            // DRAFT with status_id X ends as X.
            if (row[SQLServerField.JOB_TRAN_STATUS_ID].ToString() == Job_Tran_Status.DRAFT)
            {
                row[SQLServerField.JOB_TRAN_STATUS_ID] = Job_Tran_Status.CHECK;
            }

            if (!string.IsNullOrEmpty(status_id))
            {
                row[SQLServerField.JOB_TRAN_STATUS_ID] = status_id;
            }

            // Only the first staff row is used; with no rows, the row keeps the values set above.
            var ds = Step.GetManager(GARRERIAMain, row[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_ID].ToString(), row[SQLServerField.EMPLOYEE_ID].ToString());

            if (ds.Tables[SQLServerTable.DM_HR_EMPLOYEE_STAFF].Rows.Count > 0)
            {
                DataRow staff = ds.Tables[SQLServerTable.DM_HR_EMPLOYEE_STAFF].Rows[0];

                // The staff row's EMPLOYEE_ID replaces any employee_id the caller passed in.
                row[SQLServerField.EMPLOYEE_ID] = staff[SQLServerField.EMPLOYEE_ID];
                row[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_EMPLOYEE_ID] = staff[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_EMPLOYEE_ID];
                row[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_NAME] = staff[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_NAME];
                row[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_EMAIL] = staff[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_EMAIL];
                row[SQLServerField.PR_ORG_ID] = staff[SQLServerField.PR_ORG_ID];
                row[SQLServerField.PR_ORG_NAME] = staff[SQLServerField.PR_ORG_NAME];
                // Optional columns are copied only when the target row's table has them; the staff
                // table is expected to have each of them.
                if (row.Table.Columns.Contains(SQLServerField.HR_CONTRACT_CONFIRM_CONTRACT_NUMBER))
                {
                    row[SQLServerField.HR_CONTRACT_CONFIRM_CONTRACT_NUMBER] = staff[SQLServerField.HR_CONTRACT_CONFIRM_CONTRACT_NUMBER];
                }


                if (row.Table.Columns.Contains("HR_CONTRACT_CONFIRM_ID"))
                {
                    row["HR_CONTRACT_CONFIRM_ID"] = staff["HR_CONTRACT_CONFIRM_ID"];
                }


                if (row.Table.Columns.Contains(SQLServerField.GC_CONTRACT_NUMBER))
                {
                    row[SQLServerField.GC_CONTRACT_NUMBER] = staff[SQLServerField.GC_CONTRACT_NUMBER];
                }


                if (row.Table.Columns.Contains(SQLServerField.GC_CONTRACT_ID))
                {
                    row[SQLServerField.GC_CONTRACT_ID] = staff[SQLServerField.GC_CONTRACT_ID];
                }


                // The appendix number comes from the confirmed contract number and its
                // HR_CONTRACT_CONFIRM_ID, or else from GC_CONTRACT_NUMBER and GC_CONTRACT_ID. When
                // both numbers are empty, the number and Oracle id are left unchanged.
                if (row.Table.Columns.Contains(SQLServerField.HR_CONTRACT_APPENDIX_NUMBER))
                {

                    if (staff[SQLServerField.HR_CONTRACT_CONFIRM_CONTRACT_NUMBER] != DBNull.Value &&
                        !string.IsNullOrEmpty(staff[SQLServerField.HR_CONTRACT_CONFIRM_CONTRACT_NUMBER].ToString()))
                    {
                        row[SQLServerField.HR_CONTRACT_APPENDIX_NUMBER] = staff[SQLServerField.HR_CONTRACT_CONFIRM_CONTRACT_NUMBER];

                        if (row.Table.Columns.Contains(SQLServerField.HR_CONTRACT_APPENDIX_ORACLE_ID))
                        {
                            row[SQLServerField.HR_CONTRACT_APPENDIX_ORACLE_ID] = staff["HR_CONTRACT_CONFIRM_ID"];
                        }
                    }
                    else if (staff[SQLServerField.GC_CONTRACT_NUMBER] != DBNull.Value &&
                        !string.IsNullOrEmpty(staff[SQLServerField.GC_CONTRACT_NUMBER].ToString()))
                    {
                        row[SQLServerField.HR_CONTRACT_APPENDIX_NUMBER] = staff[SQLServerField.GC_CONTRACT_NUMBER];

                        if (row.Table.Columns.Contains(SQLServerField.HR_CONTRACT_APPENDIX_ORACLE_ID))
                        {
                            row[SQLServerField.HR_CONTRACT_APPENDIX_ORACLE_ID] = staff[SQLServerField.GC_CONTRACT_ID];
                        }
                    }
                  
                }



                row[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_POS_DES] = staff[SQLServerField.JOB_TRAN_CONFIG_EMPLOYEE_POS_DES];




                row[SQLServerField.HR_CONTRACT_CONFIRM_CODE_TITLE] = Step_History_Status.CHECK;


                
            }
        }

        /// <summary>
        /// Runs the base checks first, then checks only rows in the Added state. Modified rows are
        /// not checked here, and the first failing row throws and stops the loop.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            Guid defaultstatusid = default(Guid);

            foreach (DataRow row in this.DataTable.Rows)
            {
                DataRow dr = row;


                if (dr.RowState == DataRowState.Added)
                {
                    string job_tran_status_id = dr[SQLServerField.JOB_TRAN_STATUS_ID].ToString();

                    // defaultstatusid is passed by reference to SecurityHelper.CheckGuid on each
                    // added row before the status is compared with its string form.
                    S.SecurityHelper.CheckGuid(ref defaultstatusid);

                    if (job_tran_status_id == defaultstatusid.ToString())
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException("Vui lòng chỉnh sửa lại trạng thái tạo mẫu đúng hoặc chọn trạng thái mẫu để thay đổi");
                    }

                    // An added row needs an appendix Oracle id. SetManager fills it only when a
                    // contract number was found, so rows without one are rejected here.
                    if (dr[SQLServerField.HR_CONTRACT_APPENDIX_ORACLE_ID] == DBNull.Value ||
                    string.IsNullOrEmpty(dr[SQLServerField.HR_CONTRACT_APPENDIX_ORACLE_ID].ToString())
                    )
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException("Vui lòng nhập số phụ lục của hợp đồng");
                    }
                }
            }
        }

        #endregion


    }
}
