/*
 * Business object for the detail rows of a new recruitment request, one row per applicant, stored
 * in the Hr_Recruitment_Request_New_Detail table and tied to its parent through rrnd_rrn_key. The
 * object loads these rows into the shared DataSet by one of four queries: all rows, one parent
 * key, a list of parent keys, or an empty schema only. LoadOtherDm adds the lookup tables that
 * CheckBusinessRules reads, so it must have run before validation. AddNew and EndEdit stamp the
 * user, server time and network name on rows as they are created and saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.HRMBusiness.Recruitment
{
    /// <summary>
    /// Every query goes through TableName, and DataTable is re-pointed at DataSet.Tables[TableName]
    /// after each load, so callers should read DataTable only after a Load method.
    /// </summary>
    public class Hr_Recruitment_Request_New_Detail : ObjectBase
    {
        /// <summary>
        /// Parent key or keys used to filter loads: LoadData takes it as a single rrnd_rrn_key
        /// value, and LoadDataByListFrKey passes it through PopulateString and appends the result
        /// right after "in".
        /// </summary>
        public string FrKey = string.Empty;
        /// <summary>
        /// Loads data before LoadFields, so FrKey and Condittion are still at their initial values
        /// here and the first load is unfiltered unless the base sets Condittion.
        /// </summary>
        public Hr_Recruitment_Request_New_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Recruitment_Request_New_Detail")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the query and only describes the fields, leaving the caller to choose
        /// a load method such as LoadEmptyData or LoadDataByFrkey.
        /// </summary>
        public Hr_Recruitment_Request_New_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Recruitment_Request_New_Detail")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller already holds and runs no query, so its rows and lookup
        /// tables are whatever that DataSet contains.
        /// </summary>
        public Hr_Recruitment_Request_New_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Recruitment_Request_New_Detail", false)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on every call, so calling LoadFields twice does not duplicate
            // entries; rrnd_rrn_key is not in it even though loads filter on it.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_applicant", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_birthday", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_address", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_er_key", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_sx_key", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_scmj_telephone_number", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_lci_month", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_lci_interview_day", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_cjo_skills", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_cjt_education", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ftk_relative_same_company", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ftk_other_company", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ehr_receive_date", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ehr_ini_date", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ehr_ini_semination", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ecj_job_position", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ecj_job_level_skill", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ecvc_classification", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_eno_nationality", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_erl_receiver_level", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_erc_receiver_content", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_elim_login_mail", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_elen_line_number", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_esd_system_dept", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_esa_salary", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_enlc_label", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ecc_computer", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_exiu_id_uniform", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_edie_dining_in_evrd", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_erd_receive_date", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modi_userid", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modi_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Post_userid", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Post_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Local_modi_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Local_post_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_as_skin", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ear_receive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_uid_uniform_desc", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ts_tools", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_or_register_deadline", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_csi_created_username", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_ici_interviewer", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrnd_si_socialinsurance", DbType.String, false));



            // These are the six audit columns that AddNew and EndEdit fill in themselves.
            ExcludedFieldList = "Modi_userid,Modi_date,Post_userid,Post_date,Local_modi_id,Local_post_id";
        }
        /// <summary>
        /// Ham tra ve cac DataTable khac
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet does not already have it, so repeated
            // calls and shared DataSets do not add a second table of the same name, which
            // DataTableCollection.Add would reject.
            if (DataSet.Tables.IndexOf("Dm_hr_recruit_request") < 0)
            {
                DataTable dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_hr_recruit_request", "rr_key", "rr_full_name");
            }
            if (DataSet.Tables.IndexOf("Dm_Branch_Shop") < 0)
            {
                DataTable dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Branch_Shop", "bs_key", "bs_full_name");
            }
            if (DataSet.Tables.IndexOf("Hr_Recruitment_Request_New_Receipt") < 0)
            {
                DataTable dmtable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Recruitment_Request_New_Receipt", "rrnr_key", "rrnr_code");
            }
            // Unlike the others, the sex lookup is built by Hr_Employee_Sex.Dm_Sex and added as
            // is, not through LoadLocalizedTable.
            if (DataSet.Tables.IndexOf("Dm_sex") < 0)
            {
                DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(GARRERIAMain));
            }
            // CheckBusinessRules looks up rrnd_er_key in this table and rrnd_rrn_key in
            // Dm_hr_recruit_request, so both must be present and keyed on those columns for
            // Rows.Contains to work.
            if (DataSet.Tables.IndexOf("Hr_Employee_Request") < 0)
            {
                DataTable dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Request", "er_key", "er_code");
            }
            if (DataSet.Tables.IndexOf("Dm_Job_Position") < 0)
            {
                DataTable dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job_Position", "jp_key", "jp_full_desc");
            }
        }
        /// <summary>
        /// Ham nay nap cau truc bang rong vao dataset
        /// </summary>
        public override void LoadEmptyData()
        {
            // The always-false condition returns the columns with no rows, giving an empty table
            // ready for AddNew.
            string sql = "select * from " + this.TableName + " where 1=0";
            DbCommand aCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first keeps rows from an earlier load from staying in the table next to the
            // new result.
            if (this.DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(aCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Only this load method brings in the lookup tables; after the other loads,
            // LoadOtherDm must be called separately before validation.
            LoadOtherDm();
        }
        /// <summary>
        /// Ham nay nap du lieu vao dataset theo khoa cha
        /// </summary>
        /// <param name="fr_key"></param>
        public override void LoadDataByFrkey(object fr_key)
        {

            if (this.DataTable != null)
            {
                DataTable.Clear();
            }
            // Rows come back in Post_date order, which AddNew and EndEdit set from server time, so
            // they appear in the order they were entered.
            string sql = SQLUtil.Select(TableName, GARRERIAMain.PopulateManager.PopulateOutFieldList()) + " where 1=1 And rrnd_rrn_key =@rrnd_rrn_key Order by Post_date";
            DbCommand aCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The key is turned into a Guid through its string form, so it must be a Guid or a
            // string in a format Guid accepts, otherwise the constructor throws before any query
            // runs.
            GARRERIAMain.DbMain.AddInParameter(aCmd, "rrnd_rrn_key", this.IdFieldType, new Guid(fr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(aCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Loads the detail rows of several parents at once, using FrKey as the key list rather
        /// than a method argument.
        /// </summary>
        public void LoadDataByListFrKey()
        {
            if (this.DataTable != null)
            {
                DataTable.Clear();
            }
            string sql = SQLUtil.Select(TableName, GARRERIAMain.PopulateManager.PopulateOutFieldList()) + " where 1=1 And rrnd_rrn_key in " + GARRERIA.Base.Utilities.Functions.PopulateString(FrKey) + "";
            DbCommand aCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(aCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Ham nap du lieu vao dataset
        /// </summary>
        public override void LoadData()
        {
            string sql = SQLUtil.Select(TableName, GARRERIAMain.PopulateManager.PopulateOutFieldList());
            // The FrKey filter is applied first and Condittion is added after it, so both narrow
            // the same result when set.
            if (!string.IsNullOrEmpty(FrKey)) sql = SQLUtil.Condition(sql, "rrnd_rrn_key", FrKey, "AND");
            if (!string.IsNullOrEmpty(Condittion))
            {
                sql = SQLUtil.Condition(sql, Condittion);
            }

            DbCommand aCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(aCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Ham nay de kiem tra tinh hop le cua du lieu
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            //Dieu kiem tra tra neu ket dieu kiem sai bao loi
            int aRowIndex = GARRERIAException.ROW_INDEX_NULL;
            // The first row that fails stops validation with an exception, and aRowIndex tells the
            // caller which row it was.
            foreach (DataRow aRow in DataTable.Rows)
            {
                // Deleted rows are skipped because their current values can no longer be read; for
                // example, a row whose rrnd_er_key is "  " trims to empty and fails before any
                // lookup.
                if (aRow.RowState != DataRowState.Deleted && (string.IsNullOrEmpty(aRow["rrnd_er_key"].ToString().Trim()) || !DataSet.Tables["Hr_Employee_Request"].Rows.Contains(aRow["rrnd_er_key"])))
                {
                    throw new GARRERIAException(null, "Dm_hr_recruit_request không có mã nợ ", this.TableName, "rrnd_er_key", aRowIndex);
                }
                // The parent key must be non-blank and must match a row in Dm_hr_recruit_request.
                if (aRow.RowState != DataRowState.Deleted && (string.IsNullOrEmpty(aRow["rrnd_rrn_key"].ToString().Trim()) || !DataSet.Tables["Dm_hr_recruit_request"].Rows.Contains(aRow["rrnd_rrn_key"])))
                {
                    throw new GARRERIAException(null, "Dm_hr_recruit_request không có mã nợ ", this.TableName, "rrnd_rrn_key", aRowIndex);
                }
                // The counter advances for deleted rows too, so it follows the row's position in
                // DataTable.Rows.
                aRowIndex += GARRERIAException.ROW_INDEX_INCRE;
            }
        }
        public override DataRow AddNew()
        {
            // The base creates the row; both the post and modify audit columns are then set to the
            // same user, time and network name.
            DataRow dr = base.AddNew();
            string strUserid = GARRERIAMain.UserInfo.UserID;
            // Server time is used so that all clients stamp rows against one clock.
            DateTime dtmDate = Functions.GetDateTimeServer(GARRERIAMain);
            string localName = GARRERIAMain.UserInfo.Local_network;
            dr["Modi_userid"] = strUserid;
            dr["Post_userid"] = strUserid;
            dr["Modi_date"] = dtmDate;
            dr["Post_date"] = dtmDate;
            dr["Local_modi_id"] = localName;
            dr["Local_post_id"] = localName;
            return dr;
        }

        public override void EndEdit()
        {
            int aRowIndex = GARRERIAException.ROW_INDEX_NULL;
            // One timestamp is taken for the whole pass, so every row saved together gets the same
            // Modi_date and Post_date.
            DateTime dtmDate = Functions.GetDateTimeServer(GARRERIAMain);
            string localName = GARRERIAMain.UserInfo.Local_network;
            foreach (DataRow aRow in DataTable.Rows)
            {
                if (IsValidRow(aRow))
                {
                    //Neu dong du lieu moi them hoac la dong add moi cap nhat thong tin ngay nhap
                    if (aRow.RowState == DataRowState.Added)
                    {
                        // Added rows are addressed through the running counter aRowIndex rather
                        // than aRow, and their post stamp is refreshed to the moment of saving.
                        DataTable.Rows[aRowIndex]["Post_userid"] = GARRERIAMain.UserInfo.UserID;
                        DataTable.Rows[aRowIndex]["Post_date"] = dtmDate;
                        DataTable.Rows[aRowIndex]["Local_post_id"] = localName;
                    }
                    // Ending the edit first turns pending changes into a Modified state, so a row
                    // still in edit mode is counted as changed by the check below.
                    aRow.EndEdit();
                    // Unchanged rows keep their old modify stamp; only new or edited rows get the
                    // current user, time and network name.
                    if (aRow.RowState == DataRowState.Added || aRow.RowState == DataRowState.Modified)
                    {
                        aRow["Modi_userid"] = GARRERIAMain.UserInfo.UserID;
                        aRow["Modi_date"] = dtmDate;
                        aRow["Local_modi_id"] = localName;
                    }
                }
                aRowIndex += GARRERIAException.ROW_INDEX_INCRE;
            }
        }
        /// <summary>
        /// Ham nay set vai tro cho ham
        /// </summary>
        public override void SetRole()
        {
            // Assigns the CRUD_HR_RECRUITMENT_REQUEST_NEW_DETAIL entry of
            // MIRORIAFunctionCollection as this object's role.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_RECRUITMENT_REQUEST_NEW_DETAIL;
        }
    }
}
