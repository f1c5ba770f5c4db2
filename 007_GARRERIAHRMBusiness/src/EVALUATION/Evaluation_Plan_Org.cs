/*
 * Loads, creates and notifies on evaluation plan rows kept in a DataSet, using the shared
 * GARRERIAMain context for database access, field metadata, system variables and the current user.
 * The constructor can load rows and always registers the field list. LoadData builds its command
 * text from fixed fragments chosen by the public flags (isView, isManager, Plan_No, Tran_No,
 * Job_Tran_Id) and the customer, then binds four parameters. AddNew and SetManager fill status and
 * manager columns from Job_Tran_Config_Employee_Step.GetManager. SendMailSync reads a system
 * variable to choose one of two mail paths.
 */
using DevExpress.Xpo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Evaluation_Plan_Org : ObjectBase
    {
        /// <summary>
        /// When non-empty, GetWhereCustom adds its fragment and LoadData skips the date, manager
        /// and Tran_No filters. The value is also always bound as parameter "225480".
        /// </summary>
        public string Plan_No = string.Empty;
        public string Tran_No = string.Empty;
        /// <summary>
        /// Day_Start and Day_End default to the moment of construction. LoadData formats them with
        /// Functions.ParseDate wherever a date range is added.
        /// </summary>
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        /// <summary>
        /// This default is non-empty, so LoadData always appends its trailing fragment unless a
        /// caller clears it. It is also compared with "792692" and "4464201" to pick branches,
        /// stamped on new rows, and passed to GetManager.
        /// </summary>
        public string Job_Tran_Id = "4464201";
        /// <summary>
        /// Read only when isView is false and Plan_No is empty.
        /// </summary>
        public bool isManager = false;
        /// <summary>
        /// Takes precedence over Plan_No and isManager in LoadData.
        /// </summary>
        public bool isView = false;
        public bool isApproved_TranNo = false;
        /// <summary>
        /// Read only in the view branch for customers other than eCustomer.Obtenex. When false,
        /// that branch inserts the current employee id between two fragments; when true, it inserts
        /// nothing there.
        /// </summary>
        public bool isProtocol = false;
        /// <summary>
        /// LoadData runs inside the constructor, so it sees only the default values of the public
        /// filter fields. To filter by them, set the fields afterwards and call LoadData again.
        /// With isempty false, DataSet must already hold a table named TableName, because LoadData
        /// clears it.
        /// </summary>
        public Evaluation_Plan_Org(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc) : base(ftsmain, "792692", NoDanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }

            // Runs after any load, so FieldCollection is set even when isempty skips the data.
            this.LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so repeated calls do not
        /// duplicate entries. Each entry is looked up in FieldManager by TableName and key. Every
        /// entry is typed as a string except "246354", which is Int32.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "792593", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "405921", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "175291", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "4552332", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "246354", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "79346", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "79365", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "84536", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "215673", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "36984", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "7298", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "79309", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "84645", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "84612", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "84490", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "72050", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "1498464", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "1498483", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "1498502", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "1498521", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "1498540", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "3544986", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "3545005", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "3545024", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "3545043", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "623391", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "84668", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "11982", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "275525", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "4524912", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "4552357", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "84818", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "1876248", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "4552386", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "4552427", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "38149", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "36334", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "12172", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "12203", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "36371", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "36412", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "246201", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "12238", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "12261", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "174735", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "216186", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "216270", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "84859", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "45324", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "84876", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "804049", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "4552464", DbType.String, true));
            // This comma-separated list includes keys that AddNew and SetManager fill in code,
            // such as 84645, 84490, 84536, 215673, 36984 and 38149.
            this.ExcludedFieldList = "1498464,1498483,1498502,1498521,1498540,3545024,246201,215673,84645,84490,84612,84536,36984,38149,84876,84891";

        }
        /// <summary>
        /// Each lookup table is loaded only when DataSet has no table of that name yet, so repeated
        /// calls reuse the tables already loaded. Nothing loads when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("31283") < 0)
                {
                    // "31283" and "85242" are two separately named localized copies of Dm_Batch.
                    DataTable dr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "31283", "Dm_Batch", "*");
                }
                if (DataSet.Tables.IndexOf("85069") < 0)
                {
                    string strSql;
                    // Selects every Dm_Batch_Evaluation column and adds a Batch_Evaluation_Name
                    // column computed per row by the dbo.garreria_dynamic database function.
                    strSql = "select Dm_Batch_Evaluation.*, dbo.garreria_dynamic('Dm_Batch_Evaluation','Batch_Evaluation_Name', Batch_Evaluation_Id) as 'Batch_Evaluation_Name' from Dm_Batch_Evaluation";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, "85069");
                }
                if (DataSet.Tables.IndexOf("85242") < 0)
                {
                    DataTable gd = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "85242", "Dm_Batch", "*");
                }
                if (DataSet.Tables.IndexOf("4526513") < 0)
                {
                    // The name guard above stops a second add on a later call only if the table
                    // returned here is named "4526513".
                    DataSet.Tables.Add(Evaluation_Type_Id.Dm_Batch_Evaluation(GARRERIAMain));
                }
            }
        }
        /// <summary>
        /// Builds its command text from fixed fragments and the current user's employee id, which
        /// appears three times. It loads that into TableName and then the lookup tables. Unlike
        /// LoadData, it neither clears existing rows nor binds parameters.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strCondition;
            string[] ArrTemp = new string[9];
            ArrTemp[0] = "core_employee_id";
            ArrTemp[1] = this.GARRERIAMain.UserInfo.EmployeeId;
            ArrTemp[2] = "8523";
            ArrTemp[3] = this.TableName;
            ArrTemp[4] = "ChangeBy";
            ArrTemp[5] = this.GARRERIAMain.UserInfo.EmployeeId;
            ArrTemp[6] = "ChangeStation";
            ArrTemp[7] = this.GARRERIAMain.UserInfo.EmployeeId;
            ArrTemp[8] = "ChangeDate";
            strCondition = string.Concat(ArrTemp);
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Clears the table and reloads it. The base text is the same as in LoadEmptyData, plus the
        /// GetWhereCustom fragment and "0".
        /// </summary>
        public override void LoadData()
        {
            DataSet.Tables[TableName].Clear();
            string strCondition;
            string[] ArrTemp1 = new string[11];
            ArrTemp1[0] = "core_employee_id";
            ArrTemp1[1] = this.GARRERIAMain.UserInfo.EmployeeId;
            ArrTemp1[2] = "8523";
            ArrTemp1[3] = this.TableName;
            ArrTemp1[4] = "ChangeBy";
            ArrTemp1[5] = this.GARRERIAMain.UserInfo.EmployeeId;
            ArrTemp1[6] = "ChangeStation";
            ArrTemp1[7] = this.GARRERIAMain.UserInfo.EmployeeId;
            ArrTemp1[8] = "ChangeDate";
            ArrTemp1[9] = GetWhereCustom();
            ArrTemp1[10] = "0";
            strCondition = string.Concat(ArrTemp1);
            // If isView is set, this branch applies. Otherwise the Plan_No-empty branch applies.
            // When Plan_No is set and isView is false, only the base text, the custom fragment and
            // the Job_Tran_Id suffix are used.
            if (isView)
            {
                if (GARRERIAMain.Customer == eCustomer.Obtenex)
                {
                    // With the default Job_Tran_Id of "4464201", this test fails, so the else
                    // branch adds the APPROVED status filter as well as the dates. Only "792692"
                    // gets the date-only filter.
                    if (Job_Tran_Id.Equals("792692"))
                    {
                        string[] arr_PARAM_617 = new string[5];
                        arr_PARAM_617[0] = strCondition;
                        arr_PARAM_617[1] = "Day_Start";
                        arr_PARAM_617[2] = Functions.ParseDate(this.Day_Start);
                        arr_PARAM_617[3] = "Day_End";
                        arr_PARAM_617[4] = Functions.ParseDate(this.Day_End);
                        strCondition = string.Concat(arr_PARAM_617);
                    }
                    else
                    {
                        string[] ArrTemp15 = new string[8];
                        ArrTemp15[0] = strCondition;
                        ArrTemp15[1] = "Day_Start";
                        ArrTemp15[2] = Functions.ParseDate(this.Day_Start);
                        ArrTemp15[3] = "Day_End";
                        ArrTemp15[4] = Functions.ParseDate(this.Day_End);
                        ArrTemp15[5] = "Job_Tran_Status_Id";
                        ArrTemp15[6] = Job_Tran_Status.APPROVED;
                        ArrTemp15[7] = "TransStatus";
                        strCondition = string.Concat(ArrTemp15);
                    }
                }
                else
                {
                    // For other customers, the view adds the date range and APPROVED status first.
                    // Then it adds the fragments keyed on the current user. Last, it adds the
                    // fragments around REJECT, CANCEL, WITHDRAW, DRAFT and the RECURRENT type, in
                    // that order.
                    string[] ArrTemp156 = new string[8];
                    ArrTemp156[0] = strCondition;
                    ArrTemp156[1] = "Day_Start";
                    ArrTemp156[2] = Functions.ParseDate(this.Day_Start);
                    ArrTemp156[3] = "Day_End";
                    ArrTemp156[4] = Functions.ParseDate(this.Day_End);
                    ArrTemp156[5] = "Job_Tran_Status_Id";
                    ArrTemp156[6] = Job_Tran_Status.APPROVED;
                    ArrTemp156[7] = "TransStatus";
                    strCondition = string.Concat(ArrTemp156);
                    string[] ArrTemp259 = new string[10];
                    ArrTemp259[0] = strCondition;
                    ArrTemp259[1] = "ins_step";
                    ArrTemp259[2] = GARRERIAMain.UserInfo.EmployeeId;
                    ArrTemp259[3] = "ins_emp";
                    ArrTemp259[4] = GARRERIAMain.UserInfo.EmployeeId;
                    ArrTemp259[5] = "apr_step";
                    ArrTemp259[6] = GARRERIAMain.UserInfo.EmployeeId;
                    ArrTemp259[7] = "apr_emp";
                    ArrTemp259[8] = !isProtocol ? "4569644" + GARRERIAMain.UserInfo.EmployeeId + "4569753" : "";
                    ArrTemp259[9] = "1";
                    strCondition = string.Concat(ArrTemp259);
                    string[] ArrTemp266 = new string[14];
                    ArrTemp266[0] = strCondition;
                    ArrTemp266[1] = "4569760";
                    ArrTemp266[2] = Job_Tran_Status.REJECT;
                    ArrTemp266[3] = "98732";
                    ArrTemp266[4] = Job_Tran_Status.CANCEL;
                    ArrTemp266[5] = "98732";
                    ArrTemp266[6] = Job_Tran_Status.WITHDRAW;
                    ArrTemp266[7] = "98732";
                    ArrTemp266[8] = Job_Tran_Status.DRAFT;
                    ArrTemp266[9] = "4569859";
                    ArrTemp266[10] = Evaluation_Type_Id.RECURRENT;
                    ArrTemp266[11] = "4569984";
                    ArrTemp266[12] = Evaluation_Type_Id.RECURRENT;
                    ArrTemp266[13] = "71854";
                    strCondition = string.Concat(ArrTemp266);
                }
            }
            else if (Plan_No == string.Empty)
            {
                // Adds the date range, the DRAFT, WITHDRAW and REJECT statuses, and the current
                // user's id. It then adds the unit list from GetUnitTreeListBySubAdmin between
                // three pairs of fragments.
                if (isManager)
                {
                    string[] ArrTempd = new string[20];
                    ArrTempd[0] = strCondition;
                    ArrTempd[1] = "Day_Start";
                    ArrTempd[2] = Functions.ParseDate(this.Day_Start);
                    ArrTempd[3] = "Day_End";
                    ArrTempd[4] = Functions.ParseDate(this.Day_End);
                    ArrTempd[5] = "Job_Tran_Status_Id";
                    ArrTempd[6] = Job_Tran_Status.DRAFT;
                    ArrTempd[7] = "Job_Tran_Status_Id";
                    ArrTempd[8] = Job_Tran_Status.WITHDRAW;
                    ArrTempd[9] = "Job_Tran_Status_Id";
                    ArrTempd[10] = Job_Tran_Status.REJECT;
                    ArrTempd[11] = "ins_emp_id";
                    ArrTempd[12] = GARRERIAMain.UserInfo.EmployeeId;
                    ArrTempd[13] = "4570393";
                    ArrTempd[14] = GARRERIAMain.GetUnitTreeListBySubAdmin("246151");
                    ArrTempd[15] = "4570623";
                    ArrTempd[16] = GARRERIAMain.GetUnitTreeListBySubAdmin("246151");
                    ArrTempd[17] = "4570851";
                    ArrTempd[18] = GARRERIAMain.GetUnitTreeListBySubAdmin("246151");
                    ArrTempd[19] = "267724";
                    strCondition = string.Concat(ArrTempd);
                }
                else if (Tran_No != string.Empty)
                {
                    strCondition = strCondition + "Plan_No" + Tran_No + "71854";
                }
                else
                {
                    // Adds dates only for this customer while Job_Tran_Id still holds "4464201".
                    // Any other combination adds the dates plus one more trailing fragment.
                    if (GARRERIAMain.Customer == eCustomer.Obtenex && Job_Tran_Id.Equals("4464201"))
                    {
                        string[] arr_PARAM_620 = new string[5];
                        arr_PARAM_620[0] = strCondition;
                        arr_PARAM_620[1] = "Day_Start";
                        arr_PARAM_620[2] = Functions.ParseDate(this.Day_Start);
                        arr_PARAM_620[3] = "Day_End";
                        arr_PARAM_620[4] = Functions.ParseDate(this.Day_End);
                        strCondition = string.Concat(arr_PARAM_620);
                    }
                    else
                    {
                        string[] ArrTemp256 = new string[6];
                        ArrTemp256[0] = strCondition;
                        ArrTemp256[1] = "Day_Start";
                        ArrTemp256[2] = Functions.ParseDate(this.Day_Start);
                        ArrTemp256[3] = "Day_End";
                        ArrTemp256[4] = Functions.ParseDate(this.Day_End);
                        ArrTemp256[5] = "4571148";
                        strCondition = string.Concat(ArrTemp256);
                    }
                }
            }
            if (Job_Tran_Id != string.Empty)
            {
                strCondition = strCondition + "4571322";
            }
            // All four parameters are bound whichever fragments were chosen. Plan_No is bound even
            // when empty, and the current employee id is bound as "246151".
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
            GARRERIAMain.DbMain.AddInParameter(cmd, "225480", DbType.String, Plan_No);
            GARRERIAMain.DbMain.AddInParameter(cmd, "246151", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "7298", DbType.String, this.Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "175291", DbType.String, this.Tran_No);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Starts from the base row and sets the fixed defaults: "2", the current Job_Tran_Id,
        /// DRAFT status and the current user's id. It then asks GetManager for that user and job,
        /// and copies values from the first row of each returned table it checks. Example: if
        /// "254847" exists but has no rows, "84645" and "84490" keep whatever the base row holds.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            newRow["792593"] = "2";
            newRow["7298"] = Job_Tran_Id;
            newRow["79309"] = Job_Tran_Status.DRAFT;
            newRow["36984"] = GARRERIAMain.UserInfo.EmployeeId;
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, this.Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId, "", null, Job_Tran_Config_Employee_Step.eIncEmp_type.Manager);
            if (ds.Tables.IndexOf("254847") >= 0)
            {
                if (ds.Tables["254847"].Rows.Count > 0)
                {
                    newRow["84645"] = ds.Tables["254847"].Rows[0]["84645"];
                    newRow["84490"] = 1;
                }
            }
            if (ds.Tables.IndexOf("254906") > 0)
            {
                if (ds.Tables["254906"].Rows.Count > 0)
                {
                    newRow["84536"] = ds.Tables["254906"].Rows[0]["84612"];
                }
            }
            if (ds.Tables.IndexOf("254927") > 0)
            {
                if (ds.Tables["254927"].Rows.Count > 0)
                {
                    newRow["215673"] = ds.Tables["254927"].Rows[0]["84612"];
                }
            }
            return newRow;
        }

        /// <summary>
        /// Only delegates to the base rules.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Reads "Job_Transfer_Sendmail_Org" as an integer. Any exception during the lookup or
        /// conversion is swallowed, leaving 0. Example: "1" selects SendEmailStep, while "abc"
        /// throws FormatException, stays 0 and selects SendEmailSkipLogin.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            int send_mail = 0;
            try
            {
                send_mail = System.Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Job_Transfer_Sendmail_Org"));
            }
            catch (Exception)
            {

            }
            // The report template is built from the row's "792593" value as text.
            TempHtml.TemplateHtm Templ = new TempHtml.Rpt_Evaluation_Plan_Org(GARRERIAMain, Row["792593"].ToString());
            if (send_mail == 0)
            {
                JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailSkipLogin(GARRERIAMain, RowTransfer, Row, Templ, TemplateId, "0");
            }
            else
            {
                JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, Templ, TemplateId, null, null, false);
            }
        }

        /// <summary>
        /// Empty optional arguments leave the row's existing job and employee values in place. The
        /// status is first reset to DRAFT, then replaced by status_id when one is given. The row's
        /// employee becomes the one GetManager is asked about.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", DataTable dt_ins_emp = null, string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            // Set before lookup so the row carries 1 in "84490" even if GetManager returns no
            // manager row.
            row["84490"] = 1;

            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["7298"] = job_tran_id;
            }

            if (!string.IsNullOrEmpty(employee_id))
            {
                row["36984"] = employee_id;
            }

            row["79309"] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row["79309"] = status_id;
            }


            if (row.Table.Columns.Contains("84818"))
            {
                // Set only when the row's table has this column. The key passed to GetName is a
                // fixed prefix joined to the status value just written.
                row["84818"] = Job_Tran_Status.GetName(GARRERIAMain, "4547430" + row["79309"].ToString(),
                    row["79309"].ToString());
            }
            Dictionary<int, eStep> inc_emp_steps = new Dictionary<int, eStep>();
            string strSql = string.Empty;
            System.Data.Common.DbCommand cmd = null;
            // Loads every Emp_Concurrently record with status_id '3'. These are the candidates
            // that dt_ins_emp rows are matched against below.
            strSql = "select * from Emp_Concurrently where status_id='3'";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            DataTable TbEmpCon = GARRERIAMain.DbMain.LoadDataTable(cmd, "85069");

            DataTable dtseplan = TbEmpCon;
            // Keying on "36984" requires that column to hold unique, non-null values. DataTable
            // throws when a primary key is set over duplicates or nulls.
            dtseplan.PrimaryKey = new DataColumn[] { TbEmpCon.Columns["36984"] };
            string strPostion = string.Empty;
            string strHistory = string.Empty;

            // Only the first matching row is used, and it becomes step 1. A row matches when the
            // filter finds it in TbEmpCon and its "type" is "EC". Example: if rows A and B both
            // match, only A is added. A is also the only one that can set key 1.
            if (dt_ins_emp != null)
            {
                foreach (DataRow ins_row in dt_ins_emp.Rows)
                {
                    // This check is what keeps Add from throwing on a second key 1.
                    if (!inc_emp_steps.ContainsKey(1))
                    {
                        string[] ArrFilter = new string[5];
                        ArrFilter[0] = "1012932";
                        ArrFilter[1] = ins_row["36984"].ToString();
                        ArrFilter[2] = "4571639";
                        ArrFilter[3] = HR.Dm_Employee_Status.DLV;
                        ArrFilter[4] = "TransStatus";
                        if (TbEmpCon.Select(string.Concat(ArrFilter)).Length != 0)
                        {
                            if (ins_row["type"].ToString().Equals("EC"))
                            {
                                int sort = 1;
                                // Position and history are passed as the empty strings declared
                                // above.
                                inc_emp_steps.Add(sort, new eStep(ins_row["36984"].ToString()
                                , strPostion, strHistory));
                            }

                        }

                    }
                }
            }

            // Passes the step dictionary to GetManager; when no row matched, the dictionary is
            // empty. Unlike AddNew, this code does not check that table "216137" exists, so the
            // result must contain it.
            DataSet dt_emp_step = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["7298"].ToString(), row["36984"].ToString(), string.Empty, inc_emp_steps, Job_Tran_Config_Employee_Step.eIncEmp_type.Manager);
            if (dt_emp_step.Tables["216137"].Rows.Count > 0)
            {

                DataRow Row_manager = dt_emp_step.Tables["216137"].Rows[0];
                // Overwrites the employee set earlier, so after a successful lookup the row holds
                // the manager row's values.
                row["36984"] = Row_manager["36984"];
                row["38149"] = Row_manager["38149"];
                row["84536"] = Row_manager["84536"];
                row["215673"] = Row_manager["215673"];
                row["84645"] = Row_manager["84645"];
                row["84490"] = 1;
            }
        }

        /// <summary>
        /// Returns a fixed fragment only when Plan_No is set, and an empty string otherwise.
        /// LoadData places the result just before the "0" at the end of its base text.
        /// </summary>
        private string GetWhereCustom()
        {
            if (Plan_No != string.Empty)
                return "4571696";
            return string.Empty;

        }
    }
}
