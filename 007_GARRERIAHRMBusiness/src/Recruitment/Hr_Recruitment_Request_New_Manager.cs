/*
 * Manages a recruitment request made of a header object and a detail object that share this
 * manager's DataSet. The constructor loads the lookup tables, builds both objects, loads their
 * defaults for the transaction id and adds them to ObjectList with the header first. AddNewData
 * relies on that order through ObjectList[0] and ObjectList[1]. LoadDm and LoadDm(string) add
 * lookup tables to the DataSet, and RefreshDm reloads them. Before saving, CheckBusinessRules runs
 * a duplicate query against the database using the values in the header's first row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Recruitment_Request_New_Manager : GARRERIA.Base.Classes.ManagerBase
    {
        /// <summary>
        /// Header object. The duplicate checks read only the first row of its DataTable.
        /// </summary>
        Hr_Recruitment_Request_New hr_Recruitment_New;
        /// <summary>
        /// Detail object. AddNewData links its row to the header by copying the header's Tran_Id
        /// into TabItem_Id.
        /// </summary>
        Hr_Recruitment_Request_New_Detail hr_Recruitment_New_Detail;
        #region Override Members
        public Hr_Recruitment_Request_New_Manager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // Evaluates to true when the config value Hr_Recruitment.IsFillterOrganization
            // converts to a nonzero integer: "1" gives true and "0" gives false. It is set before
            // LoadDm runs, and LoadDm calls GetOrganizationFilter in multi-organization mode.
            IsOrganizationFilter = (GARRERIAMain.GetConfigValue("Hr_Recruitment.IsFillterOrganization").ToInt32() != 0);
            LoadDm();

            //Load tab info first, and then setdefaultvalues.
            this.TranId = tran_id;

            // Both business objects are built on this.DataSet, so their tables sit beside the
            // lookup tables that LoadDm has just added.
            hr_Recruitment_New = new Hr_Recruitment_Request_New(ftsmain, this.DataSet, this.TranId);
            hr_Recruitment_New.LoadDefaultValue(this.TranId);

            hr_Recruitment_New_Detail = new Hr_Recruitment_Request_New_Detail(ftsmain, this.DataSet);
            hr_Recruitment_New_Detail.LoadDefaultValue(this.TranId);

            //add tables to FObjectManagerBase list
            ObjectList.Add(hr_Recruitment_New);
            // The detail is added after the header, so the header is ObjectList[0] and the detail
            // is ObjectList[1]. AddNewData addresses them by these indexes.
            ObjectList.Add(hr_Recruitment_New_Detail);

            // These column names are used by the base manager. AddNewData also checks that
            // TranNoField is non-empty before it writes an automatic number into that column.
            TranDateField = "TranDate";
            TranNoField = "TranNo";
            TranIdField = "Tran_Id";

            // Runs only after both objects have loaded their defaults and joined ObjectList.
            RegisterDefaultValues();
            IsOrganizationFilter = (GARRERIAMain.GetConfigValue("Hr_Recruitment.IsFillterOrganization").ToInt32() != 0);
        }

        public Hr_Recruitment_Request_New Hr_Recruitment_New
        {
            get { return hr_Recruitment_New; }
        }
        public Hr_Recruitment_Request_New_Detail Hr_Recruitment_New_Detail
        {
            get { return hr_Recruitment_New_Detail; }
        }

        public override void ChangeTranId()
        {
            base.ChangeTranId();
        }

        /// <summary>
        /// Assigns the MIRORIA_NOT_PERMISSION value to the function permission and does not call
        /// the base method.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Each lookup table is loaded only when DataSet.Tables.IndexOf returns -1. Calling this
        /// method again therefore never adds a second table with the same name.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Hr_Employee") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Employee", "Employee_Id", "");
            }

            if (DataSet.Tables.IndexOf("Dm_TranType") < 0)
            {
                // Only transaction types whose TranModule is 'Dm_Recruitment' are loaded.
                string wherestr1 = "TranModule ='Dm_Recruitment'";
                DataTable dtTranType = (DataTable)GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_TranType", "TranType_Id", "", wherestr1);
            }

            if (DataSet.Tables.IndexOf("Dm_Organization_Post") < 0)
            {
                DataTable dtPost = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Organization_Post", "Post_Id", "");
            }

            if (DataSet.Tables.IndexOf("Dm_Job") < 0)
            {
                // In multi-organization mode, the organization filter is joined to the Activated =
                // 1 condition and is also passed as its own argument. Otherwise only the
                // active-jobs condition is used.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    var where1 = JoinString("Activated = 1", GetOrganizationFilter(), "");
                    DataTable dtJob = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Job", "Job_Id", GetOrganizationFilter(), where1);
                }
                else
                {
                    var where1 = "Activated=1";
                    DataTable dtJob = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Job", "Job_Id", "", where1);
                }

            }

            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // The organisation tables come from copies of tables GARRERIAMain already holds,
                // and are not queried again. A DataTable belongs to only one DataSet, so it must
                // be copied before it is added.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
            }

            if (DataSet.Tables.IndexOf("Dm_Organization_Position") < 0)
            {

                DataTable dtPosition = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Organization_Position", "Organization_Id", "Position_Id");
            }
            if (DataSet.Tables.IndexOf("Job_Tran_Status") < 0)
            {
                // The status table from LoadStatus2 is copied before it is added, following the
                // same rule as the organisation tables above.
                var dt = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy();
                DataSet.Tables.Add(dt);
            }
        }

        /// <summary>
        /// Loads one lookup table chosen by name. The name is upper-cased before it is compared
        /// with upper-case literals, so "dm_job" and "Dm_Job" reach the same branch. A null name
        /// throws at ToUpper. A name that matches no branch loads nothing, and
        /// Dm_Organization_Position and Job_Tran_Status have no branch here.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            var tn = tablename.ToUpper();
            if (tn.EqualIn("PR_HR_EMPLOYEE"))
            {
                if (DataSet.Tables.IndexOf("Pr_Hr_Employee") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Employee", "Employee_Id", "");
                }
            }
            else if (tn.EqualIn("PR_HR_ORGANIZATION"))
            {
                if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
            }
            else if (tn.EqualIn("DM_JOB"))
            {
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // Uses the same organization-dependent filter as the Dm_Job step in LoadDm().
                    var where1 = JoinString("Activated = 1", GetOrganizationFilter(), "");
                    DataTable dtJob = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Job", "Job_Id", GetOrganizationFilter(), where1);
                }
                else
                {
                    var where1 = "Activated=1";
                    DataTable dtJob = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Job", "Job_Id", "", where1);
                }

            }

            else if (tn.EqualIn("DM_ORGANIZATION"))
            {
                if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
                {
                    DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
                }
            }
            else if (tn.EqualIn("DM_TRANTYPE"))
            {
                if (DataSet.Tables.IndexOf("Dm_TranType") < 0)
                {
                    // Uses the same 'Dm_Recruitment' module filter as LoadDm().
                    string wherestr1 = "TranModule ='Dm_Recruitment'";
                    DataTable dtTranType = (DataTable)GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_TranType", "TranType_Id", "", wherestr1);
                }
            }
            else if (tn.EqualIn("DM_ORGANIZATION_POST"))
            {
                if (DataSet.Tables.IndexOf("Dm_Organization_Post") < 0)
                {

                    DataTable dtPost = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Organization_Post", "Post_Id", "");
                }
            }
        }

        /// <summary>
        /// Reloads the lookup tables from the database, then adds fresh copies of the two
        /// organisation tables held by GARRERIAMain.
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadDm, these five LoadLocalizedTable calls have no IndexOf guard, so they
            // run every time RefreshDm is called. This includes loading Dm_Organization and
            // Pr_Hr_Organization from the database.
            DataTable dm_org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Organization", "Organization_Id", "");
            DataTable hr_emp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Employee", "Employee_Id", "");
            DataTable hr_org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Organization", "Organization_Id", "Position_Id");
            DataTable tr_type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_TranType", "TranType_Id", "");
            DataTable post_hr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Organization_Post", "Post_Id", "");

            // Each check uses the TableName of the table held by GARRERIAMain. A copy is added
            // only when no table of that name is already in the DataSet after the loads above.
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (DataSet.Tables.IndexOf(GARRERIAMain.TableDm_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
        }
        public override void AddNewData()
        {
            // ClearData runs before any row is added, and the header row is then created through
            // ObjectList[0].
            ClearData();
            //Add new record into father object: hr_Recruitment_New
            DataRow sub_drHead = ObjectList[0].AddNew();

            // One server timestamp is taken and written to the created and modified fields of both
            // rows, so the header and the detail carry identical stamps.
            DateTime current_time = Functions.GetDateTimeServer(GARRERIAMain);
            string local_network = GARRERIAMain.UserInfo.Local_network;
            sub_drHead["Tran_Id"] = this.TranId;
            sub_drHead["Created_By"] = GARRERIAMain.UserInfo.UserID;
            sub_drHead["Modified_by"] = GARRERIAMain.UserInfo.UserID;
            sub_drHead["Created_on"] = current_time;
            sub_drHead["Modified_on"] = current_time;
            sub_drHead["Created_Comp"] = local_network;
            sub_drHead["Modified_Comp"] = local_network;
            // A transaction number is written only when the config value Hr.AutoGeneratingTranNo
            // converts to true and TranNoField is non-empty. The constructor sets TranNoField to
            // "TranNo". The value comes from the system variable "Hr_Recruitment_Request_New". If
            // either condition fails, the column is left as the defaults set it.
            if (GetConfigValue("Hr.AutoGeneratingTranNo").ToBool())
            {
                if (TranNoField != "")
                {
                    sub_drHead[TranNoField] =
                                    GARRERIAMain.SystemVars.GetSystemVar("Hr_Recruitment_Request_New");
                }
            }

            //Add new record into father object: hr_Recruitment_New_Detail
            DataRow sub_drDetail = ObjectList[1].AddNew();
            // TabItem_Id receives the header's Tran_Id, which was set from this.TranId a few lines
            // above.
            sub_drDetail["TabItem_Id"] = sub_drHead["Tran_Id"];

            sub_drDetail["Created_By"] = GARRERIAMain.UserInfo.UserID;
            sub_drDetail["Modified_by"] = GARRERIAMain.UserInfo.UserID;
            sub_drDetail["Created_on"] = current_time;
            sub_drDetail["Modified_on"] = current_time;
            sub_drDetail["Created_Comp"] = local_network;
            sub_drDetail["Modified_Comp"] = local_network;

            // EndEdit is called once, after both the header and the detail rows are fully stamped.
            EndEdit();
        }


        /// <summary>
        /// The base rules run first. The duplicate check runs only if a header row exists and that
        /// row is not marked Deleted, because reading field values from a deleted DataRow throws
        /// DeletedRowInaccessibleException.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // master object
            if (hr_Recruitment_New.DataTable.Rows.Count > 0)
            {
                if (hr_Recruitment_New.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    CheckDuplicateTranNo();
                }
            }

        }

        /// <summary>
        /// The check is skipped when Hr.IsAllowDuplicateTranNo is true. Otherwise it selects 1 from
        /// the header table for rows with the same Used_For, TranDate and Activated values as
        /// header row 0, and with TranDate inside the current year's bounds. For example, if a
        /// stored row has the same Used_For, the same TranDate and Activated = 1 within this year,
        /// ExecuteScalar returns 1 and the exception is thrown. If no rows match, the result is
        /// null and the check passes.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (hr_Recruitment_New.DataTable.Rows.Count > 0)
            {
                if (hr_Recruitment_New.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    if (!GetConfigValue("Hr.IsAllowDuplicateTranNo").ToBool())
                    {
                        DataRow dr = hr_Recruitment_New.DataTable.Rows[0];

                        // The placeholders come from BuildParameterName so their prefix suits the
                        // database provider. The year bounds are inserted into the SQL as text
                        // from Functions.ParseDate, not as parameters.
                        String[] strSql =
                        {
                            "Select	1 from ", hr_Recruitment_New.TableName,
                            " Where Used_For = ", ((GARRERIAMain)GARRERIAMain).BuildParameterName("Used_For"),
                            " And TranDate = ", ((GARRERIAMain)GARRERIAMain).BuildParameterName("TranDate"),
                            " And Activated = ", ((GARRERIAMain)GARRERIAMain).BuildParameterName("Activated"),
                            " And TranDate between ",
                            Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear),
                            " and ",
                            Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear)
                        };
                        string sqlstr1 = string.Concat(strSql);

                        DbCommand commandCheck1 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr1);
                        GARRERIAMain.DbMain.AddInParameter(commandCheck1, "Used_For", DbType.String,
                                                       dr["Used_For"]);
                        GARRERIAMain.DbMain.AddInParameter(commandCheck1, "TranDate", DbType.String,
                                                       dr["TranDate"]);
                        GARRERIAMain.DbMain.AddInParameter(commandCheck1, "Activated", DbType.Int32,
                                                       dr["Activated"]);
                        object objvalue = GARRERIAMain.DbMain.ExecuteScalar(commandCheck1);

                        // Any non-null, non-DBNull result means at least one matching row was
                        // found.
                        if (objvalue != null && objvalue != DBNull.Value)
                        {
                            // The exception names the header table and the "TranNo" field. Its
                            // message is built from Input_Lable_Code and the trimmed TranDate of
                            // header row 0.
                            throw new GARRERIAException(null, "Error_Data_Duplicate_Main_Object", hr_Recruitment_New.TableName,
                                                   "TranNo", 0,
                                                   GetMessage(GARRERIAConstant.Input_Lable_Code, dr["TranDate"].ToString().Trim()));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This overload adds a Modified_By condition taken from header row 0. It binds the
        /// supplied tranno to the TranDate parameter in place of the row's own TranDate, and uses
        /// tranno in the error message. The guards for a missing or deleted row and for the
        /// allow-duplicate config are the same as in the parameterless version.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (hr_Recruitment_New.DataTable.Rows.Count > 0)
            {
                if (hr_Recruitment_New.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    if (!GetConfigValue("Hr.IsAllowDuplicateTranNo").ToBool())
                    {
                        DataRow dr = hr_Recruitment_New.DataTable.Rows[0];

                        String[] strSql =
                        {
                            "Select	1 from ", hr_Recruitment_New.TableName,
                            " Where Modified_By = ", ((GARRERIAMain)GARRERIAMain).BuildParameterName("Modified_By"),
                            " And Used_For = ", ((GARRERIAMain)GARRERIAMain).BuildParameterName("Used_For"),
                            " And TranDate = ", ((GARRERIAMain)GARRERIAMain).BuildParameterName("TranDate"),
                            " And Activated = ", ((GARRERIAMain)GARRERIAMain).BuildParameterName("Activated"),
                            " And TranDate between ",
                            Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear),
                            " and ",
                            Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear)
                        };
                        string sqlstr1 = string.Concat(strSql);

                        DbCommand commandCheck1 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr1);
                        GARRERIAMain.DbMain.AddInParameter(commandCheck1, "Modified_By", DbType.Int32,
                                                       dr["Modified_By"]);
                        GARRERIAMain.DbMain.AddInParameter(commandCheck1, "Used_For", DbType.String,
                                                       dr["Used_For"]);
                        // This call binds the caller's tranno, not dr["TranDate"], to the TranDate
                        // placeholder.
                        GARRERIAMain.DbMain.AddInParameter(commandCheck1, "TranDate", DbType.String, tranno);
                        GARRERIAMain.DbMain.AddInParameter(commandCheck1, "Activated", DbType.Int32,
                                                       dr["Activated"]);
                        object objvalue = GARRERIAMain.DbMain.ExecuteScalar(commandCheck1);

                        if (objvalue != null && objvalue != DBNull.Value)
                        {
                            throw new GARRERIAException(null, "Error_Data_Duplicate_Main_Object", hr_Recruitment_New.TableName,
                                                   "TranNo", 0,
                                                   GetMessage(GARRERIAConstant.Input_Lable_Code, tranno));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers three Hr config entries. Each default is true when the current ConfigValue
        /// converts to a nonzero integer, so "1" gives true and "0" gives false. The third entry
        /// reads Hr.TypeIIsAmountOneMonth, and nothing else in this class uses it.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue(GARRERIAConstant.AUTO_GENERATING_TRANNO, "Hr", (ConfigValue("Hr.AutoGeneratingTranNo").ToInt32() != 0));
            InsertConfigValue(GARRERIAConstant.ALLOW_DUPLICATE_TRANNO, "Hr", (ConfigValue("Hr.IsAllowDuplicateTranNo").ToInt32() != 0));
            InsertConfigValue(GARRERIAConstant.WAGEONE_CONFIG, "Hr", (ConfigValue("Hr.TypeIIsAmountOneMonth").ToInt32() != 0));
        }

        #endregion
    }
}
