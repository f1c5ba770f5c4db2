/*
 * Loads, filters and prepares rows of the as_asset_warranty table for an asset warranty request
 * workflow, on top of the ObjectBase record handling. Constructors bind the table name, optionally
 * read every row and declare the mapped columns through LoadFields. The load methods fill the
 * DataSet table named by TableName and point DataTable at it, and some also add lookup tables
 * through LoadOtherDm. LoadDataByOrg builds its WHERE clause from the public filter fields
 * (Pr_Key, IsApprove, Status, Is_approved, Step_Employee_Id), so these must be set before it runs.
 * SetManager sets a row's status and asks Job_Tran_Config_Employee_Step for the approving manager,
 * and SendEmailStep renders a request into an email template for a workflow step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Asset_Warranty : ObjectBase
    {
        /// <summary>
        /// Key read by LoadDataByPrKey. It is a separate field from Pr_Key, which only
        /// LoadDataByOrg reads.
        /// </summary>
        public string Prkey;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Defaults to the asset warranty job transaction constant from Dm_Job_Tran.
        /// </summary>
        public string Job_Tran_Id = Dm_Job_Tran.HR_ASSET_WARRANTY;
        public string Employee_Id_Mng = string.Empty;
        /// <summary>
        /// Bound as the USER_ID parameter in LoadDataByOrg. When empty, PR_ORG_CONTLY_ is selected
        /// as NULL.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// Any non-empty value turns on the manager, transfer and effect filter in LoadDataByOrg.
        /// The content itself is never compared.
        /// </summary>
        public string IsApprove = string.Empty;
        public string Pr_Key = string.Empty;
        public string Status = string.Empty;
        /// <summary>
        /// Holds the transaction id given to the DataSet constructor or to SetTranId.
        /// </summary>
        public string mTranId = string.Empty;
        /// <summary>
        /// Only the value "1" adds a filter in LoadDataByOrg. Other non-empty values add nothing.
        /// </summary>
        public string Is_approved = string.Empty;

        #region Construct

        /// <summary>
        /// Declares the fields first and then reads every row of the table.
        /// </summary>
        public As_Asset_Warranty(GARRERIAMain ftsmain)
            :
            base(ftsmain, "as_asset_warranty")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty true no rows are read and only the field list is built. Here LoadData runs
        /// before LoadFields.
        /// </summary>
        public As_Asset_Warranty(GARRERIAMain ftsmain, bool isempty)
            :
            base(ftsmain, "as_asset_warranty")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already has instead of querying, storing the transaction id
        /// and declaring the fields.
        /// </summary>
        public As_Asset_Warranty(GARRERIAMain ftsmain, DataSet ds, string tranId)
            :
            base(ftsmain, ds, "as_asset_warranty", true)
        {
            mTranId = tranId;
            LoadFields();
        }

        public As_Asset_Warranty(GARRERIAMain ftsmain, bool isEmpty, string tranID)
            :
            base(ftsmain, "as_asset_warranty")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the isempty constructor, with NoDanhMuc passed through to the base constructor.
        /// </summary>
        public As_Asset_Warranty(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            :
            base(ftsmain, "as_asset_warranty", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        public void SetTranId(string tranid)
        {
            mTranId = tranid;
        }

        /// <summary>
        /// Builds a new FieldCollection on every call, so calling it again does not duplicate
        /// entries. Each FieldInfo is looked up by table and column with the DbType given. The
        /// quantity, cost and price columns are typed as Currency.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUEST_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECT_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID_TRANSFER", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID_EFFECT", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, End_User.EMPLOYEE_ID_MNG, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME_MNG", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_QUANTITY", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORY_QUOTA", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OBJECT_WARRANTIES", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_PRICE", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_CONTLY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Field.CATEGORY_TRANSACTION, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_MAIL_MNG", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Job_Tran_Status.CATEGORY_STATUS, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, End_User.USER_ID, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATEDDATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIEDDATE", DbType.DateTime));

            // WARRANTY_STATUS, PR_ORG_CONTLY_, EMPLOYEE_NAME and MEMO_SOURCE are columns that the
            // select statements in this class add or join in. They are not columns of
            // as_asset_warranty.
            ExcludedFieldList = "WARRANTY_STATUS,EMPLOYEE_NAME,CHECK_WARRANTY,MEMO_SOURCE,PR_ORG_CONTLY_,DTIME,SO_NGAY";

        }
        /// <summary>
        /// Adds the lookup tables to the same DataSet only when no table of that name is there yet,
        /// so repeated calls do not reload them. Each LoadLocalizedTable call names the key column
        /// and the display column. The warranty status table comes from its own loader and is added
        /// directly.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("as_assets") < 0)
            {
                var tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "as_assets", "ASSETS_ID", "ASSETS_NAME");

            }
            if (DataSet.Tables.IndexOf("org_contly") < 0)
            {
                var tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "org_contly", "PR_KEY", "CONTLY_NAME");

            }
            if (DataSet.Tables.IndexOf("gen_category_property") < 0)
            {
                var tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "gen_category_property", "ASSETS_ID", "PROPERTY_NAME");

            }
            if (DataSet.Tables.IndexOf("org_object") < 0)
            {
                var tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "org_object", "OBJECT_ID", "OBJECT_NAME");

            }
            if (DataSet.Tables.IndexOf("org_cost") < 0)
            {
                var tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "org_cost", "COST_ID", "COST_NAME");

            }
            if (DataSet.Tables.IndexOf("gen_cost_type_assets") < 0)
            {
                var tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "gen_cost_type_assets", "COST_TYPE_ID", "COST_TYPE_NAME");

            }
            if (DataSet.Tables.IndexOf("As_Warranty_Status") < 0)
            {
                DataSet.Tables.Add(As_Warranty_Status.LoadWarrantyStatus(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf("assets_transfer") < 0)
            {
                var tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "assets_transfer", "PR_KEY", "CODE_REQUEST");
            }
        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_WARRANTY;
        }

        /// <summary>
        /// Builds the subquery that resolves the step user's organisation, manager and org
        /// director. The text is fragments joined in order, and the caller must bind the USER_ID
        /// parameter. With no Step_Employee_Id it returns an empty string, so LoadDataByOrg then
        /// selects NULL instead of embedding it.
        /// </summary>
        string GetPRorgConTly(string org = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                // An empty org, which LoadDataByOrg passes, gives the short END_USER lookup that
                // returns only the user's ORG_CONTLY and MANAGER_ID.
                if (string.IsNullOrEmpty(org))
                {
                    return "SELECT ORG_CONTLY PR_ORG_CONTLY_,MANAGER_ID FROM END_USER WHERE USER_ID=" + GARRERIAMain.BuildParameterName(End_User.USER_ID) + " ";
                }
                string[] s5 = new string[5];

                s5[0] = "SELECT rfp.PR_ORG_CONTLY PR_ORG_CONTLY_,O.MANAGER_ID,";
                // org is spliced in as raw SQL text and aliased STEP_ORG, so it must be a valid
                // select expression.
                s5[1] = org;
                // PR_ORG_CONTLY is taken from the user's most recent APPROVED
                // CAT_RECRUIMENT_FORPLAN row by EFFECT_DATE. The left joins keep the user row when
                // no org or plan matches, while users with IS_ENABLED not equal to 1 return no
                // row.
                s5[2] = @" STEP_ORG,hr.DIRECTOR_ID ORG_MANAGER,O.ORG_ID FROM END_USER U LEFT JOIN HR_ORG_ORGANIZATION o ON o.HR_ORG_ID=U.HR_ORG_ID LEFT JOIN ORG_HR_ORGANIZATION HR ON HR.ORG_ID=O.ORG_ID LEFT JOIN CAT_RECRUIMENT_FORPLAN rfp ON (rfp.PR_KEY = 
                                            (SELECT TOP 1 PR_KEY FROM CAT_RECRUIMENT_FORPLAN rfp WHERE rfp.EMPLOYEE_ID = U.USER_ID AND rfp.STATUS = 'APPROVED' ORDER BY rfp.EFFECT_DATE DESC))  WHERE U.IS_ENABLED=1 AND U.[USER_ID]=";
                s5[3] = GARRERIAMain.BuildParameterName(End_User.USER_ID);
                s5[4] = " ";
                return string.Concat(s5);
            }
            return string.Empty;
        }
        /// <summary>
        /// WHERE 1=0 returns the table schema with no rows. The CAST columns add DIRECTOR_ID,
        /// MEMO_SOURCE and STYLES_ASSETS as ints so those columns exist before any row is read, and
        /// LoadOtherDm then adds the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            var sqlString = $"Select *, CAST(0 AS int) DIRECTOR_ID,CAST(0 AS int) MEMO_SOURCE,CAST(0 AS int) STYLES_ASSETS From {TableName} Where 1=0";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Clearing first keeps this reload from mixing with rows left by an earlier load.
            if(DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Reads every row with no filter. DIRECTOR_ID comes from the matching org_hr_organization
        /// and STYLES_ASSETS from the matching asset, and TOP 1 keeps each subquery to a single
        /// value.
        /// </summary>
        public override void LoadData()
        {
            string sqlString = string.Format($"Select {TableName}.*, (SELECT TOP 1 DIRECTOR_ID FROM org_hr_organization WHERE org_hr_organization.ORG_ID = {TableName}.ORG_ID) DIRECTOR_ID,(select top 1 STYLES_ASSETS FROM as_assets WHERE {TableName}.ASSETS_ID=as_assets.ASSETS_ID) STYLES_ASSETS From {TableName}");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// When Prkey is empty, no WHERE is added and every warranty loads. Declare rows join on
        /// WARRANTY_KEY, so a warranty with several declare rows appears once per declare row.
        /// Step_Status is the step 2 status, for this JOB_TRAN_ID and the fixed
        /// CATEGORY_FOR_MANAGER value, recorded by a user whose MANAGER_ID is the request's
        /// EMPLOYEE_ID.
        /// </summary>
        public void LoadDataByPrKey()
        {
            DbCommand cmd = null;
            string sqlString = string.Empty;
            sqlString = $@"SELECT 
                            a.*, ar.ASSETS_ID,*,
                            (SELECT top 1 STATUS FROM CAT_apv_tran_status WHERE CAT_apv_tran_status.JOB_TRAN_ID= {TableName}.JOB_TRAN_ID and STEP=2 AND CATEGORY_FOR_MANAGER='1E8E2A75-8DDC-4F55-A472-3D269F60DC12'AND CAT_apv_tran_status.EMPLOYEE_ID in 
                            (SELECT ENDUSER1.USER_ID FROM END_USER ENDUSER1 INNER JOIN END_USER ENDUSER2 ON ENDUSER1.MANAGER_ID=ENDUSER2.USER_ID WHERE ENDUSER2.USER_ID={TableName}.EMPLOYEE_ID) ) Step_Status
                            FROM {TableName}
                            	LEFT JOIN as_assets as ar ON {TableName}.ASSETS_ID = ar.ASSETS_ID
                            				LEFT JOIN as_assets_declare as a ON {TableName}.PR_KEY = a.WARRANTY_KEY";
            // The same emptiness test guards both the placeholder and the parameter below, so the
            // two always appear together.
            if (!string.IsNullOrEmpty(Prkey))
            {
                sqlString = sqlString + string.Format(" Where {0}.PR_KEY={1}", TableName, GARRERIAMain.BuildParameterName("PR_KEY"));
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            if (!string.IsNullOrEmpty(Prkey))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, Prkey);
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Runs the same query as LoadDataByPrKey but takes the key from its argument and leaves
        /// the Prkey field untouched.
        /// </summary>
        public void LoadDataByPrKey_Print(string prkey)
        {
            DbCommand cmd = null;
            string sqlString = string.Empty;
            sqlString = $@"SELECT 
                            a.*, ar.ASSETS_ID,*,
                            (SELECT top 1 STATUS FROM CAT_apv_tran_status WHERE CAT_apv_tran_status.JOB_TRAN_ID= {TableName}.JOB_TRAN_ID and STEP=2 AND CATEGORY_FOR_MANAGER='1E8E2A75-8DDC-4F55-A472-3D269F60DC12'AND CAT_apv_tran_status.EMPLOYEE_ID in 
                            (SELECT ENDUSER1.USER_ID FROM END_USER ENDUSER1 INNER JOIN END_USER ENDUSER2 ON ENDUSER1.MANAGER_ID=ENDUSER2.USER_ID WHERE ENDUSER2.USER_ID={TableName}.EMPLOYEE_ID) ) Step_Status
                            FROM {TableName}
                            	LEFT JOIN as_assets as ar ON {TableName}.ASSETS_ID = ar.ASSETS_ID
                            				LEFT JOIN as_assets_declare as a ON {TableName}.PR_KEY = a.WARRANTY_KEY";
            if (!string.IsNullOrEmpty(prkey))
            {
                sqlString = sqlString + string.Format(" Where {0}.PR_KEY={1}", TableName, GARRERIAMain.BuildParameterName("PR_KEY"));
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            if (!string.IsNullOrEmpty(prkey))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, prkey);
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadDataByOrg()
        {
            string[] s7 = new string[7];
            // STATUS_NAME is the name of the REJECT status whose CATEGORY_FOR_MANAGER equals the
            // logged-in employee id.
            s7[0] = "Select " + TableName + ".* ,ar.ASSETS_ID, (SELECT TOP 1 Job_tran_status.CATEGORY_STATUS_NAME FROM Job_tran_status WHERE Job_tran_status.CATEGORY_STATUS='";
            s7[1] = Job_Tran_Status.REJECT;
            s7[2] = "' AND Job_tran_status.CATEGORY_FOR_MANAGER =";
            s7[3] = GARRERIAMain.BuildParameterName("LOGIN_EMPLOYEE_ID");
            s7[4] = ") as STATUS_NAME,END_USER.EMPLOYEE_NAME,(";
            // Uses GetPRorgConTly("") as a derived table, so PR_ORG_CONTLY_ is the step user's
            // END_USER.ORG_CONTLY.
            s7[5] = string.IsNullOrEmpty(Step_Employee_Id) ? "SELECT NULL" : "SELECT TOP 1 PR_ORG_CONTLY_ FROM (" + GetPRorgConTly("") + ") PRC";
            // The inner joins drop warranties with no matching asset or END_USER row.
            // WARRANTY_STATUS is looked up from STYLES, and WHERE 1=1 lets every later filter
            // begin with AND.
            s7[6] = $@") PR_ORG_CONTLY_,(SELECT WARRANTY_STATUS FROM as_warranty_status where as_warranty_status.PR_KEY = {TableName}.STYLES) WARRANTY_STATUS From {TableName} INNER JOIN as_assets as ar ON {TableName}.ASSETS_ID = ar.ASSETS_ID INNER JOIN END_USER ON {TableName}.EMPLOYEE_ID = END_USER.USER_ID Where 1=1";

            string sqlString = String.Concat(s7);

            if (Pr_Key != string.Empty)
            {
                sqlString = sqlString + " and " + TableName + ".PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY");
            }
            // Keeps requests whose employee's manager is the logged-in employee or the step user,
            // or whose transfer or effect employee is the step user. The middle subquery selects
            // EMPLOYEE_ID equal to the step user itself. For example, Step_Employee_Id "E5" with
            // any approval status row makes it return "E5", so requests from employees managed by
            // E5 match.
            if (IsApprove.Length > 0)
            {
                string[] s10 = new string[10];
                s10[0] = sqlString;
                s10[1] = " AND (END_USER.MANAGER_ID=";
                s10[2] = GARRERIAMain.BuildParameterName("LOGIN_EMPLOYEE_ID");
                s10[3] = " OR END_USER.MANAGER_ID=(SELECT TOP 1 EMPLOYEE_ID FROM cat_apv_tran_status WHERE cat_apv_tran_status.EMPLOYEE_ID=";
                // All three USER_ID placeholders refer to the single USER_ID parameter bound
                // below.
                s10[4] = GARRERIAMain.BuildParameterName(End_User.USER_ID);
                s10[5] = " order by cat_apv_tran_status.CREATEDDATE desc) OR " + TableName + ".EMPLOYEE_ID_TRANSFER=";
                s10[6] = GARRERIAMain.BuildParameterName(End_User.USER_ID);
                s10[7] = " OR " + TableName + ".EMPLOYEE_ID_EFFECT=";
                s10[8] = GARRERIAMain.BuildParameterName(End_User.USER_ID);
                s10[9] = ")";
                sqlString = String.Concat(s10);
            }
            if (Status != string.Empty)
            {
                sqlString = sqlString + " And " + TableName + ".STATUS=" + GARRERIAMain.BuildParameterName(Job_Tran_Status.CATEGORY_STATUS) + " ";
            }
            if (Is_approved != string.Empty)
            {
                // For "1", keeps only requests with no transfer employee.
                if (Is_approved == "1")
                {
                    sqlString = String.Concat(sqlString, " AND " + TableName + ".EMPLOYEE_ID_TRANSFER is null");
                }
            }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // CATEGORY_STATUS, USER_ID and LOGIN_EMPLOYEE_ID are added on every call, whichever
            // filters were appended. PR_KEY is added only together with its clause.
            GARRERIAMain.DbMain.AddInParameter(cmd, Job_Tran_Status.CATEGORY_STATUS, DbType.String, this.Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, End_User.USER_ID, DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "LOGIN_EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            if (Pr_Key != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, Pr_Key);
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Turns lisIdKey into the IN list text with Functions.PopulateString, loads the matching
        /// rows and then adds the lookup tables through LoadOtherDm.
        /// </summary>
        public void LoadDataByListPrKey(string lisIdKey)
        {
            
            string[] s11 = new string[4];
            s11[0] = "Select ";
            s11[1] = TableName;
            s11[2] = ".* FROM ";
            s11[3] = TableName + " WHERE " + TableName + ".PR_KEY in " +Functions.PopulateString(lisIdKey);
            string sqlString = String.Concat(s11);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Row must have a PR_KEY column, because the template is built for that key. Sending is
        /// left to the shared step mailer, along with both rows and the template id.
        /// </summary>
        public void SendEmailStep(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm template = new Rpt_Email_Asset_Warranty(GARRERIAMain, Row[Fields.PR_KEY].ToString());

            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, template, TemplateId);
            
        }

        /// <summary>
        /// A null code is bound as an empty string, so it matches rows whose CODE_REQUEST is empty.
        /// </summary>
        public void GetDataByCODE_REQUEST(string code_request)
        {
            string[] s3 = new string[3];
            s3[0] = "Select * From ";
            s3[1] = TableName;
            s3[2] = " WHERE CODE_REQUEST = " + GARRERIAMain.BuildParameterName("CODE_REQUEST");
            string sqlString = String.Concat(s3);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(cmd, "CODE_REQUEST", DbType.String, code_request ?? string.Empty);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void SetManager (DataRow row,string job_tran_id="", string employee_id = "", string status_id= "",string Pr_Org_Contly="")
        {
            // Starts as NEW and changes to PENDING only when GetManager returns a manager row.
            row[Pr_Field.CATEGORY_TRANSACTION] = GARRERIATranState.TRANSTATUS_NEW;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row[Job_Tran.JOB_TRAN_ID] = job_tran_id;
            }

            if (!string.IsNullOrEmpty(employee_id))
            {
                row[End_User.EMPLOYEE_ID] = employee_id;
            }

            // DRAFT is the default unless status_id is given.
            row[Job_Tran_Status.CATEGORY_STATUS] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row[Job_Tran_Status.CATEGORY_STATUS] = status_id;
            }

            // Sets STATUS_NAME only when that column exists. The name is looked up by the
            // STATUS_NAME prefix followed by the current status code.
            if (row.Table.Columns.Contains("STATUS_NAME")) row["STATUS_NAME"] = Job_Tran_Status.GetName(GARRERIAMain, Job_Tran_Status.STATUS_NAME + row[Job_Tran_Status.CATEGORY_STATUS].ToString(), row[Job_Tran_Status.CATEGORY_STATUS].ToString());

            // Maps fixed step numbers to employees: 0 for PR_KEY_EMPLOYEE, 1 for the transfer
            // employee and 2 for the effect employee. Each is added only when its column exists
            // and its value is non-empty, so keys never repeat. For example, with only a transfer
            // employee the dictionary holds just key 1.
            Dictionary <int,eStep> eSteps = new Dictionary<int, eStep>();
            if (row.Table.Columns.Contains(End_User.PR_KEY_EMPLOYEE))
            {
                string employeeId = row[End_User.PR_KEY_EMPLOYEE].ToString();
                if (!string.IsNullOrEmpty(employeeId))
                {
                    int step = 0;
                    string work_mail = string.Empty;
                    string full_name = string.Empty;

                    // Fills full_name and work_mail through out parameters for the step entry.
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, employeeId, out full_name, out work_mail);

                    eSteps.Add(step, new eStep(employeeId, work_mail, full_name));
                }
            }
            if (row.Table.Columns.Contains(Fields.EMPLOYEE_ID_TRANSFER))
            {
                string employeeId = row[Fields.EMPLOYEE_ID_TRANSFER].ToString();
                if (!string.IsNullOrEmpty(employeeId))
                {
                    int step = 1;
                    string work_mail = string.Empty;
                    string full_name = string.Empty;

                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, employeeId, out full_name, out work_mail);

                    eSteps.Add(step, new eStep(employeeId, work_mail, full_name));
                }
            }

            if (row.Table.Columns.Contains(Fields.EMPLOYEE_ID_EFFECT))
            {
                string employeeId = row[Fields.EMPLOYEE_ID_EFFECT].ToString();
                if (!string.IsNullOrEmpty(employeeId))
                {
                    int step = 2;
                    string work_mail = string.Empty;
                    string full_name = string.Empty;

                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, employeeId, out full_name, out work_mail);
                    eSteps.Add(step, new eStep(employeeId, work_mail, full_name));
                }
            }


            // Row must have JOB_TRAN_ID and ORG_ID columns. JOB_TRAN_ID already carries any
            // job_tran_id written above.
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row[Fields.JOB_TRAN_ID].ToString(), row[Prop_As_Assets_Defination.ORG_ID].ToString(), Pr_Org_Contly, eSteps);
            // Only the first SYS_MANAGER_APV row is used. With no rows, the manager columns are
            // left as they were and the status stays NEW.
            if (ds.Tables[Fields.SYS_MANAGER_APV].Rows.Count > 0)
            {
                DataRow rowMng = ds.Tables[Fields.SYS_MANAGER_APV].Rows[0];
                row[End_User.EMPLOYEE_ID_MNG] = rowMng[End_User.EMPLOYEE_ID_MNG];
                row["EMPLOYEE_NAME_MNG"] = rowMng["EMPLOYEE_NAME_MNG"];
                row["WORK_MAIL_MNG"] = rowMng["WORK_MAIL_MNG"];
                row[Pr_Field.CATEGORY_TRANSACTION] = GARRERIATranState.TRANSTATUS_PENDING;
            }
        }
    }
}
