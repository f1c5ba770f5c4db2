/*
 * Loads, validates and stamps recruitment request records held in a shared DataSet under
 * TableName. Every constructor registers the column metadata through LoadFields, and some also
 * load records first. The loaders (LoadEmptyData, LoadDataByStep, LoadDataByID, LoadDataApprover)
 * replace the rows of the main table. All but LoadEmptyData then call LoadDetails, which folds
 * detail rows into summary columns on each request row. LoadOtherDm adds lookup tables to the same
 * DataSet, at most once per table name. LoadDataByStep reads the public filter fields, so callers
 * set those before calling it. AddNew and EndEdit stamp audit columns with server time, and
 * SendEmailNofify picks a mail template from the row's transaction status.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Linq;
using GARRERIA.HRMBusiness.Hrm_Job;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_Request_New : ObjectBase
    {
        #region Fields
        /// <summary>
        /// Start of the date window that LoadDataByStep applies only when ListPrKey is empty.
        /// Together with mDay_End it defaults to today, which gives a one-day window if neither is
        /// set.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        /// <summary>
        /// End of the same window. Both dates go through Functions.ParseDate before being spliced
        /// into the query text.
        /// </summary>
        public DateTime mDay_End = DateTime.Today;
        /// <summary>
        /// Extra organisation filter, applied only when UserType is TransactionType.BROWSER and
        /// this value is non-empty.
        /// </summary>
        public string Pr_Org_Id = string.Empty;
        /// <summary>
        /// Compared with TransactionType.CHECKER and TransactionType.BROWSER in LoadDataByStep. Any
        /// other value, including the empty default, adds neither role filter.
        /// </summary>
        public string UserType = string.Empty;
        /// <summary>
        /// When non-empty it replaces the posting-date window entirely, so the two filters never
        /// apply together.
        /// </summary>
        public string ListPrKey = string.Empty;
        /// <summary>
        /// When non-empty it is appended to the query through the Csi.EmpPosCat fragment.
        /// </summary>
        public string Status = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Loads the records first and then builds the field list, the same order the other loading
        /// constructor uses.
        /// </summary>
        public Hr_Recruitment_Request_New(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIA.HRMBusiness.RECTable.HR_RECRUITMENT_REQUEST)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty true skips LoadData, leaving no records, but the field list is still
        /// built.
        /// </summary>
        public Hr_Recruitment_Request_New(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIA.HRMBusiness.RECTable.HR_RECRUITMENT_REQUEST)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Behaves like the two-argument form, and also hands nodanhmuc to the base constructor.
        /// </summary>
        public Hr_Recruitment_Request_New(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, GARRERIA.HRMBusiness.RECTable.HR_RECRUITMENT_REQUEST, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet supplied by the caller without loading anything. The last base argument
        /// is true for every tranId except the exact string "0".
        /// </summary>
        public Hr_Recruitment_Request_New(GARRERIAMain ftsmain, DataSet ds, string tranId)
            : base(ftsmain, ds, GARRERIA.HRMBusiness.RECTable.HR_RECRUITMENT_REQUEST, tranId != "0")
        {
            LoadFields();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Nạp thông tin chi tiết các trường của bảng dữ liệu
        /// </summary>
        /// <LastestActionInformation>
        ///		Create new : 17/09/2015 </param>
        /// </LastestActionInformation>
        public override void LoadFields()
        {
            // Creating a new list on each call means calling LoadFields again replaces the
            // registrations rather than duplicating them. The fourth argument is false only for
            // Rec_request_id, Emp_id, Rec_request_org_id, Pr_org_position_key, Emp_pos_cat,
            // Is_foreign_lang and Send_apply_notificating_person, and true for every other column.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_request_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emp_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_request_org_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_org_position_key", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emp_pos_cat", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_request_code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_probationer_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_request_desc", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_requester", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Desc_of_rec", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emp_requirement", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_foreign_lang", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lang_id_foreign", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rank_lang_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Proc_data", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Checker", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approver", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comments", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creator_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_ip_address", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_ip_address", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modifier_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_transfer_source", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Source_rec_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_address_org", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_org", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_org", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approver_text", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Checker_text", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_org_text", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_org_text", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Av_salary", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_place_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Posting_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_request_org_text", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pos_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tran_status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Apply_status", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Send_apply_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Send_apply_notificating_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Send_apply_notificating_person", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Send_apply_notificating_to_email", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_desc", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_4", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_5", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_6", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_7", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_8", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_9", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_10", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_11", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_12", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ref_1_txt", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_COUNT", DbType.Int32, true));
            // Both names listed here are absent from the registrations above. The value is a
            // single comma-separated string.
            ExcludedFieldList = "APPROVE_STATUS,CHECK_STATUS";
        }

        /// <summary>
        /// Nạp dữ liệu rỗng vào
        /// </summary>
        /// <LastestActionInformation>
        ///		Create new : 17/09/2015 </param>
        /// </LastestActionInformation>
        public override void LoadEmptyData()
        {
            // The leading (1=2) makes the whole WHERE clause false, so the query returns the
            // table's columns with no rows. The subquery conditions cannot change that outcome.
            string strCommand = "SELECT * FROM " + TableName + " WHERE "
                                + " (1=2) "
                                + " AND (Rec_request_id IN (SELECT Rec_request_id FROM " + Hr_Recruitment_Req_Position_Det.TABLE_NAME + " WHERE 1=2))"
                                + " AND (Rec_request_id IN (SELECT Rec_request_id FROM " + Hr_Recruitment_Req_Experience_Det.TABLE_NAME + " WHERE 1=2))"
                                + " AND (Rec_request_id IN (SELECT Rec_request_id FROM " + Hr_Recruitment_Req_Briefs_Det.TABLE_NAME + " WHERE 1=2))"
                                + " AND (NVL(Status,'A')<>'T')"
                                + " AND (Rec_request_id IN (SELECT Rec_request_id FROM " + Hr_Recruitment_Req_Utility_Det.TABLE_NAME + " WHERE 1=2))";
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // Clearing first keeps rows from an earlier load out of the table that is about to be
            // refilled.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            // Re-read from the DataSet, because the load may have created the table.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup table is added at all. Each table below is guarded
            // by IndexOf, so repeated calls add each name only once. This avoids the
            // duplicate-name exception that DataSet.Tables.Add raises.
            if (!NoDanhmuc)
            {
                //Statuss
                if (DataSet.Tables.IndexOf(Job_Tran_Status.TABLE_NAME) < 0)
                {
                    // Copy gives this DataSet its own table, because a DataTable can belong to
                    // only one DataSet at a time.
                    var tbl = Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy();
                    DataSet.Tables.Add(tbl);
                }

                if (DataSet.Tables.IndexOf(Hr_Work_Place.TABLE_NAME) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Work_Place.TABLE_NAME, Hr_Work_Place.WORK_PLACE_ID, Hr_Work_Place.WORK_PLACE_DESC);
                }

                if (DataSet.Tables.IndexOf(Hr_Report_Unit.TABLE_NAME) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Report_Unit.TABLE_NAME, Hr_Report_Unit.REP_UNIT_ID, Hr_Report_Unit.REP_UNIT_DESC);
                }

                if (DataSet.Tables.IndexOf(Emp_pos_cats.TABLE_NAME) < 0)
                {
                    // The same EMP_POS_CAT column is passed as both the key and the description
                    // argument.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Emp_pos_cats.TABLE_NAME, Emp_pos_cats.EMP_POS_CAT, Emp_pos_cats.EMP_POS_CAT);
                }

                if (DataSet.Tables.IndexOf(Asset_code.TABLE_NAME) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Asset_code.TABLE_NAME, Asset_code.ASSET_CODE_ID, Asset_code.ASSET_CODE_DESC);
                }

                if (DataSet.Tables.IndexOf(Hr_Country_Location.TABLE_NAME) < 0)
                {
                    // The query template is filled with the business code and the current user's
                    // organisation list, which goes through Functions.PopulateString.
                    string strCommand = string.Format(Hr_Country_Location.REC_REQUEST_ORG,
                        Dm_Job_Tran.REC_REQUEST_ORG, Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                    DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(com, Hr_Country_Location.TABLE_NAME);
                    DataSet.Tables.Add(tbl);
                }

                if (DataSet.Tables.IndexOf(Hr_Recruitment_Request_New.DM_REC_STEP) < 0)
                {
                    // The step query is joined from three pieces: the base query, the business
                    // code and the ordering clause, with no separator added between them.
                    string strStepCommand = string.Concat(Hr_Recruitment_Request_New.DM_REC_STEP_QUERY,
                        Dm_Job_Tran.REC_REQUEST_ORG, Hr_Recruitment_Request_New.DM_REC_STEP_ORDER);
                    DbCommand stepCom = GARRERIAMain.DbMain.GetSqlStringCommand(strStepCommand);
                    DataTable stepTbl = GARRERIAMain.DbMain.LoadDataTable(stepCom, Hr_Recruitment_Request_New.DM_REC_STEP);
                    DataSet.Tables.Add(stepTbl);
                }

                // Divisions are added last. None of the lookups depend on each other, so the order
                // of these blocks does not matter.
                if (DataSet.Tables.IndexOf(Hr_Divisions.TABLE_NAME) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Divisions.TABLE_NAME, Hr_Divisions.PR_DIVISION_ID, Hr_Divisions.NAME);
                }
            }
        }

        /// <summary>
        /// Builds the main list query from the filter fields and the current user's step
        /// configuration, loads it into the main table, then fills the summary columns. Unlike
        /// LoadDataByID, it does not call LoadOtherDm.
        /// </summary>
        public void LoadDataByStep()
        {
            DbCommand com = null;

            string strTopUnderLine = string.Empty;
            string strConditionsDm = string.Empty;
            // Resolves the current employee's step for the REC_REQUEST_ORG business. This supplies
            // the checker and approver tables and the organisation list used below. The step is
            // fetched on every call, even when its tables are already present.
            JobOfferManagement.Job_Step step = Job_Tran_Config.GetReverseOrg(GARRERIAMain, Dm_Job_Tran.REC_REQUEST_ORG/*business*/, GARRERIAMain.UserInfo.EmployeeId, "");

            // Each step table is added only on the first call. Later calls keep the existing
            // tables even if the step result has changed.
            if (DataSet.Tables.IndexOf(Job_Step.DM_CHECKER) < 0)
            {
                DataSet.Tables.Add(step.Dm_Checker);
            }

            if (DataSet.Tables.IndexOf(Job_Step.DM_APPROVER) < 0)
            {
                DataSet.Tables.Add(step.Dm_Approver);
            }

            // Empty entries are dropped, so a list such as "A,B," yields A and B with no blank
            // item.
            var lstSource = step.listPrOrg.Split(',').Where(s => !string.IsNullOrEmpty(s)).ToList();
            var lstDes = GARRERIAMain.UserInfo.ListPrOrganizationID.Split(',').Where(s => !string.IsNullOrEmpty(s)).ToList();
            // This is an intersection of the step's organisations and the user's. For example, a
            // step list of A,B,C and a user list of B,C,D give "B,C". A value repeated in either
            // list is matched once per pairing, so it can appear more than once in the result. No
            // overlap gives an empty string.
            List<string> lstMatch = new List<string>();
            foreach (var str in lstSource)
            {
                foreach (var item in lstDes)
                {
                    if (str == item)
                    {
                        lstMatch.Add(str);
                    }
                }
            }
            strTopUnderLine = string.Join(",", lstMatch);

            // The organisation table is built from the first call's intersection only. Later calls
            // reuse it unchanged.
            if (DataSet.Tables.IndexOf(Hr_Recruitment_Request_New.DM_REC_REQUEST_ORG) < 0)
            {
                string strCommand = string.Format(Hr_Divisions.REC_REQUEST_ORG, Functions.PopulateString(strTopUnderLine));
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(command, Hr_Recruitment_Request_New.DM_REC_REQUEST_ORG);
                DataSet.Tables.Add(tbl);
            }

            // The query starts from QueryStep1. Checkers get a condition on their own employee id,
            // browsers get a clause assembled from QueryStep2 to QueryStep4 plus the WITHDRAW and
            // DRAFT status codes and the intersected organisations, and any other user type keeps
            // the bare base query.
            strConditionsDm = CommandString.QueryStep1;
            // Check user type is checker
            if (UserType == TransactionType.CHECKER)
            {
                strConditionsDm = string.Concat(strConditionsDm, Csi.AndChecker, GARRERIAMain.UserInfo.EmployeeId, Csi.EndValue);
            }
            else if (TransactionType.BROWSER == UserType)
            {
                var dms = new string[]{ strConditionsDm,
                                        CommandString.QueryStep2,
                                        Job_Tran_Status.WITHDRAW,
                                        CommandString.QueryStep3,
                                        Job_Tran_Status.DRAFT,
                                        CommandString.QueryStep4,
                                        Functions.PopulateString(strTopUnderLine)};

                strConditionsDm = string.Concat(dms);
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    // This narrows the browser query further to a single organisation.
                    strConditionsDm = string.Concat(strConditionsDm, Csi.PrOrgId, Functions.PopulateString(Pr_Org_Id), Csi.EndValue);
                }
            }

            // ListPrKey accept multiple value
            // Add list prKey
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                // A non-empty ListPrKey is wrapped between Csi.SourceRecId and Csi.EndList.
                strConditionsDm = string.Concat(strConditionsDm, Csi.SourceRecId, Functions.PopulateString(ListPrKey), Csi.EndList);
            }
            else
            {
                // The date range is assembled as Csi.AndLE, the start date, Csi.ColPostingDate and
                // the end date, with both dates passed through Functions.ParseDate.
                var dms = new string[]{strConditionsDm,
                                        Csi.AndLE,
                                        Functions.ParseDate(mDay_Start),
                                        Csi.ColPostingDate,
                                        Functions.ParseDate(mDay_End)};

                strConditionsDm = string.Concat(dms);
            }

            // Add Status
            if (!string.IsNullOrEmpty(Status))
            {
                strConditionsDm = string.Concat(strConditionsDm, Csi.EmpPosCat, Functions.PopulateString(Status), Csi.EndValue);
            }

            // Add Condition
            if (Condittion.Length > 1)
            {
                // Only a Condittion longer than one character is appended, placed after another
                // Csi.ColPostingDate fragment. An empty or one-character value is ignored.
                strConditionsDm = string.Concat(strConditionsDm, Csi.ColPostingDate, Condittion);
            }

            // Order by
            strConditionsDm = string.Concat(strConditionsDm, CommandString.QueryStep5);

            // QueryStep5 has already been appended by this point, so the command text is complete.
            com = GARRERIAMain.DbMain.GetSqlStringCommand(strConditionsDm);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The summary columns are filled after the table reference is refreshed, because
            // LoadDetails writes into these same rows.
            LoadDetails(DataTable);
        }

        /// <summary>
        /// Load dữ liệu dựa vào ID, đổ vào DataTalbe
        /// </summary>
        /// <param name="idvalue">ID của yêu cầu tuyển dụng</param>
        /// <LastestActionInformation>
        ///		Create new : 17/09/2015 </param>
        /// </LastestActionInformation>
        public override void LoadDataByID(object idvalue)
        {
            // The id is converted to text, passed through Functions.PopulateString and placed
            // inside single quotes to match Rec_request_id.
            string strCommand = string.Format(@"SELECT * FROM {0} WHERE Rec_request_id='{1}'",
               TableName, Functions.PopulateString(idvalue.ToString()));
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // The check goes through DataSet.Tables rather than the DataTable property, so it also
            // covers a table created by another loader.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Details are filled before the lookups are added. Neither step depends on the other.
            LoadDetails(DataTable);

            LoadOtherDm();
        }
        #endregion Public methods

        #region Email

        public void SendEmailNofify(GARRERIAMain GarreriaMain, DataRow row, string Receivers)
        {
            // The method returns without sending when Job_Tran_Config.IsSendEmail refuses this
            // transaction id, recruiter and transaction code.
            if (!Job_Tran_Config.IsSendEmail(GARRERIAMain, row[Hr_Recruitment_Request_New.REC_TRAN_ID].ToString(), row[Hr_Recruitment_Request_New.RECRUITER].ToString(), row[Hr_Recruitment_Request_New.REC_TRAN_CODE].ToString()))
                return;

            string Contents = string.Empty;
            // The template is looked up by this object's TableName.
            TemplateService pTemp = Job_Tran_Config.GetTemplateService(GarreriaMain, TableName);
            string REc_Form_Name = GARRERIA.HRMBusiness.Hrm_Job.Dm_Job_Tran.REC_REQUEST_ORG;
            string Rec_Form_ID = row[Hr_Recruitment_Request_New.REC_REQUEST_ID].ToString();
            string Rec_Create = row[Hr_Recruitment_Request_New.RECRUITER].ToString();
            string Status = row[Hr_Recruitment_Request_New.TRAN_STATUS].ToString();
            // The template comes from the row's transaction status. A status other than CANCEL,
            // CHECK, CHECKED or APPROVED leaves Contents as an empty string, and that empty string
            // is still passed on.
            if (Status == Job_Tran_Status.CANCEL)
                Contents = pTemp.template_canceled;
            else if (Status == Job_Tran_Status.CHECK)
                Contents = pTemp.template_submited;
            else if (Status == Job_Tran_Status.CHECKED)
                Contents = pTemp.template_checked;
            else if (Status == Job_Tran_Status.APPROVED)
                Contents = pTemp.template_approved;

            // Loads employee rows for the receiver list, after the list has gone through
            // Functions.PopulateString.
            var str = string.Format(CommandString.LoadEmployee, Functions.PopulateString(Receivers));
            DbCommand Command = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            DataTable Tbl = GarreriaMain.DbMain.LoadDataTable(Command, CommandString.TableEmp);

            // The service receives the request id, the receivers with their employee rows, the
            // business code, the recruiter and the chosen template text.
            bool Result = Job_Tran_Config.SendEmail_Service(GarreriaMain, TableName, Rec_Form_ID, Receivers, Tbl, REc_Form_Name, Rec_Create, Contents);
        }
        #endregion Email

        /// <summary>
        /// Kiểm tra mã và tên không được trống
        /// </summary>
        /// <LastestActionInformation>
        ///		Create new : 17/09/2015 </param>
        /// </LastestActionInformation>
        public override void CheckBusinessRules()
        {
            // Base rules run first, so their exceptions come before these checks.
            base.CheckBusinessRules();
            // The counter is 1-based and advances for every row, including deleted ones. The
            // reported number therefore matches the row's position in the table. For example, with
            // rows ok, deleted, blank code, the error reports 3.
            int i = 1;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // A code made only of whitespace counts as blank. The first failing row
                    // throws, and no later rows are checked.
                    if (row[Hr_Recruitment_Request_New.REC_REQUEST_CODE].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException
                            (null, ErrorKey.UnitIDIsEmpty, TableName, Hr_Recruitment_Request_New.REC_REQUEST_CODE, i);
                    }
                    // The organisation check runs only after the code check has passed for that
                    // row.
                    if (row[Hr_Recruitment_Request_New.REQUEST_ORG_ID].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException
                            (null, ErrorKey.UnitNameIsEmpty, TableName, Hr_Recruitment_Request_New.REQUEST_ORG_ID, i);
                    }
                }
                i += 1;
            }
        }

        /// <summary>
        /// Thêm row mới, gán giá trị mặc định cho creater_id, modifier_id, created_date, modified_date
        /// </summary>
        /// <returns></returns>
        /// <LastestActionInformation>
        ///		Create new : 17/09/2015 </param>
        /// </LastestActionInformation>
        public override DataRow AddNew()
        {
            // Creation and modification stamps get the same server time and network value, so a
            // new row starts with matching pairs.
            DataRow row = base.AddNew();
            string strUserId = GARRERIAMain.UserInfo.UserID;
            // Server time is used instead of the local clock, so all clients stamp from one
            // source.
            DateTime curDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            string strLocalNetwork = GARRERIAMain.UserInfo.Local_network;
            row[Hr_Recruitment_Request_New.CREATOR_ID] = strUserId;
            row[Hr_Recruitment_Request_New.MODIFIER_ID] = strUserId;
            row[Hr_Recruitment_Request_New.CREATED_DATE] = curDate;
            row[Hr_Recruitment_Request_New.MODIFIED_DATE] = curDate;
            row[Hr_Recruitment_Request_New.CREATED_IP_ADDRESS] = strLocalNetwork;
            row[Hr_Recruitment_Request_New.MODIFIED_IP_ADDRESS] = strLocalNetwork;
            return row;
        }

        /// <summary>
        /// Cập nhật giá trị modifier_id, modified_date
        /// </summary>
        /// <returns></returns>
        /// <LastestActionInformation>
        ///		Create new : 17/09/2015 </param>
        /// </LastestActionInformation>
        public override void EndEdit()
        {
            // The server time is fetched once, so every row modified in this call receives the
            // same timestamp.
            DateTime curDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            string strLocalNetwork = GARRERIAMain.UserInfo.Local_network;
            foreach (DataRow row in DataTable.Rows)
            {
                // Rows rejected by IsValidRow are neither stamped nor ended.
                if (this.IsValidRow(row))
                {
                    // Only rows already in the Modified state get the modifier stamps. Added rows
                    // keep the values set by AddNew.
                    if (row.RowState == DataRowState.Modified)
                    {
                        row[Hr_Recruitment_Request_New.MODIFIER_ID] = GARRERIAMain.UserInfo.UserID;
                        row[Hr_Recruitment_Request_New.MODIFIED_DATE] = curDate;
                        row[Hr_Recruitment_Request_New.MODIFIED_IP_ADDRESS] = strLocalNetwork;
                    }
                    // EndEdit is called on every valid row, stamped or not.
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Gán giá trị role name
        /// </summary>
        /// <returns></returns>
        /// <LastestActionInformation>
        ///		Create new : 17/09/2015 </param>
        /// </LastestActionInformation>
        public override void SetRole()
        {
            // Links this object to the CRUD_HR_RECRUITMENT_REQUEST_NEW entry of
            // MIRORIAFunctionCollection.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_RECRUITMENT_REQUEST_NEW;
        }

        #region Xử lý trên CRGV
        /// <summary>
        /// Nạp dữ liệu cho grid
        /// </summary>
        /// <param name="dt">Bảng chứa item rec_request_id</param>
        public void LoadDetails(DataTable dt)
        {
            string ReqId = string.Empty;

            // Every row must hold a non-null Guid in Rec_request_id, because Field<Guid> cannot
            // read a null. Two rows give "id1,id2", and an empty table gives an empty string.
            ReqId = string.Join(",", dt.AsEnumerable().Select(r => r.Field<Guid>("Rec_request_id").ToString()).ToArray());
            // kiểm tra query nào, mặc định là position
            string query = Hr_Recruitment_Request_Detail.R_POSITION_QUERY1;

            // The id filter is added only when the main table has an OBJECT_TYPE column. The check
            // is made on the DataTable property, not on dt. CHARINDEX accepts a detail row
            // whenever its id text occurs anywhere in the joined list.
            if (DataTable != null && DataTable.Columns.IndexOf("OBJECT_TYPE") >= 0)
            {
                query = query + " and CHARINDEX(CONVERT(NVARCHAR(36), a.rec_request_id), @ReqId) > 0";
            }

            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The ReqId parameter is bound even when the query text does not reference it.
            GARRERIAMain.DbMain.AddInParameter(com, "ReqId", DbType.String, ReqId);

            // Old detail rows are cleared so that the per-request Select below sees only this
            // load's results.
            if (DataSet.Tables[Hr_Recruitment_Request_Detail.R_REQUEST_DETAIL] != null)
            {
                DataSet.Tables[Hr_Recruitment_Request_Detail.R_REQUEST_DETAIL].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, Hr_Recruitment_Request_Detail.R_REQUEST_DETAIL);
            DataTable tbl = DataSet.Tables[Hr_Recruitment_Request_Detail.R_REQUEST_DETAIL];

            foreach (DataRow rec in dt.Rows)
            {
                // The filter is built from Csi.strIdEqual with the detail id column, the request
                // id and Csi.And.
                DataRow[] rows = tbl.Select(
                    string.Format(Csi.strIdEqual, Hr_Recruitment_Request_Detail.REC_REQUEST_ID, rec[Hr_Recruitment_Request_New.REC_REQUEST_ID].ToString(), Csi.And)
                    );

                // A request with no matching detail rows keeps whatever values its summary columns
                // already held.
                if (rows.Length > 0)
                {
                    string details = string.Empty;
                    int tot = 0;

                    string str1 = string.Empty;
                    string numbers = string.Empty;
                    string main_tasks = string.Empty;
                    string oth_tasks = string.Empty;

                    foreach (DataRow row in rows)
                    {
                        details = string.Concat(details, string.Format(
                            Csi.strHtml, row[Hr_Recruitment_Request_Detail.R_N_TAG]));

                        // Convert.ToInt16 limits each count to the Int16 range. A larger value or
                        // a null throws. For example, counts 2 and 3 give a total of 5.
                        tot += Convert.ToInt16(row[Hr_Recruitment_Request_Detail.R_NUM_TAG]);

                        // The position label is localised from Csi.strPosTitle followed by the
                        // position id, with Csi.Comma appended after each label.
                        str1 = string.Concat(str1, GARRERIAMain.MsgManager.Localize(string.Concat(Csi.strPosTitle,
                            row[Hr_Recruitment_Request_Detail.R_POSITION_ID].ToString())), Csi.Comma);

                        numbers = string.Concat(numbers, string.Format(Csi.strHtml, row[Hr_Recruitment_Request_Detail.R_PERSON_TAG]));

                        main_tasks = string.Concat(main_tasks, string.Format(Csi.strHtml, row[Hr_Recruitment_Request_Detail.R_DUTIES_TAG]));

                        oth_tasks = string.Concat(oth_tasks, string.Format(Csi.strHtml, row[Hr_Recruitment_Request_Detail.R_ORIENTATION_TAG]));
                    }

                    // TrimEnd removes every trailing comma, not just the final separator.
                    details = details.TrimEnd(',');
                    str1 = str1.TrimEnd(',');
                    numbers = numbers.TrimEnd(',');
                    main_tasks = main_tasks.TrimEnd(',');
                    oth_tasks = oth_tasks.TrimEnd(',');
                    // The aggregates are written into the request row, whether it came from dt or
                    // from the main table.
                    rec[Hr_Recruitment_Request_New.POSITION_DETAIL] = details;
                    rec[Hr_Recruitment_Request_New.NUM_TOTAL] = tot;
                    rec[Hr_Recruitment_Request_New.POSITIONS_NAME] = str1;
                    rec[Hr_Recruitment_Request_New.NUM_DETAIL] = numbers;
                    rec[Hr_Recruitment_Request_New.DUTY_DETAIL] = main_tasks;
                    rec[Hr_Recruitment_Request_New.ORIENTATION_DETAIL] = oth_tasks;
                }
            }
        }

        public void LoadDataApprover()
        {
            // Loads every request that has at least one approver row. There is no user, date or
            // organisation filter, since 1=1 restricts nothing.
            string strCommand = @"SELECT * FROM HR_RECRUITMENT_REQUEST
                                        WHERE REC_REQUEST_ID IN (SELECT REC_REQUEST_ID FROM HR_RECRUITMENT_REQ_APPROVER WHERE 1=1)
                                        ";
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // After reloading, this follows the same order as LoadDataByID: details first, then
            // lookups.
            LoadDetails(DataTable);

            LoadOtherDm();
        }

        #endregion
    }
}
