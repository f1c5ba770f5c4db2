/*
 * Loads, edits and saves links between recruitment candidates and recruitment positions in the
 * HR_CANDIDATES_POSITION table, together with the lookup tables that screens need beside them. The
 * load methods fill string arrays with select-list pieces and hand them to Functions.SQLExecute to
 * build the statement. They append organization, candidate, job and date filters and bind
 * parameters, then load the result into the shared DataSet under TableName. Most of them then call
 * LoadOtherDm, which adds only the lookup tables not yet present, and refresh ListLevel from the
 * approval permissions. Before the base class saves changed rows, both UpdateData overloads push
 * the matching candidate status through Hr_Candidates_Info.Swicth_Status_Candidates. The static
 * helpers run single parameterised queries straight against the database, without using any loaded
 * data.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Position_New : ObjectBase
	{
		/// <summary>
		/// Backing field for Candidates_ID. AddNew copies it into each new row. LoadDataProfile and
		/// LoadDataTGD use it to narrow their query to that candidate when it is not empty.
		/// </summary>
		private string mCandidates_ID = string.Empty;
		private string mOrganiztion_ID = string.Empty;

		/// <summary>
		/// Read only by LoadDataProfile. Both dates are inlined into the CV_COUNT subquery and into
		/// the optional validity-range filter, so callers should set them before that call.
		/// </summary>
		public DateTime StartDate;
		public DateTime EndDate;
		/// <summary>
		/// Primary key preset through SetTranId. AddNew writes it into PR_KEY only when it is
		/// non-null and non-empty; otherwise the key the base AddNew gives the row is kept.
		/// </summary>
		private string mKeyId = string.Empty;
		/// <summary>
		/// Holds the result of Hr_Permission_Approval.GetPermission for this form type. LoadData,
		/// LoadDataByID and LoadDataProfile refresh it after loading; LoadEmptyData and LoadDataTGD
		/// leave the previous value in place.
		/// </summary>
		public string ListLevel = string.Empty;
		/// <summary>
		/// Recruitment position to narrow loads to. When it is non-empty, LoadData, LoadDataProfile
		/// and LoadDataTGD append the JOB_RECRUITMENT_PLANS condition, and each of them binds this
		/// value as the RECRUITMENT_POSITION_ID Guid parameter.
		/// </summary>
		public string Rec_Job_Id = string.Empty;

		#region Page
		public int page = 1;
		public int pageSize = 30;
		#endregion
		
		#region Init Values
		
		
		/// <summary>
		/// The base constructor sets the table name before anything else runs. With isempty false,
		/// LoadData queries the rows and, through LoadOtherDm, the lookup tables before LoadFields
		/// builds the field list. With isempty true, no database call is made here and only the
		/// field metadata is prepared.
		/// </summary>
		public Hr_Candidates_Position_New(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, Const.TableName.HR_CANDIDATES_POSITION) 
		{
			if (!isempty)
				LoadData();
			LoadFields();
		}


        #endregion
        #region Properties
        public string Candidates_ID
        {
            get
            {
                return mCandidates_ID;
            }
            set
            {
                mCandidates_ID = value;
            }
        }


        public string Organiztion_ID
        {
            get
            {
                return mOrganiztion_ID;
            }
            set
            {
                mOrganiztion_ID = value;
            }
        }
        #endregion
        #region Override Methods
        /// <summary>
        /// Describes each stored column to the base class: its name, DbType and a flag passed to
        /// FieldManager.GetFieldInfo. Columns that appear only in load queries, such as STATUS_NAME
        /// or CV_COUNT, are not listed here.
        /// </summary>
        public override void LoadFields()
        {

           
            // A fresh list is created on every call, so calling LoadFields again replaces the
            // field set instead of appending duplicates.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECRUITMENT_POSITION_ID", DbType.Guid, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANDIDATES_ID", DbType.Guid, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECRUITMENT_PLANS_ID", DbType.Guid, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.Guid, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.Guid, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVER_DATE", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_RECONSIDER", DbType.Int32, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANDIDATES_CODE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANDIDATES_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROUND_TYPE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_PLAN", DbType.Guid, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROUND_PATERN", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSIGNMENT_DATE_FROM", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSIGNMENT_DATE_TO", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANSFER_DATE", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANSFER_EMP_COMPLETE", DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEPARATION_REASON_ID", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEPARATION_NOTE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEPARATION_DATE", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_INTERVIEW", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TITLE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_LOCATION", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENCING_DATE", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRATION_DATE", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ANNUAL_SALARY", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROUND", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SELECTED_ROUND", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            // Pipe-separated column names handed to the base class. It includes the STATUS_NAME
            // alias produced by the load queries and the two candidate columns that are also
            // registered in FieldCollection above.
            ExcludedFieldList = "PR_KEY|CANDIDATES_NAME|CANDIDATES_CODE|RECRUITER_NAME|STATUS_NAME";
		}

		/// <summary>
		/// Fills the lookup tables used by screens and by GetPosition and Position_Change. Nothing
		/// is loaded when NoDanhmuc is set. Every block first checks DataSet.Tables.IndexOf, so the
		/// repeated calls from each load method add only tables that are still missing and never
		/// reload one that exists; RefreshDm is the path that reloads.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (!NoDanhmuc)
			{
                if (DataSet.Tables.IndexOf(Const.TableName.HR_CANDIDATES_INFO) < 0)
                {
                    // Candidate info lookup, keyed on PR_KEY.
                    DataTable g = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Const.TableName.HR_CANDIDATES_INFO, "PR_KEY", Const.SearchFieldProc.HR_CANDIDATES_INFO);
                }
                if (DataSet.Tables.IndexOf(Const.TableName.HR_RECRUITMENT_POSITION) < 0)
                {
                    // An empty condition string is passed, so no extra condition is supplied to
                    // the position load. Position_Change later finds rows of this table with
                    // Rows.Find, which depends on the key this load gives it.
                    string wheres = "";
                    DataTable mo = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Const.TableName.HR_RECRUITMENT_POSITION, "PR_KEY", Const.SearchFieldProc.HR_RECRUITMENT_POSITION, wheres);
                }
                if (DataSet.Tables.IndexOf(Const.TableName.GN_LOOKUP) < 0)
				{
					DataTable r = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Const.TableName.GN_LOOKUP, "PR_KEY", Const.SearchField.GN_LOOKUP);
				}
                if (DataSet.Tables.IndexOf(Const.TableName.HR_RECRUITMENT_PLANS) < 0)
                {
                    DataTable pl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Const.TableName.HR_RECRUITMENT_PLANS, "PR_KEY", Const.SearchFieldProc.HR_RECRUITMENT_POSITION);
                }
                if (DataSet.Tables.IndexOf(Const.TableName.HR_EMPLOYEE) < 0)
                {
                    DataTable em = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Const.TableName.HR_EMPLOYEE, Const.SearchFieldProc.HR_RECRUITMENT_POSITION);
                }
				// The status table is built in memory by
				// Hr_Candidates_Position_Status.GetStatusTable rather than queried. The literal in
				// the check must equal the name of the returned table. Otherwise the next call
				// misses it and DataSet.Tables.Add throws because a table of that name is already
				// present.
				if (DataSet.Tables.IndexOf("HR_Candidates_Position_Status") < 0)
				{
					DataSet.Tables.Add(Hr_Candidates_Position_Status.GetStatusTable(GARRERIAMain));
				}
                if (DataSet.Tables.IndexOf(Const.TableName.HR_RECRUITER_RECEIVE_MAIL) < 0)
                {
                    // Recipient list keyed on EMPLOYEE_ID rather than PR_KEY.
                    DataTable om = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Const.TableName.HR_RECRUITER_RECEIVE_MAIL, "EMPLOYEE_ID", Const.SearchField.GN_LOOKUP);
                }
                if (DataSet.Tables.IndexOf(Const.TableName.HR_CANDIDATES_STATUS) < 0)
                {
                    // Builds an IN list from two template-code constants, each wrapped in single
                    // quotes, giving the shape TEMPLATE_CODE IN ('first','second'). Only candidate
                    // status templates with those two codes are loaded.
                    string wheres = Const.ColumName.TEMPLATE_CODE + " IN ('" + Const.TemplateCode.HR_TT_RJ_NC_001 + "','" + Const.TemplateCode.HR_TT_RJ_NC_002 + "')";
                    DataTable ons = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Const.TableName.HR_CANDIDATES_STATUS, Const.ColumName.PR_KEY, Const.SearchField.HR_CANDIDATES_EMAIL_TEMPLATE, wheres);
                    // Makes TEMPLATE_CODE the primary key so rows can be found by code. Setting
                    // PrimaryKey throws if the loaded rows contain a duplicate or null
                    // TEMPLATE_CODE, so each code must occur once in the result.
                    DataColumn[] pks = new DataColumn[1];
                    pks[0] = DataSet.Tables[Const.TableName.HR_CANDIDATES_STATUS].Columns[Const.ColumName.TEMPLATE_CODE];
                    DataSet.Tables[Const.TableName.HR_CANDIDATES_STATUS].PrimaryKey = pks;
                }
                if (DataSet.Tables.IndexOf(Const.TableName.HR_CANDIDATES_NC_TYPE_EMAIL_TEMPLATE) < 0)
                {
                    // Same IN-list pattern on the TYPE column, restricted to the accepted and
                    // reject template types.
                    string wheres = Const.ColumName.TYPE + " IN ('" + Const.TypeNCTemplate.ACCEPTED + "','" + Const.TypeNCTemplate.REJECT + "')";
                    DataTable ons = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Const.TableName.HR_CANDIDATES_NC_TYPE_EMAIL_TEMPLATE, Const.ColumName.PR_KEY, Const.SearchField.HR_CANDIDATES_EMAIL_TEMPLATE, wheres);
                }
                if (DataSet.Tables.IndexOf(Const.TableName.HR_CANDIDATES_NC_CONDITION) < 0)
                {
                    DataTable bol = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Const.TableName.HR_CANDIDATES_NC_CONDITION, Const.ColumName.PR_KEY, Const.SearchField.GN_LOOKUP_CONDITION_DETAIL);
                }
            }
		}

        /// <summary>
        /// Reloads the candidate info table and the HR_LEVEL_PERMISSION table whether or not they
        /// are already present. LoadOtherDm never loads HR_LEVEL_PERMISSION, so this must run
        /// before UpdateData() processes added rows. That method selects from the table, and
        /// DataSet.Tables returns null for a missing name.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable t2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Const.TableName.HR_CANDIDATES_INFO, "PR_KEY", Const.SearchFieldProc.HR_CANDIDATES_INFO);
            DataTable t5 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Const.TableName.HR_LEVEL_PERMISSION, "PR_KEY", Const.SearchField.HR_LEVEL_PERMISSION);
        }

		/// <summary>
		/// Main list load. It clears the current rows and builds the select. It then adds the
		/// organization filter, joined with any base Condittion, and the optional job filter, loads
		/// into DataSet[TableName], fills the lookups and refreshes ListLevel.
		/// </summary>
		public override void LoadData()
		{
			// Existing rows are removed first so the new result replaces the old rows instead of
			// being mixed with them.
			if (DataTable != null)
				DataTable.Clear();

            // Entry 0 opens the select list with every HR_CANDIDATES_POSITION column. The rest
            // come mostly in groups of four: source column, code value, alias of the display
            // column, and display text. Functions.SQLExecute assembles them into the statement
            // text.
            string[] ArgField = new string[81];
            ArgField[0] = Const.TableName.HR_CANDIDATES_POSITION + ".*";
            ArgField[1] = Const.ColumName.STATUS;
            // Display text comes from the resource manager under the lookup prefix joined to the
            // status code, so labels follow the current UI language rather than being fixed in
            // code.
            ArgField[2] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);
            ArgField[3] = Const.ColumName.STATUS + "_NAME";

            ArgField[4] = Const.ColumName.STATUS;
            ArgField[5] = Hr_Candidates_Position_Status.Accepted;
            ArgField[6] = Const.ColumName.STATUS + "_NAME";
            ArgField[7] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[8] = Const.ColumName.STATUS;
            ArgField[9] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[10] = Const.ColumName.STATUS + "_NAME";
            ArgField[11] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[12] = Const.ColumName.STATUS;
            ArgField[13] = Hr_Candidates_Position_Status.New;
            ArgField[14] = Const.ColumName.STATUS + "_NAME";
            ArgField[15] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[16] = Const.ColumName.STATUS;
            ArgField[17] = Hr_Candidates_Position_Status.Accepted;
            ArgField[18] = Const.ColumName.STATUS + "_NAME";
            ArgField[19] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[20] = Const.ColumName.STATUS;
            ArgField[21] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[22] = Const.ColumName.STATUS + "_NAME";
            ArgField[23] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[24] = Const.ColumName.STATUS;
            ArgField[25] = Hr_Candidates_Position_Status.New;
            ArgField[26] = Const.ColumName.STATUS + "_NAME";
            ArgField[27] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[28] = Const.ColumName.STATUS;
            ArgField[29] = Hr_Candidates_Position_Status.Accepted;
            ArgField[30] = Const.ColumName.STATUS + "_NAME";
            ArgField[31] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[32] = Const.ColumName.STATUS;
            ArgField[33] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[34] = Const.ColumName.STATUS + "_NAME";
            ArgField[35] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[36] = Const.ColumName.STATUS;
            ArgField[37] = Hr_Candidates_Position_Status.New;
            ArgField[38] = Const.ColumName.STATUS + "_NAME";
            ArgField[39] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[40] = Const.ColumName.STATUS;
            ArgField[41] = Hr_Candidates_Position_Status.Accepted;
            ArgField[42] = Const.ColumName.STATUS + "_NAME";
            ArgField[43] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[44] = Const.ColumName.STATUS;
            ArgField[45] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[46] = Const.ColumName.STATUS + "_NAME";
            ArgField[47] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            // REC_STATUS groups take their labels from MsgManager.Localize applied to the status
            // code itself, not from the lookup resources used for STATUS.
            ArgField[48] = Const.ColumName.REC_STATUS;
            ArgField[49] = Hr_Candidates_Rec_Status.PASS_REVIEW;
            ArgField[50] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[51] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW);

            ArgField[52] = Const.ColumName.REC_STATUS;
            ArgField[53] = Hr_Candidates_Rec_Status.PASS_TEST;
            ArgField[54] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[55] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST);

            ArgField[56] = Const.ColumName.REC_STATUS;
            ArgField[57] = Hr_Candidates_Rec_Status.PASS_INTERVIEW;
            ArgField[58] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[59] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW);

            ArgField[60] = Const.ColumName.REC_STATUS;
            ArgField[61] = Hr_Candidates_Rec_Status.WAIT_CONTRACT;
            ArgField[62] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[63] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT);

            ArgField[64] = Const.ColumName.REC_STATUS;
            ArgField[65] = Hr_Candidates_Rec_Status.IS_EMPLOYEE;
            ArgField[66] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[67] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE);

            ArgField[68] = Const.ColumName.REC_STATUS;
            ArgField[69] = Hr_Candidates_Rec_Status.IS_OFFICIAL;
            ArgField[70] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[71] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL);

            // Computes ROUND_TIME from the recruitment plan. Test rounds use ROUND_TIME_TEST and
            // every other round type uses ROUND_TIME_INTERVIEW, with NULL or any value below 1
            // raised to 1. For example, a test round whose plan has ROUND_TIME_TEST NULL or 0
            // gives 1, and 3 gives 3. The expression names HR_RECRUITMENT_PLANS, so the assembled
            // statement must include that table.
            ArgField[72] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_TEST + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_TEST + " END) "
                            + "ELSE (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_INTERVIEW + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_INTERVIEW + " END) END)" + Const.ColumName.ROUND_TIME;

            ArgField[73] = Const.ColumName.ROUND_TYPE;
            ArgField[74] = Rec_Round.TEST_ROUND;
            ArgField[75] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            // Resource labels are inlined as N'...' Unicode literals inside the CASE. A label
            // containing a single quote would therefore end the literal early, so these resource
            // strings must be free of quotes.
            ArgField[76] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND)
                           + "' ELSE N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND) + "' END)";

            ArgField[77] = Const.ColumName.ROUND_TYPE;
            ArgField[78] = Rec_Round.INTERVIEW_ROUND;
            ArgField[79] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[80] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND)
                           + "' ELSE N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND) + "' END)";

            string Cau_Lenh = Functions.SQLExecute(ArgField);

			// A base Condittion is present, so the statement becomes WHERE Condittion AND
			// ORGANIZATION_ID IN (...). The two branches differ only in where the organization ids
			// come from. GetOrganizationFilter is used when IsOrganizationFilter is set; otherwise
			// IdManager gives the ids tied to the signed-in user's organization for this table.
			if (Condittion.Length > 0)
			{
				if (IsOrganizationFilter)
				{
                    // Six pieces in order: current statement, WHERE, the base condition, AND, the
                    // column name and the IN list built by Functions.SQLInCondition.
                    string[] ArgWhere = new string[6];
                    ArgWhere[0] = Cau_Lenh;
                    ArgWhere[1] = Record.WHERE;
                    ArgWhere[2] = Condittion;
                    ArgWhere[3] = Record.AND;
                    ArgWhere[4] = Const.ColumName.ORGANIZATION_ID;
                    ArgWhere[5] = Functions.SQLInCondition(GetOrganizationFilter());
                    Cau_Lenh = Functions.SQLExecute(ArgWhere);
                }
                else
                {
                    string[] ArgWhere = new string[6];
                    ArgWhere[0] = Cau_Lenh;
                    ArgWhere[1] = Record.WHERE;
                    ArgWhere[2] = Condittion;
                    ArgWhere[3] = Record.AND;
                    ArgWhere[4] = Const.ColumName.ORGANIZATION_ID;
                    ArgWhere[5] = Functions.SQLInCondition(GARRERIAMain.IdManager.GetIDs(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                    Cau_Lenh = Functions.SQLExecute(ArgWhere);
                }
			}
			else
			{
				// With no base Condittion, SQLExtention.SqlWhere attaches only the organization
				// restriction, using the same two sources of ids as above.
				if (IsOrganizationFilter)
				{
					Cau_Lenh = SQLExtention.SqlWhere(Cau_Lenh, Const.ColumName.ORGANIZATION_ID, GetOrganizationFilter(), Record.WHERE, true);
				}
				else
				{
					Cau_Lenh = SQLExtention.SqlWhere(Cau_Lenh, Const.ColumName.ORGANIZATION_ID, GARRERIAMain.IdManager.GetIDs(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID), Record.WHERE);
				}
			}
            // The job condition is appended only when Rec_Job_Id holds a value. It relies on the
            // RECRUITMENT_POSITION_ID parameter bound just below.
            if (Functions.StringNotCompare(Rec_Job_Id, string.Empty))
            {
                Cau_Lenh = Functions.SQLExecute(Cau_Lenh, Const.SearhWhere.JOB_RECRUITMENT_PLANS);
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Cau_Lenh);
            // The parameter is bound whether or not the job condition was appended, so the command
            // always carries it.
            GARRERIAMain.DbMain.AddInParameter(cmd, Const.ColumName.RECRUITMENT_POSITION_ID, DbType.Guid, Rec_Job_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			// DataTable is pointed at the DataSet table by name, because LoadDataSet fills the
			// table inside the DataSet rather than the reference held by this object.
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
            ListLevel = Hr_Permission_Approval.GetPermission(GARRERIAMain, ShareBusiness.HR.Hr_Permission_Approval_Type.Hr_Candidates_Position);
		}

		/// <summary>
		/// Loads one row by primary key. The base GetSqlSELECT statement gets a PR_KEY condition
		/// written with the database parameter marker, and idvalue is bound as a Guid, so it must
		/// be convertible to one. The table is cleared only after the command is built, just before
		/// the load.
		/// </summary>
		public override void LoadDataByID(object idvalue)
		{
			string Cau_Lenh = GetSqlSELECT;
			Cau_Lenh = SQLExtention.SqlWhere(Cau_Lenh, Const.ColumName.PR_KEY, GARRERIAMain.PopulateString(Const.ColumName.PR_KEY), Record.WHERE, true);

			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Cau_Lenh);
			GARRERIAMain.DbMain.AddInParameter(cmd, Const.ColumName.PR_KEY, DbType.Guid, idvalue);
			if (DataTable != null)
				DataTable.Clear();
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
            ListLevel = Hr_Permission_Approval.GetPermission(GARRERIAMain, ShareBusiness.HR.Hr_Permission_Approval_Type.Hr_Candidates_Position);
        }

		/// <summary>
		/// Uses the same kind of select list as LoadData, but adds no WHERE clause and binds no
		/// parameters; any restriction comes only from the assembled text. It still loads the
		/// lookups through LoadOtherDm, but does not refresh ListLevel.
		/// </summary>
		public override void LoadEmptyData()
		{
            // Layout matches LoadData up to entry 71. From entry 72 the round-type groups carry
            // plain resource labels first, followed by CASE-built labels and the ROUND_TIME
            // expression.
            string[] ArgField = new string[91];
            ArgField[0] = Const.TableName.HR_CANDIDATES_POSITION + ".*";
            ArgField[1] = Const.ColumName.STATUS;
            ArgField[2] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);
            ArgField[3] = Const.ColumName.STATUS + "_NAME";

            ArgField[4] = Const.ColumName.STATUS; 
            ArgField[5] = Hr_Candidates_Position_Status.Accepted;
            ArgField[6] = Const.ColumName.STATUS + "_NAME"; 
            ArgField[7] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[8] = Const.ColumName.STATUS; 
            ArgField[9] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[10] = Const.ColumName.STATUS + "_NAME";
            ArgField[11] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[12] = Const.ColumName.STATUS; 
            ArgField[13] = Hr_Candidates_Position_Status.New;
            ArgField[14] = Const.ColumName.STATUS + "_NAME";
            ArgField[15] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[16] = Const.ColumName.STATUS;
            ArgField[17] = Hr_Candidates_Position_Status.Accepted;
            ArgField[18] = Const.ColumName.STATUS + "_NAME";
            ArgField[19] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[20] = Const.ColumName.STATUS;
            ArgField[21] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[22] = Const.ColumName.STATUS + "_NAME";
            ArgField[23] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[24] = Const.ColumName.STATUS;
            ArgField[25] = Hr_Candidates_Position_Status.New;
            ArgField[26] = Const.ColumName.STATUS + "_NAME";
            ArgField[27] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[28] = Const.ColumName.STATUS; 
            ArgField[29] = Hr_Candidates_Position_Status.Accepted;
            ArgField[30] = Const.ColumName.STATUS + "_NAME";
            ArgField[31] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[32] = Const.ColumName.STATUS;
            ArgField[33] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[34] = Const.ColumName.STATUS + "_NAME";
            ArgField[35] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[36] = Const.ColumName.STATUS;
            ArgField[37] = Hr_Candidates_Position_Status.New;
            ArgField[38] = Const.ColumName.STATUS + "_NAME";
            ArgField[39] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[40] = Const.ColumName.STATUS;
            ArgField[41] = Hr_Candidates_Position_Status.Accepted;
            ArgField[42] = Const.ColumName.STATUS + "_NAME";
            ArgField[43] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[44] = Const.ColumName.STATUS;
            ArgField[45] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[46] = Const.ColumName.STATUS + "_NAME";
            ArgField[47] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[48] = Const.ColumName.REC_STATUS;
            ArgField[49] = Hr_Candidates_Rec_Status.PASS_REVIEW;
            ArgField[50] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[51] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW);

            ArgField[52] = Const.ColumName.REC_STATUS;
            ArgField[53] = Hr_Candidates_Rec_Status.PASS_TEST;
            ArgField[54] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[55] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST);

            ArgField[56] = Const.ColumName.REC_STATUS;
            ArgField[57] = Hr_Candidates_Rec_Status.PASS_INTERVIEW;
            ArgField[58] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[59] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW);

            ArgField[60] = Const.ColumName.REC_STATUS;
            ArgField[61] = Hr_Candidates_Rec_Status.WAIT_CONTRACT;
            ArgField[62] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[63] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT);

            ArgField[64] = Const.ColumName.REC_STATUS;
            ArgField[65] = Hr_Candidates_Rec_Status.IS_EMPLOYEE;
            ArgField[66] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[67] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE);

            ArgField[68] = Const.ColumName.REC_STATUS;
            ArgField[69] = Hr_Candidates_Rec_Status.IS_OFFICIAL;
            ArgField[70] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[71] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL);

            // Plain label group: the display text is the resource string itself, not a CASE
            // expression over ROUND_TYPE.
            ArgField[72] = Const.ColumName.ROUND_TYPE;
            ArgField[73] = Rec_Round.TEST_ROUND;
            ArgField[74] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[75] = GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND);

            ArgField[76] = Const.ColumName.ROUND_TYPE;
            ArgField[77] = Rec_Round.INTERVIEW_ROUND;
            ArgField[78] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[79] = GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND);

            ArgField[80] = Const.ColumName.ROUND_TYPE;
            ArgField[81] = Rec_Round.TEST_ROUND;
            ArgField[82] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[83] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND)
                + "' ELSE N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND) + "' END)";

            ArgField[84] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_TEST + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_TEST + " END) "
                            + "ELSE (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_INTERVIEW + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_INTERVIEW + " END) END)" + Const.ColumName.ROUND_TIME;

            ArgField[85] = Const.ColumName.ROUND_TYPE;
            ArgField[86] = Rec_Round.INTERVIEW_ROUND;
            ArgField[87] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[88] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND)
                + "' ELSE N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND) + "' END)";

            ArgField[89] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_TEST + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_TEST + " END) "
                            + "ELSE (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_INTERVIEW + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_INTERVIEW + " END) END)" + Const.ColumName.ROUND_TIME;

            string cmdsql = Functions.SQLExecute(ArgField);
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdsql);

			if (DataTable != null)
				DataTable.Clear();
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();

		}

        /// <summary>
        /// Loads positions for the candidate profile view. Besides the usual status and round
        /// columns, it computes per-row flags from the reception and profile-return tables and a CV
        /// count within StartDate..EndDate. It narrows rows to one candidate or to the current
        /// registrant, plus optional job and date filters. All employee parameters are bound to the
        /// signed-in employee.
        /// </summary>
        public void LoadDataProfile()
        {
            string[] ArgField = new string[120];
            ArgField[0] = Const.TableName.HR_CANDIDATES_POSITION + ".*";
            ArgField[1] = Const.ColumName.STATUS;
            ArgField[2] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);
            ArgField[3] = Const.ColumName.STATUS+ "_NAME";

            ArgField[4] = Const.ColumName.STATUS;
            ArgField[5] = Hr_Candidates_Position_Status.Accepted;
            ArgField[6] = Const.ColumName.STATUS + "_NAME";
            ArgField[7] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[8] = Const.ColumName.STATUS;
            ArgField[9] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[10] = Const.ColumName.STATUS + "_NAME";
            ArgField[11] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[12] = Const.ColumName.STATUS;
            ArgField[13] = Hr_Candidates_Position_Status.New;
            ArgField[14] = Const.ColumName.STATUS + "_NAME";
            ArgField[15] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[16] = Const.ColumName.STATUS;
            ArgField[17] = Hr_Candidates_Position_Status.Accepted;
            ArgField[18] = Const.ColumName.STATUS + "_NAME";
            ArgField[19] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[20] = Const.ColumName.STATUS;
            ArgField[21] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[22] = Const.ColumName.STATUS + "_NAME";
            ArgField[23] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[24] = Const.ColumName.STATUS;
            ArgField[25] = Hr_Candidates_Position_Status.New;
            ArgField[26] = Const.ColumName.STATUS + "_NAME";
            ArgField[27] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[28] = Const.ColumName.STATUS;
            ArgField[29] = Hr_Candidates_Position_Status.Accepted;
            ArgField[30] = Const.ColumName.STATUS + "_NAME";
            ArgField[31] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[32] = Const.ColumName.STATUS;
            ArgField[33] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[34] = Const.ColumName.STATUS + "_NAME";
            ArgField[35] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[36] = Const.ColumName.STATUS;
            ArgField[37] = Hr_Candidates_Position_Status.New;
            ArgField[38] = Const.ColumName.STATUS + "_NAME";
            ArgField[39] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[40] = Const.ColumName.STATUS;
            ArgField[41] = Hr_Candidates_Position_Status.Accepted;
            ArgField[42] = Const.ColumName.STATUS + "_NAME";
            ArgField[43] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[44] = Const.ColumName.STATUS;
            ArgField[45] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[46] = Const.ColumName.STATUS + "_NAME";
            ArgField[47] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[48] = Const.ColumName.REC_STATUS;
            ArgField[49] = Hr_Candidates_Rec_Status.PASS_REVIEW;
            ArgField[50] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[51] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW);

            ArgField[52] = Const.ColumName.REC_STATUS;
            ArgField[53] = Hr_Candidates_Rec_Status.PASS_TEST;
            ArgField[54] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[55] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST);

            ArgField[56] = Const.ColumName.REC_STATUS;
            ArgField[57] = Hr_Candidates_Rec_Status.PASS_INTERVIEW;
            ArgField[58] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[59] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW);

            ArgField[60] = Const.ColumName.REC_STATUS;
            ArgField[61] = Hr_Candidates_Rec_Status.WAIT_CONTRACT;
            ArgField[62] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[63] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT);

            ArgField[64] = Const.ColumName.REC_STATUS;
            ArgField[65] = Hr_Candidates_Rec_Status.IS_EMPLOYEE;
            ArgField[66] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[67] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE);

            ArgField[68] = Const.ColumName.REC_STATUS;
            ArgField[69] = Hr_Candidates_Rec_Status.IS_OFFICIAL;
            ArgField[70] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[71] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL);

            // Adds a CHOOSE column fixed at bit 0 for every row, so the column exists in the
            // loaded table before any in-memory edit.
            ArgField[72] = "CAST(0 as bit)";
            ArgField[73] = Const.CompanyColumnName.CHOOSE;
            ArgField[74] = Const.ColumName.ROUND_TYPE;
            ArgField[75] = Rec_Round.TEST_ROUND;
            ArgField[76] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[77] = GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND);

            ArgField[78] = Const.ColumName.ROUND_TYPE;
            ArgField[79] = Rec_Round.INTERVIEW_ROUND;
            ArgField[80] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[81] = GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND);

            ArgField[82] = Const.ColumName.ROUND_TYPE;
            ArgField[83] = Rec_Round.TEST_ROUND;
            ArgField[84] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[85] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND)
                + "' ELSE N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND) + "' END)";

            ArgField[86] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_TEST + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_TEST + " END) "
                            + "ELSE (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_INTERVIEW + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_INTERVIEW + " END) END)" + Const.ColumName.ROUND_TIME;

            ArgField[88] = Const.ColumName.ROUND_TYPE;
            ArgField[89] = Rec_Round.INTERVIEW_ROUND;
            ArgField[90] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[91] = GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND);

            ArgField[92] = Const.ColumName.ROUND_TYPE;
            ArgField[93] = Rec_Round.INTERVIEW_ROUND;
            ArgField[94] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[95] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND)
                + "' ELSE N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND) + "' END)";

            ArgField[96] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_TEST + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_TEST + " END) "
                            + "ELSE (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_INTERVIEW + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_INTERVIEW + " END) END)" + Const.ColumName.ROUND_TIME;

            // ACCEPTED is bit 1 only when REC_STATUS equals the PASS_INTERVIEW code; every other
            // status, including NULL, gives 0.
            ArgField[98] = "(CASE WHEN " + Const.ColumName.REC_STATUS + " = '" + Hr_Candidates_Rec_Status.PASS_INTERVIEW + "' THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT)END)" 
                            + Const.ColumName.ACCEPTED;

            // Compares the row's EMPLOYEE_ID with the EMPLOYEE_ID parameter, which is bound below
            // to the signed-in employee, giving 1 for the user's own rows.
            ArgField[99] = "(CASE WHEN " + Const.ColumName.EMPLOYEE_ID + " = " + GARRERIAMain.PopulateString(Const.ColumName.EMPLOYEE_ID) + " THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END) ";

            // WAS_SEND is 1 when any reception row exists for the same position, whichever
            // candidate it belongs to. The subquery is correlated through TableName, so it assumes
            // TableName is the HR_CANDIDATES_POSITION table in the FROM clause.
            ArgField[101] = "(CASE WHEN ((SELECT COUNT (*) "
                        + "FROM      HR_Candidates_Position_Candidates_Reception"
                        + " WHERE " + Const.ColumName.RECRUITMENT_POSITION_ID + " = " + TableName + "." + Const.ColumName.RECRUITMENT_POSITION_ID + ") > 0)"
                        + " THEN"
                        + " CAST(1 AS BIT) ELSE"
                        + " CAST(0 AS BIT) END) " + Const.ColumnNameCanBeChange.WAS_SEND;

            // ACCEPT_RECIPT needs a reception row matching both position and candidate with
            // RECEPTION_STATUS accepted. A reception for another candidate on the same position
            // leaves it 0, even when WAS_SEND is 1.
            ArgField[103] = "(CASE WHEN ((SELECT COUNT (*)"
                           + " FROM      HR_Candidates_Position_Candidates_Reception"
                           + " WHERE " + Const.ColumName.RECRUITMENT_POSITION_ID + " = " + TableName + "." + Const.ColumName.RECRUITMENT_POSITION_ID
                           + " AND " + Const.ColumName.CANDIDATES_ID + " = " + TableName + "." + Const.ColumName.CANDIDATES_ID
                           + " AND  "+ Const.ColumName.RECEPTION_STATUS + " = '" + Hr_Candidates_Reception_Status.ACCEPTED + "') > 0) THEN "
                           + "CAST(1 AS BIT) ELSE"
                           + " CAST(0 AS BIT) END) " + Const.ColumName.ACCEPT_RECIPT;

            // NULL_SELECT is 1 only when STATUS is still New and an accepted reception exists for
            // this position and candidate. EXISTS stops at the first match rather than counting
            // rows.
            ArgField[105] = "(CASE WHEN " + Const.ColumName.STATUS + " = '" + Hr_Candidates_Position_Status.New + "'"
                            + " AND EXISTS (SELECT 1 FROM HR_Candidates_Position_Candidates_Reception WHERE "
                            + Const.ColumName.RECRUITMENT_POSITION_ID + " = " + TableName + "." + Const.ColumName.RECRUITMENT_POSITION_ID
                            + " AND " + Const.ColumName.CANDIDATES_ID + " = " + TableName + "." + Const.ColumName.CANDIDATES_ID
                            + " AND " + Const.ColumName.RECEPTION_STATUS + " = '" + Hr_Candidates_Reception_Status.ACCEPTED + "') THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END) "
                            + Const.ColumName.NULL_SELECT;

            // IS_RETURN is 1 when the position's RECRUITMENT_POSITION_ID appears as a PROFILE_ID
            // in HR_PROFILE_RETURN.
            ArgField[107] = "(CASE WHEN"
                            + " (HR_CANDIDATES_POSITION.RECRUITMENT_POSITION_ID IN (SELECT HR_PROFILE_RETURN.PROFILE_ID FROM HR_PROFILE_RETURN))"
                            + " THEN CAST(1 AS BIT)"
                            + " ELSE CAST(0 AS BIT) END) IS_RETURN";

            // OLD_STATUS is always loaded as an empty string, giving the table a column that
            // callers can fill in memory.
            ArgField[109] = "'' OLD_STATUS";

            // Counts HR_CV_PROFILE rows for the same candidate whose CREATED_DATE lies between
            // StartDate and EndDate, both ends included. The dates are written into the text by
            // PopulateDate, so they take effect only if the properties are set before the call.
            ArgField[111] = "(SELECT COUNT(*) CV_COUNT"
                            + " FROM   HR_CV_PROFILE"
                            + " WHERE  (CANDIDATES_ID = HR_CANDIDATES_POSITION.CANDIDATES_ID) AND (CREATED_DATE >= " + GARRERIAMain.PopulateDate(StartDate) + ") AND (CREATED_DATE <= " + GARRERIAMain.PopulateDate(EndDate) + ")) CV_COUNT";

            ArgField[113] = Const.ColumName.NOTE;
            ArgField[114] = Const.ColumName.NOTE;
            ArgField[115] = Const.ColumName.NOTE;

            ArgField[116] = Const.ColumName.REASON;
            ArgField[117] = Const.ColumName.REASON;
            ArgField[118] = Const.ColumName.REASON;
            ArgField[119] = Const.ColumName.REASON;

            string cmdsql = Functions.SQLExecute(ArgField);

            // The appended text starts with AND, so the statement assembled above must already
            // contain a WHERE clause. With a candidate set, only that candidate's rows are kept.
            if (!string.IsNullOrEmpty(Candidates_ID))
            {
                cmdsql = Functions.SQLExecute(cmdsql, " AND " + Const.ColumName.CANDIDATES_ID + Functions.SQLInCondition(Functions.PopulateString(Candidates_ID)));
            }
            else
            {
                // Without a candidate, rows are kept for candidates whose CV profile was
                // registered by the REGISTOR_ID parameter, bound to the signed-in employee, and
                // whose profile STATUS is Joining_Recruitment.
                cmdsql = Functions.SQLExecute(cmdsql, " AND HR_CANDIDATES_POSITION.CANDIDATES_ID IN (SELECT CANDIDATES_ID FROM dbo.HR_CV_PROFILE WHERE EMPLOYEE_ID_REGISTOR = " + GARRERIAMain.PopulateString(Const.ColumName.REGISTOR_ID) + " AND STATUS  = '"+ Hr_Candidates_Rec_Status.Joining_Recruitment + "')");
            }
            if (!string.IsNullOrEmpty(Rec_Job_Id))
            {
                cmdsql = Functions.SQLExecute(cmdsql, Const.SearhWhere.JOB_RECRUITMENT_PLANS);
            }

            // The date-range filter is added only when neither StartDate nor EndDate holds the
            // default value checked here. Otherwise the query is left without this filter.
            if (!Functions.StringCompare(StartDate, new DateTime(1754, 1, 1)))
            {
                if (!Functions.StringCompare(EndDate, new DateTime(9998, 12, 31)))
                {
                    // Five pieces in order: current statement, the VALIDATIONS condition text,
                    // start date literal, AND, end date literal.
                    string[] agrw = new string[5];
                    agrw[0] = cmdsql;
                    agrw[1] = Const.SearhWhere.VALIDATIONS;
                    agrw[2] = GARRERIAMain.PopulateDate(StartDate);
                    agrw[3] = Const.ColumName.AND;
                    agrw[4] = GARRERIAMain.PopulateDate(EndDate);
                    cmdsql = Functions.SQLExecute(agrw);
                }
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdsql);
            // The three employee parameters all receive the signed-in EmployeeId, matching the
            // EMPLOYEE_ID flag and REGISTOR_ID filter written above.
            GARRERIAMain.DbMain.AddInParameter(cmd, Const.ColumName.EMPLOYEE_ID, DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Const.ColumName.REGISTOR_ID, DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Const.ColumName.USER_INFO_ID, DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Const.ColumName.RECRUITMENT_POSITION_ID, DbType.Guid, Rec_Job_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
            ListLevel = Hr_Permission_Approval.GetPermission(GARRERIAMain, ShareBusiness.HR.Hr_Permission_Approval_Type.Hr_Candidates_Position);
        }

        /// <summary>
        /// New rows get CANDIDATES_ID from the property and STATUS New. When SetTranId has stored a
        /// non-empty key it becomes PR_KEY; otherwise the key from base AddNew stays. EndEdit
        /// commits the values before the row is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow mNewRow = base.AddNew();
            if (mKeyId != null)
            {
                if (mKeyId.Length > 0)
                {
                    mNewRow["PR_KEY"] = mKeyId;
                }
            }
            mNewRow["CANDIDATES_ID"] = Candidates_ID;
            mNewRow["STATUS"] = Hr_Candidates_Position_Status.New;
            mNewRow.EndEdit();
            return mNewRow;
        }


        /// <summary>
        /// Chooses which permission function governs this object according to IsCheckSecurityNew.
        /// Only one of the two fields is assigned on each call.
        /// </summary>
        public override void SetRole()
        {
            bool bNewSecurity = GARRERIAMain.IsCheckSecurityNew;
            if (bNewSecurity)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_POSITION;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_CANDIDATES_POSITION;
            }
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Runs the base rules first. Every Added or Modified row must have CANDIDATES_ID and
        /// RECRUITMENT_POSITION_ID filled, and a DBNull value converts to an empty string and
        /// fails. The first failure throws. Deleted rows fall outside the switch, which also avoids
        /// reading their current values, since that would throw.
        /// </summary>
        public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			int index = 0;
			
			foreach (DataRow row in DataTable.Rows)
			{
				switch (row.RowState)
				{
					case DataRowState.Added:
					case DataRowState.Modified:
						if (Functions.StringCompare(row[Const.ColumName.CANDIDATES_ID].ToString(),string.Empty))
						{
						throw new GARRERIAException(null, "herp_behu", TableName, Const.ColumName.CANDIDATES_ID, index);
						}
						if (Functions.StringCompare(row[Const.ColumName.RECRUITMENT_POSITION_ID].ToString(),string.Empty))
						{
						throw new GARRERIAException(null, "herp_behu", TableName, Const.ColumName.RECRUITMENT_POSITION_ID, index);
						}
						// index counts only Added and Modified rows, so it is the position among
						// changed rows, not the DataTable index. For rows Unchanged, Added
						// (valid), Modified (missing id), the exception reports index 1.
						index = index + 1;
						break;
				}
			}
		}
        /// <summary>
        /// Used when the caller supplies a transaction. Each added, changed or deleted row first
        /// updates the candidate's recruitment status in the candidate table, and then
        /// base.UpdateData(tran) writes this table. The in-memory edits made in the Modified branch
        /// are therefore saved in the same write.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            try
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            // A newly linked candidate is marked as Joining_Recruitment.
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[Const.ColumName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Joining_Recruitment);
                            break;
                        case DataRowState.Modified:
                            {
                                if (Functions.CheckAreEquals(row[Const.ColumName.STATUS].ToString(), Hr_Candidates_Position_Status.Accepted))
                                {
                                    if (Functions.StringCompare(row[Const.ColumName.ASSIGNMENT_DATE_FROM].ToString(), string.Empty))
                                    {
                                        if (Functions.CheckAreEquals(row[Const.ColumName.ROUND_PATERN].ToString(), Const.RoundPatern.APPROVED))
                                        {
                                            row[Const.ColumName.ASSIGNMENT_DATE_FROM] = Hr_Candidates_Position_Status.New;
                                            row.EndEdit();
                                            goto JumpHere;
                                        }
                                    }
                                }
                                if (Functions.CheckAreEquals(row[Const.ColumName.STATUS].ToString(), Hr_Candidates_Position_Status.Accepted))
                                {
                                    if (Functions.CheckAreEquals(row[Const.ColumName.ROUND_PATERN].ToString(), Const.RoundPatern.APPROVED))
                                    {
                                        if (Functions.StringCompare(row[Const.ColumName.ASSIGNMENT_DATE_FROM].ToString(), string.Empty))
                                        {
                                            if (Functions.StringCompare(row[Const.ColumName.DESCRIPTION].ToString(), string.Empty))
                                            {
                                                row[Const.ColumName.DESCRIPTION] = Hr_Candidates_Position_Status.Accepted;
                                                row[Const.ColumName.DESCRIPTION] = Hr_Candidates_Position_Status.New;
                                                row.EndEdit();
                                                goto JumpHere;
                                            }
                                        }
                                    }
                                }
                                if (Functions.CheckAreEquals(row[Const.ColumName.ASSIGNMENT_DATE_FROM].ToString(), Hr_Candidates_Position_Status.Accepted))
                                {
                                    if (Functions.StringCompare(row[Const.ColumName.DESCRIPTION].ToString(), string.Empty))
                                    {
                                        row[Const.ColumName.DESCRIPTION] = Hr_Candidates_Position_Status.New;
                                        row.EndEdit();
                                    }
                                }
                                // The final mapping uses the DESCRIPTION value: New and Wait map
                                // to Waiting_browse, Accepted maps to Can_Approved, and
                                // Not_Accepted and Not_Working map to Fail_Recruitment. Any other
                                // value, including empty, leaves the candidate status unchanged.
                                // The earlier gotos jump here and skip the remaining checks.
                                JumpHere:
                                if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.New))
                                {
                                    Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[Const.ColumName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                                }
                                else
                                {
                                    if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.Accepted))
                                    {
                                        Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[Const.ColumName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Can_Approved);
                                    }
                                    else
                                    {
                                        if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.Not_Accepted))
                                        {
                                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[Const.ColumName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                                        }
                                        else
                                        {
                                            if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.Wait))
                                            {
                                                Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[Const.ColumName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                                            }
                                            else if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.Not_Working))
                                            {
                                                Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[Const.ColumName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case DataRowState.Deleted:
                            // A deleted row exposes its data only through DataRowVersion.Original;
                            // reading the current version would throw. The candidate is set back
                            // to Not_Join_Recruitment.
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[Const.ColumName.CANDIDATES_ID, DataRowVersion.Original].ToString(), Hr_Candidates_Rec_Status.Not_Join_Recruitment);
                            break;
                    }

                }
                // Runs only after every status switch above has succeeded. An exception from any
                // of them skips the database write for this table.
                base.UpdateData(tran);
            }
            catch (GARRERIAException ext)
            {
                throw ext;
            }
        }

        /// <summary>
        /// Overload without a transaction. Added rows take their REGISTOR_ID from the
        /// HR_LEVEL_PERMISSION table, which RefreshDm must have loaded. They then stamp the
        /// signed-in employee into REGISTOR_ID, USER_INFO_ID and EMPLOYEE_ID for each filled status
        /// column. Modified rows stamp the same columns only where a value differs from the
        /// original. The candidate status mapping then runs before base.UpdateData().
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            {
                                Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[Const.ColumName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Joining_Recruitment);
                                // Finds permission rows whose TABLE_NAME holds this row's position
                                // id and whose TYPE equals Record.TYPE. The id is placed inside
                                // quotes in the filter expression.
                                DataRow[] dataRows = DataSet.Tables[Const.TableName.HR_LEVEL_PERMISSION].Select(ColumnName.TABLE_NAME + "='"
                                    + row[ColumnName.RECRUITMENT_POSITION_ID].ToString() + "' and " + ColumnName.TYPE + "='" + Record.TYPE +"'");
                                if (dataRows.Length > 0)
                                {
                                    foreach (DataRow data in dataRows)
                                    {
                                        // A Level1 permission copies that permission's EMPLOYEE_ID
                                        // into REGISTOR_ID. If several Level1 rows match, the loop
                                        // overwrites each time and the last one wins.
                                        if (Functions.CheckAreEquals(data[ColumnName.LEVEL].ToString(), Hr_Level_Permission_Type.Level1.ToString()))
                                        {
                                            row[Const.ColumName.REGISTOR_ID] = data[ColumnName.EMPLOYEE_ID];
                                        }
                                        else if (Functions.CheckAreEquals(data[ColumnName.LEVEL].ToString(), Hr_Level_Permission_Type.Level2.ToString()))
                                        {
                                            row[ColumnName.ASSIGNMENT_DATE_TO] = data[ColumnName.EMPLOYEE_ID];
                                        }
                                        else if (Functions.CheckAreEquals(data[ColumnName.LEVEL].ToString(), Hr_Level_Permission_Type.Level3.ToString()))
                                        {
                                            row[ColumnName.ASSIGNMENT_DATE_TO] = data[ColumnName.EMPLOYEE_ID];
                                        }
                                    }
                                }
                                // This runs after the permission loop, so whenever STATUS is
                                // filled it replaces any Level1 employee written above with the
                                // signed-in employee.
                                if (Functions.StringNotCompare(row[ColumnName.STATUS].ToString(), string.Empty))
                                {
                                    row[Const.ColumName.REGISTOR_ID] = GARRERIAMain.UserInfo.EmployeeId;
                                }
                                if (Functions.StringNotCompare(row[ColumnName.ASSIGNMENT_DATE_FROM].ToString(), string.Empty))
                                {
                                    row[Const.ColumName.USER_INFO_ID] = GARRERIAMain.UserInfo.EmployeeId;
                                }
                                if (Functions.StringNotCompare(row[Const.ColumName.DESCRIPTION].ToString(), string.Empty))
                                {
                                    row[ColumnName.EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
                                }
                            }
                            break;
                        case DataRowState.Modified:
                            
                                // Each column is compared as text against its Original version, so
                                // a value that stays DBNull counts as unchanged and does not stamp
                                // the user.
                                if (Functions.StringNotCompare(row[ColumnName.STATUS].ToString(), row[ColumnName.STATUS, DataRowVersion.Original].ToString()))
                                {
                                    row[Const.ColumName.REGISTOR_ID] = GARRERIAMain.UserInfo.EmployeeId;
                                }
                                if (Functions.StringNotCompare(row[ColumnName.ASSIGNMENT_DATE_FROM].ToString(), row[ColumnName.ASSIGNMENT_DATE_FROM, DataRowVersion.Original].ToString()))
                                {
                                    row[Const.ColumName.USER_INFO_ID] = GARRERIAMain.UserInfo.EmployeeId;
                                }
                                if (Functions.StringNotCompare(row[Const.ColumName.DESCRIPTION].ToString(), row[Const.ColumName.DESCRIPTION, DataRowVersion.Original].ToString()))
                                {
                                    row[ColumnName.EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
                                }
                            if (Functions.CheckAreEquals(row[ColumnName.STATUS].ToString(), Hr_Candidates_Position_Status.Accepted))
                            {
                                if (Functions.CheckAreEquals(row[ColumnName.ASSIGNMENT_DATE_FROM].ToString(), string.Empty))
                                {
                                    row[ColumnName.ASSIGNMENT_DATE_FROM] = Hr_Candidates_Position_Status.New;
                                    row.EndEdit();
                                    goto OutHere;
                                }
                            }
                            if (Functions.CheckAreEquals(row[ColumnName.ASSIGNMENT_DATE_FROM].ToString(), Hr_Candidates_Position_Status.Accepted))
                            {
                                if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), string.Empty))
                                {
                                    row[Const.ColumName.DESCRIPTION] = Hr_Candidates_Position_Status.New;
                                    row.EndEdit();
                                }
                            }
                            // Same DESCRIPTION-to-candidate-status mapping as in the transactional
                            // overload: New and Wait map to Waiting_browse, Accepted to
                            // Can_Approved, and Not_Accepted and Not_Working to Fail_Recruitment.
                            // Any other value triggers no call.
                            OutHere:
                            if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.New))
                            {
                                Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[ColumnName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                            }
                            else
                            {
                                if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.Accepted))
                                {
                                    Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[ColumnName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Can_Approved);
                                }
                                else
                                {
                                    if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.Not_Accepted))
                                    {
                                        Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[ColumnName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                                    }
                                    else
                                    {
                                        if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.Wait))
                                        {
                                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[ColumnName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                                        }
                                        else if (Functions.CheckAreEquals(row[Const.ColumName.DESCRIPTION].ToString(), Hr_Candidates_Position_Status.Not_Working))
                                        {
                                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[ColumnName.CANDIDATES_ID].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                                        }
                                    }
                                }
                            }
                            break;
                        case DataRowState.Deleted:
                            // Deleted rows are read through DataRowVersion.Original, for the same
                            // reason as in the transactional overload.
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row[ColumnName.CANDIDATES_ID, DataRowVersion.Original].ToString(), Hr_Candidates_Rec_Status.Not_Join_Recruitment);
                            break;
                    }
                }
                base.UpdateData();
            }
            catch (GARRERIAException ext)
            {
                throw ext;
            }
        }

        public override void DeleteInData(object id)
        {
            base.DeleteInData(id);
        }
        #endregion
        /// <summary>
        /// Stores a key for AddNew to use as PR_KEY. The value stays in place, so every later
        /// AddNew also receives it until SetTranId is called again.
        /// </summary>
        public void SetTranId(string tranid)
        {
            mKeyId = tranid;
        }

        #region default method
        /// <summary>
        /// Copies the plan of the selected position into the row. The guard checks that this
        /// object's own table has rows, not the row passed in. When Rows.Find finds no position,
        /// RECRUITMENT_PLANS_ID is left alone, but EndEdit still commits any pending edit on the
        /// row.
        /// </summary>
        public void Position_Change(System.Data.DataRow row)
        {
            if (DataTable.Rows.Count > 0)
            {
                // This finds the row by its primary key in the recruitment-position table, so that table
                // must have a key set. When no row is found, RECRUITMENT_PLANS_ID is left as it
                // was.
                DataRow rowSelect = DataSet.Tables[Const.TableName.HR_RECRUITMENT_POSITION].Rows.Find(row[ColumnName.RECRUITMENT_POSITION_ID]);
                if (rowSelect != null)
                {
                    row[ColumnName.RECRUITMENT_PLANS_ID] = rowSelect[ColumnName.RECRUITMENT_PLANS_ID].ToString();
                }
                row.EndEdit();
            }
        }

        /// <summary>
        /// Runs the CANDIDATES_POSITION query with the candidate id bound as a Guid. It returns
        /// true when at least one row comes back and false when none do.
        /// </summary>
        public static bool CheckCandidatesPosition(string candidates_id, GARRERIAMain garreriaMain)
        {
            string str = Functions.SQLExecute(Const.SearhWhere.CANDIDATES_POSITION, garreriaMain.PopulateString(Const.ColumName.CANDIDATES_ID));
            DbCommand dbCommandWrapper = garreriaMain.DbMain.GetSqlStringCommand(str);
            garreriaMain.DbMain.AddInParameter(dbCommandWrapper, Const.ColumName.CANDIDATES_ID, DbType.Guid, candidates_id);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommandWrapper, Const.TableName.GET_TABLE);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the PR_KEY only when the query yields exactly one row. Zero rows or several rows
        /// both give Guid.Empty; for example, two matches return Guid.Empty. A value Guid.Parse
        /// cannot read throws FormatException, which the catch passes straight on.
        /// </summary>
        public static Guid Check_Prkey_Candidates(GARRERIAMain garreriaMain,string candidates_id)
        {
            string str = Functions.SQLExecute(Const.SearhWhere.CHECK_CANDIDATES_PR_KEY, garreriaMain.PopulateString(Const.ColumName.CANDIDATES_ID));
            DbCommand dbCommandWrapper = garreriaMain.DbMain.GetSqlStringCommand(str);
            garreriaMain.DbMain.AddInParameter(dbCommandWrapper, Const.ColumName.CANDIDATES_ID, DbType.Guid, candidates_id);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommandWrapper, Const.TableName.GET_RESULT);
            Guid tranId = new Guid();
            tranId = Guid.Empty;
            if(dt.Rows.Count == 1)
            {
                try
                {
                    tranId = Guid.Parse(dt.Rows[0][Const.ColumName.PR_KEY].ToString());
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return tranId;
        }

        /// <summary>
        /// Updates STATUS for the row whose PR_KEY matches, inside the caller's transaction. The
        /// affected-row count is not checked, so an unknown key changes nothing and raises nothing.
        /// </summary>
        public static void Swicth_Status_Candidates_Position(GARRERIAMain garreriaMain, string pr_key, string status, DbTransaction tran)
        {
            string sql = string.Empty;
            DbCommand cmd;
            sql = Functions.SQLExecute(Const.SearhWhere.SWICTH_CANDIDATES_POSITION, garreriaMain.PopulateString(Const.ColumName.STATUS), Record.WHERE, garreriaMain.PopulateString(Const.ColumName.PR_KEY));
            cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Const.ColumName.STATUS, DbType.String, status);
            garreriaMain.DbMain.AddInParameter(cmd, Const.ColumName.PR_KEY, DbType.Guid, pr_key);
            int result = garreriaMain.DbMain.ExecuteNonQuery(cmd, tran);
        }

        /// <summary>
        /// Same update as the transactional overload, but the command runs on its own without a
        /// transaction.
        /// </summary>
        public static void Swicth_Status_Candidates_Position(GARRERIAMain garreriaMain, string pr_key, string status)
        {
            string sql = string.Empty;
            DbCommand cmd;
            sql = Functions.SQLExecute(Const.SearhWhere.SWICTH_CANDIDATES_POSITION, garreriaMain.PopulateString(Const.ColumName.STATUS), Record.WHERE, garreriaMain.PopulateString(Const.ColumName.PR_KEY));
            cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Const.ColumName.STATUS, DbType.String, status);
            garreriaMain.DbMain.AddInParameter(cmd, Const.ColumName.PR_KEY, DbType.Guid, pr_key);
            int result = garreriaMain.DbMain.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Scans the loaded HR_RECRUITMENT_POSITION rows, so LoadOtherDm must have run first. It
        /// returns the POSITION_ID of the first row whose PR_KEY text matches, or an empty string.
        /// Keys are compared as strings, so the argument must use the same text form as the key's
        /// ToString output.
        /// </summary>
        public string GetPosition(string recruitment_position_id)
        {
            foreach (DataRow r in DataSet.Tables[Const.TableName.HR_RECRUITMENT_POSITION].Rows)
            {
                if (Functions.StringCompare(r[Const.ColumName.PR_KEY].ToString(), recruitment_position_id))
                {
                    return r[Const.ColumName.POSITION_ID].ToString();
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// Queries the group mail recipients and joins their EMAIL values with the SEMICOLON_SPACE
        /// separator. Two rows a and b give a, separator, b, and no rows give an empty string. The
        /// database work goes through ftsmain, but the bound id is the UserID of this object's own
        /// context, not an employee id.
        /// </summary>
        public string Group_Receive_Mail(GARRERIAMain ftsmain)
        {
            Guid UserId = GARRERIAMain.UserInfo.UserID;
            string ListEmail = string.Empty;
            string str = string.Empty;
            string sqlGroup = string.Empty;
            sqlGroup = Functions.SQLExecute(Const.SearhWhere.RECEIVE_MAIL_GROUP, ftsmain.PopulateString(Const.ColumName.EMPLOYEE_ID));
            DbCommand sqlCmdGroup = ftsmain.DbMain.GetSqlStringCommand(sqlGroup);
            ftsmain.DbMain.AddInParameter(sqlCmdGroup, Const.ColumName.EMPLOYEE_ID, DbType.Guid, UserId);
            DataTable creatDtGroup = ftsmain.DbMain.LoadDataTable(sqlCmdGroup, Const.TableName.GET_TABLE);
            foreach (DataRow rowGroup in creatDtGroup.Rows)
            {
                // The separator is skipped while the collected text is still empty. For rows with
                // emails "" and b, the first leaves the text empty and the second gives plain b
                // with no leading separator.
                if (Functions.StringCompare(str, string.Empty))
                {
                    str = rowGroup[Const.ColumName.EMAIL].ToString();
                }
                else
                {
                    str += Const.CharMark.SEMICOLON_SPACE + rowGroup[Const.ColumName.EMAIL].ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Sends the result mail for one candidate. Recipients are the candidate's email plus the
        /// email of the first HR_EMAIL_HISTORY row matching TEMPLATE_EMAIL. The body and title come
        /// from the Rpt_Email_Result_Candidates template for TemplateId. Failures are logged and
        /// never reach the caller.
        /// </summary>
        public void SendEmail(GARRERIAMain ftsmain, DataSet ds, DataRow row,string TemplateId)
        {
            string ListEmail = string.Empty;
            string c = string.Empty;
            string title = string.Empty;
            string source = string.Empty;
            string brcc = string.Empty;
            try
            {
                // Select(...)[0] throws when no history row matches. The catch below turns that
                // into a log entry, and no mail is sent.
                DataRow rowEmail = ds.Tables[Const.TableName.HR_EMAIL_HISTORY].Select(Const.SearhWhere.TEMPLATE_EMAIL)[0];
                ListEmail = Functions.SQLExecute(row[Const.ColumName.CANDIDATES_EMAIL].ToString(), Const.CharMark.SEMICOLON_SPACE, rowEmail[Const.ColumName.EMAIL].ToString());

                HRMBusiness.TempHtml.TemplateHtm TempENG = new HRMBusiness.TempHtml.Rpt_Email_Result_Candidates(ftsmain, row[Const.ColumName.CANDIDATES_ID].ToString(), true);
                TempENG.GetHtml(string.Empty, TemplateId);


                title = TempENG.bindTitle(TempENG.mDataSet, TempENG.mtitle);
                source = TempENG.bindSource(TempENG.mDataSet, TempENG.mContent);

                // Both the constructor argument and list_to hold the same recipient list, and
                // list_cc receives the empty brcc.
                ShareBusiness.HR.Sys_SendMail sendEmail = new GARRERIA.ShareBusiness.HR.Sys_SendMail(ftsmain, ListEmail, title, source) { list_to = ListEmail, list_cc = brcc };
                bool boolSendMail = sendEmail.Send_Mail(true);
                // A false return from Send_Mail is logged with the recipients and title. It does
                // not throw, so the caller cannot tell a failed send from a successful one.
                if (!boolSendMail)
                {
                    GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(ftsmain, Const.LogType.HR_CANDIDATES_POSITION, row[Const.ColumName.CANDIDATES_ID].ToString(),
                        string.Concat(Const.ResoureFinal.FROM, ListEmail, Const.ResoureFinal.TO, brcc, Const.ResoureFinal.HR_CANDIDATES_POSITION_EMAIL, title, Const.ResoureFinal.ERROR));
                }
            }
            catch (Exception x)
            {
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(ftsmain, Const.LogType.HR_CANDIDATES_POSITION, row[Const.ColumName.CANDIDATES_ID].ToString(),
                    string.Concat(Const.ResoureFinal.FROM, ListEmail, Const.ResoureFinal.TO, brcc, Const.ResoureFinal.HR_CANDIDATES_POSITION_EMAIL, title, Const.ResoureFinal.ERROR, x.Message));
            }
        }

        /// <summary>
        /// Loads rows with status, rec status, RESULT pass/fail labels, round time and
        /// selected-round columns. Unlike LoadData, it adds no organization or Condittion filter
        /// and neither clears DataTable nor calls LoadOtherDm. Lookup tables therefore have to come
        /// from an earlier load, and ListLevel is not refreshed.
        /// </summary>
        public void LoadDataTGD()
        {
            string[] ArgField = new string[82];
            ArgField[0] = Const.TableName.HR_CANDIDATES_POSITION + ".*";
            ArgField[1] = Const.ColumName.STATUS;
            ArgField[2] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);
            ArgField[3] = Const.ColumName.STATUS + "_NAME";

            ArgField[4] = Const.ColumName.STATUS;
            ArgField[5] = Hr_Candidates_Position_Status.Accepted;
            ArgField[6] = Const.ColumName.STATUS + "_NAME";
            ArgField[7] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[8] = Const.ColumName.STATUS;
            ArgField[9] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[10] = Const.ColumName.STATUS + "_NAME";
            ArgField[11] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[12] = Const.ColumName.STATUS;
            ArgField[13] = Hr_Candidates_Position_Status.New;
            ArgField[14] = Const.ColumName.STATUS + "_NAME";
            ArgField[15] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.New, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[16] = Const.ColumName.STATUS;
            ArgField[17] = Hr_Candidates_Position_Status.Accepted;
            ArgField[18] = Const.ColumName.STATUS + "_NAME";
            ArgField[19] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[20] = Const.ColumName.STATUS;
            ArgField[21] = Hr_Candidates_Position_Status.Not_Accepted;
            ArgField[22] = Const.ColumName.STATUS + "_NAME";
            ArgField[23] = GARRERIAMain.ResourceManager.GetLocalizedText(Const.ResoureFinal.GN_LOOKUP_CONST + Hr_Candidates_Position_Status.Not_Accepted, Const.ResoureFinal.HR_CANDIDATES_POSITION_REC_STATUS);

            ArgField[24] = Const.ColumName.REC_STATUS;
            ArgField[25] = Hr_Candidates_Rec_Status.PASS_REVIEW;
            ArgField[26] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[27] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW);

            ArgField[28] = Const.ColumName.REC_STATUS;
            ArgField[29] = Hr_Candidates_Rec_Status.PASS_TEST;
            ArgField[30] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[31] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST);

            ArgField[32] = Const.ColumName.REC_STATUS;
            ArgField[33] = Hr_Candidates_Rec_Status.PASS_INTERVIEW;
            ArgField[34] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[35] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW);

            ArgField[36] = Const.ColumName.REC_STATUS;
            ArgField[37] = Hr_Candidates_Rec_Status.WAIT_CONTRACT;
            ArgField[38] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[39] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT);

            ArgField[40] = Const.ColumName.REC_STATUS;
            ArgField[41] = Hr_Candidates_Rec_Status.IS_EMPLOYEE;
            ArgField[42] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[43] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE);

            ArgField[44] = Const.ColumName.REC_STATUS;
            ArgField[45] = Hr_Candidates_Rec_Status.IS_OFFICIAL;
            ArgField[46] = Const.ColumName.REC_STATUS + Const.ColumName._NAME;
            ArgField[47] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL);

            // RESULT groups follow the four-part pattern with the pass and fail codes of
            // RecruitmentResult and their localized labels.
            ArgField[48] = Const.ColumName.RESULT;
            ArgField[49] = RecruitmentResult.PASS;
            ArgField[50] = Const.ColumName.RESULT + Const.ColumName._NAME;
            ArgField[51] = GARRERIAMain.MsgManager.Localize(RecruitmentResult.PASS);

            ArgField[52] = Const.ColumName.RESULT;
            ArgField[53] = RecruitmentResult.FAIL;
            ArgField[54] = Const.ColumName.RESULT + Const.ColumName._NAME;
            ArgField[55] = GARRERIAMain.MsgManager.Localize(ResoureText.FAIL);

            ArgField[56] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS."
                + Const.ColumName.ROUND_TIME_TEST + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_TEST + " END) "
                + "ELSE (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_INTERVIEW + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS."
                + Const.ColumName.ROUND_TIME_INTERVIEW + " END) END)" + Const.ColumName.ROUND_TIME;

            ArgField[57] = Const.ColumName.ROUND_TYPE;
            ArgField[58] = Rec_Round.TEST_ROUND;
            ArgField[59] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[60] = GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND);

            ArgField[61] = Const.ColumName.ROUND_TYPE;
            ArgField[62] = Rec_Round.INTERVIEW_ROUND;
            ArgField[63] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[64] = GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND);

            ArgField[65] = Const.ColumName.ROUND_TYPE;
            ArgField[66] = Rec_Round.TEST_ROUND;
            ArgField[67] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[68] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND)
                + "' ELSE N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND) + "' END)";

            ArgField[69] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_TEST + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_TEST + " END) "
                            + "ELSE (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_INTERVIEW + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_INTERVIEW + " END) END)" + Const.ColumName.ROUND_TIME;

            ArgField[70] = Const.ColumName.ROUND_TYPE;
            ArgField[71] = Rec_Round.INTERVIEW_ROUND;
            ArgField[72] = Const.ColumName.ROUND_TYPE + Const.ColumName._NAME;
            ArgField[73] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND)
                + "' ELSE N'" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND) + "' END)";

            ArgField[74] = "(CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "' THEN (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_TEST + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_TEST + " END) "
                            + "ELSE (CASE WHEN ISNULL(HR_RECRUITMENT_PLANS." + Const.ColumName.ROUND_TIME_INTERVIEW + ", 0) < 1 THEN 1 ELSE HR_RECRUITMENT_PLANS."
                            + Const.ColumName.ROUND_TIME_INTERVIEW + " END) END)" + Const.ColumName.ROUND_TIME;

            // WAS_SEND is fixed at bit 0 here, unlike LoadDataProfile, which derives it from
            // reception rows.
            ArgField[76] = "CAST(0 AS BIT)" + Const.ColumnNameCanBeChange.WAS_SEND;

            // SELECTED_ROUND keeps its stored value when present. When it is NULL, both inner
            // branches yield the test-round code: a test round returns its own ROUND_TYPE, which
            // equals that code, and any other round returns the constant. For example, NULL with
            // an interview round gives TEST_ROUND.
            ArgField[78] = "(CASE WHEN " + Const.ColumName.SELECTED_ROUND + " IS NULL THEN "
                            + "CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "'"
                            + " THEN " + Const.ColumName.ROUND_TYPE
                            + " ELSE '" + Rec_Round.TEST_ROUND + "' END ELSE " + Const.ColumName.SELECTED_ROUND + " END) "
                            + Const.ColumName.SELECTED_ROUND;

            // For a stored SELECTED_ROUND, the display name is the test-round label when it equals
            // TEST_ROUND and the interview-round label otherwise. Labels are inlined between
            // single quotes, so they must not contain quotes.
            ArgField[80] = "(CASE WHEN " + Const.ColumName.SELECTED_ROUND + " IS NULL THEN "
                            + "CASE WHEN " + Const.ColumName.ROUND_TYPE + " = '" + Rec_Round.TEST_ROUND + "'"
                            + " THEN " + Const.ColumName.ROUND_TYPE + Const.ColumName._NAME
                            + " ELSE '" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND) + "' END ELSE "
                            + "CASE WHEN " + Const.ColumName.SELECTED_ROUND + " = '" + Rec_Round.TEST_ROUND + "'"
                            + " THEN '" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_TEST_ROUND) + "'"
                            + " ELSE '" + GARRERIAMain.ResourceManager.GetString(Const.ResoureFinal.LABEL_INTERVIEW_ROUND) + "' END END) "
                            + Const.ColumName.SELECTED_ROUND + Const.ColumName._NAME;
            string cmdsql = Functions.SQLExecute(ArgField);

            if (!string.IsNullOrEmpty(Candidates_ID))
            {
                // Narrows to the candidate in Candidates_ID only when it is set. With it empty,
                // this method, unlike LoadDataProfile, applies no candidate restriction at all.
                cmdsql = Functions.SQLExecute(cmdsql, "AND " + Const.ColumName.CANDIDATES_ID + Functions.SQLInCondition(Functions.PopulateString(Candidates_ID)));
            }
            if (!string.IsNullOrEmpty(Rec_Job_Id))
            {
                cmdsql = Functions.SQLExecute(cmdsql, Const.SearhWhere.JOB_RECRUITMENT_PLANS);
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, Const.ColumName.RECRUITMENT_POSITION_ID, DbType.Guid, Rec_Job_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is pointed at the freshly loaded table. LoadOtherDm is not called here, so
            // lookups come from earlier loads.
            DataTable = DataSet.Tables[TableName];
        }
        #endregion
    }
}
