/*
 * Manages candidate records for the recruitment module as a table-backed business object. The
 * constructors decide whether rows are loaded for a condition, for one candidate id, or not at
 * all, and LoadFields registers the column metadata the base class works with. Before saving,
 * CheckBusinessRules validates added, changed and deleted rows and normalises names and identity
 * numbers. UpdateData then derives the birth year and composed address strings before handing off
 * to the base save. Deleting a candidate first clears its dependent child objects, either one
 * after another or inside one transaction. Static helpers run single parameterised queries for
 * status, round, email and key lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMBusiness.Recruitment
{
	///<summary>
    ///System: Management Human Resource Information
    ///Table Name: Hr_Candidates_Info
    ///Module: Recruitment
    ///Comment: Candidates Information
    ///</summary>
	public partial class Hr_Candidates_Info : ObjectBase
	{		
		/// <summary>
		/// Set to true by ImportData in its finally block and read by UpdateData. Nothing shown
		/// sets it back to false, so once an import has run on an instance, later saves through
		/// that instance skip the birth-year and address derivation.
		/// </summary>
		private bool _is_ImportData;
		/// <summary>
		/// Selects the load mode. When empty, LoadData fetches every row matching Condittion; when
		/// set, it fetches just this candidate. AddNew also copies it into new rows. It has to be
		/// assigned before LoadData runs, because LoadData branches on it.
		/// </summary>
		private string m_candidates_id		= string.Empty;
		private string m_candidates_name	= string.Empty;
		private string m_candidates_code	= string.Empty;
		
		/// <summary>
		/// m_candidates_id is still empty here, so LoadData takes its all-rows branch with the
		/// current Condittion, and field metadata is registered afterwards.
		/// </summary>
		public Hr_Candidates_Info(GARRERIAMain ftsmain)
		:base(ftsmain,Tables.HR_CANDIDATES_INFO)
		{
			LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// With isempty true, no query is run and only the field metadata is registered, leaving
		/// the table as the base constructor set it up.
		/// </summary>
		public Hr_Candidates_Info(GARRERIAMain ftsmain, bool isempty) 
			: base(ftsmain,Tables.HR_CANDIDATES_INFO)
		{
			if(!isempty)
				LoadData();
			
			LoadFields();
		}
		
		/// <summary>
		/// Works on a DataSet supplied by the caller and runs no query of its own; only field
		/// metadata is registered.
		/// </summary>
		public Hr_Candidates_Info(GARRERIAMain ftsmain, DataSet ds)
		:base(ftsmain,ds,Tables.HR_CANDIDATES_INFO)
		{
			LoadFields();
		}
		
		/// <summary>
		/// Condittion must be set before LoadData, because LoadData splices it as text into the
		/// all-rows query in place of the ?condition marker. The result lands in the supplied
		/// DataSet.
		/// </summary>
		public Hr_Candidates_Info(GARRERIAMain ftsmain, DataSet ds, string condition)
		: base(ftsmain, ds, Tables.HR_CANDIDATES_INFO)
		{			
			Condittion =  condition;
			LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// The id is stored first so that LoadData takes its single-candidate branch. LoadFields
		/// runs before LoadData here, the reverse of the other loading constructors.
		/// </summary>
		public Hr_Candidates_Info(GARRERIAMain ftsmain, string candidates_id)
		: base(ftsmain, Tables.HR_CANDIDATES_INFO)
		{
			m_candidates_id = candidates_id;
			LoadFields();
			LoadData();			
		}
		
		/// <summary>
		/// Rebuilds the field list from scratch on each call, asking the field manager for one
		/// FieldInfo per column with its DbType. CANDIDATES_ID is the only column passed true as
		/// the last argument. The IsRequired flag that CheckBusinessRules reads for IDENTITY_NO
		/// comes from these FieldInfo objects.
		/// </summary>
		public override void LoadFields() 
		{
			FieldCollection = new List<FieldInfo>();

			// CANDIDATES_ID is the column LoadData makes the primary key and the one every lookup
			// in this class filters on.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANDIDATES_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FULL_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MIDDLE_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEX_ID", DbType.String, false));
			// BIRTH_DAY and BIRTH_YEAR are both stored. UpdateData overwrites BIRTH_YEAR with the
			// year of BIRTH_DAY whenever the date parses.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIRTH_DAY", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIRTH_YEAR", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIRTH_PLACE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS_ID", DbType.String, false));
			// The two *_RESIDENT_BOOK_ADD columns hold composed text. UpdateData rebuilds them
			// from the ID_*_ADDRESS street fields and the commune, district and province id
			// columns listed around them.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPORARY_RESIDENT_BOOK_ADD", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID_TEMPORARY_ADDRESS", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID_PERMANENT_ADDRESS", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNES_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTRICT_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROVINCES_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMANENT_RESIDENT_BOOK_ADD", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PER_COMMUNES_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PER_DISTRICT_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PER_PROVINCES_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NATIONALITY_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NATIONS_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELIGIONS_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TELEPHONE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARITAL_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_DATE", DbType.DateTime, false));
			// IDENTITY_NO is the value CheckBusinessRules checks for duplicates against other
			// candidates and against employees.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_NO", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GRADUATEYEAR", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROVIDER_ID", DbType.String, false));			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR_OF_EXP", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPERIENCE_YEAR", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXP_IN_WORKING_FIELD", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEVEL_RECRUITMENT", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WEIGHT", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTEREST", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INCOMING_PRIORITY", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BASIC_SALARY_OFFERED", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MINIMUM_SALARY_EXPECTED", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOVER_BY", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANDIDATES_COST", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COSTS_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECRUITMENT_YEAR", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GENERAL_CONDITION_ID", DbType.String, false));
			// RECRUITMENT_STATUS decides whether a row may be deleted and is what the static
			// status helpers read. AddNew seeds it with Not_Join_Recruitment.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECRUITMENT_STATUS", DbType.String, false));
			// VIEW_COUNT is written by the two Update_View_Count helpers, either set outright or
			// incremented.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VIEW_COUNT", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_BY", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_DATE", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTERVIEW_ARRANGEMENTS", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOT_NOTIFIED", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOT_NOTIFIED_REASON", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOT_NOTIFIED_DATE", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL_ALTERNATIVE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANDIDATES_CODE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_NO", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_NAME", DbType.String, false));

			// CANDIDATES_ID is assigned as the excluded field list; the base class consumes this
			// setting.
			ExcludedFieldList = Fields.CANDIDATES_ID;
		}

		/// <summary>
		/// Loads each lookup table the candidate data refers to into the shared DataSet, but only
		/// when no table of that name is there yet, so repeated calls add nothing. RefreshDm is the
		/// path that reloads them unconditionally.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (DataSet.Tables.IndexOf(Tables.SYS_NATION) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.SYS_NATION, Tables.SYS_NATION, AlliasTable.BusinessAllias);
			}

			if (DataSet.Tables.IndexOf(Tables.SYS_RELIGIONS) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.SYS_RELIGIONS, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			if (DataSet.Tables.IndexOf(Tables.DM_PROVIDER) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.DM_PROVIDER, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			if (DataSet.Tables.IndexOf(Tables.HR_PLAN) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.HR_PLAN, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			if (DataSet.Tables.IndexOf(Tables.HR_RECRUITMENT_PLAN) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.HR_RECRUITMENT_PLAN, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			// Communes and districts are loaded through a command with a fixed candidate condition
			// from SQLCollection, rather than as full localized tables.
			if (DataSet.Tables.IndexOf(Tables.V_COMMUNES) < 0)
			{
				string condition = SQLCollection.HRMBusiness.CandidatesCommunesCondition;
				DataTable dm = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Tables.V_COMMUNES, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias, condition);
			}

			if (DataSet.Tables.IndexOf(Tables.V_DISTRICT) < 0)
			{
				string condition = SQLCollection.HRMBusiness.CandidatesDistrictCondition;
				DataTable dm = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Tables.V_DISTRICT, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias, condition);
			}

			if (DataSet.Tables.IndexOf(Tables.V_PROVINCES) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.V_PROVINCES, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			if (DataSet.Tables.IndexOf(Tables.SYS_GENERAL_CONDITION) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.SYS_GENERAL_CONDITION, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			if (DataSet.Tables.IndexOf(Tables.VIEW_MARITAL)  < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.VIEW_MARITAL, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			if (DataSet.Tables.IndexOf(Tables.VIEW_NATIONALITY) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.VIEW_NATIONALITY, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			if (DataSet.Tables.IndexOf(Tables.V_SEX_HR) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.V_SEX_HR, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			if (DataSet.Tables.IndexOf(Tables.SYS_BANK) < 0)
			{
				DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.SYS_BANK, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			}

			// The recruitment-status table is not read by name from the database. It is built by
			// Hr_Candidates_Rec_Status.GetResultStatusWeb and added to the DataSet as a ready
			// table.
			if (DataSet.Tables.IndexOf(Tables.HR_CANDIDATES_REC_STATUS) < 0)
			{
				DataSet.Tables.Add(Hr_Candidates_Rec_Status.GetResultStatusWeb(GARRERIAMain));
			}
		}

		/// <summary>
		/// Reloads the localized lookup tables unconditionally. Unlike LoadOtherDm, communes and
		/// districts are loaded here without the candidate condition, and the recruitment-status
		/// table is not rebuilt. The returned tables are not kept; the DataSet is what changes.
		/// </summary>
		public override void RefreshDm()
		{
			DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.SYS_NATION, Tables.SYS_NATION, AlliasTable.BusinessAllias);
			DataTable dm000 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.SYS_RELIGIONS, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm001 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.DM_PROVIDER, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm002 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.HR_PLAN, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm003 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.HR_RECRUITMENT_PLAN, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm004 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.V_COMMUNES, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm005 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.V_PROVINCES, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm006 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.V_DISTRICT, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm007 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.SYS_GENERAL_CONDITION, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm008 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.VIEW_MARITAL, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm009 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.VIEW_NATIONALITY, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm010 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.V_SEX_HR, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
			DataTable dm011 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.SYS_BANK, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
		}
		
		/// <summary>
		/// Picks the permission identifier by security mode: the CRUD function id when the new
		/// security check is on, otherwise the older function id.
		/// </summary>
		public override void SetRole()
		{
			if (GARRERIAMain.IsCheckSecurityNew)
				mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_INFO;
			else
				GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.HR_CANDIDATES_INFO;
		}

		/// <summary>
		/// Branches on m_candidates_id. Both branches clear the existing table first, so a reload
		/// replaces rows instead of appending to them. The all-rows branch substitutes Condittion
		/// as text into the query. The single-candidate branch binds CANDIDATES_ID as a parameter.
		/// A GARRERIAException is rethrown to the caller.
		/// </summary>
		public override void LoadData()
		{
			try
			{
				string strSQL;
				
				if(m_candidates_id.Equals(string.Empty))
				{
					if(DataTable != null) DataTable.Clear();
						
					strSQL = SQLCollection.HRMBusiness.SPGetHRCandidatesInfoAll.Replace("?condition", Condittion);					
					CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
					
					// LoadDataSet fills the table named TableName inside the shared DataSet.
					// DataTable is then re-pointed at it, so the rest of the class sees the
					// freshly loaded rows.
					GARRERIAMain.DbMain.LoadDataSet(CmdText, DataSet, TableName);
					DataTable = DataSet.Tables[TableName];
					// The primary key on CANDIDATES_ID is set only in the all-rows branch. It
					// enables Rows.Find by id, and setting it throws if the loaded rows contain
					// duplicate ids.
					DataTable.PrimaryKey = new DataColumn[1]{DataTable.Columns[Fields.CANDIDATES_ID]};
				}
				else if(!m_candidates_id.Equals(string.Empty))
				{
					if(DataTable != null) DataTable.Clear();

					// The condition is a fixed WHERE clause naming a parameter. The id value
					// itself is bound as a parameter just below, not concatenated into the text.
					strSQL = SQLCollection.HRMBusiness.SPGetHRCandidatesInfoByID.Replace("?condition", "WHERE CANDIDATES_ID=@CANDIDATES_ID");

					CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
					GARRERIAMain.DbMain.AddInParameter(CmdText, Fields.CANDIDATES_ID, DbType.String, m_candidates_id);
					GARRERIAMain.DbMain.LoadDataSet(CmdText, DataSet, TableName);
					DataTable = DataSet.Tables[TableName];
				}
				else
				{
					if(DataTable != null) DataTable.Clear();
						
					strSQL = SQLCollection.HRMBusiness.SPGetHRCandidatesInfoAll.Replace("?condition", Condittion);
					CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);					
					GARRERIAMain.DbMain.LoadDataSet(CmdText, DataSet, TableName);
					DataTable = DataSet.Tables[TableName];
				}
			}
			catch(GARRERIAException Ex)
			{
				throw Ex;
			}
		}
		
		/// <summary>
		/// Fetches the empty result shape of the candidate query into TableName and then calls
		/// LoadOtherDm, so the lookup tables exist alongside the empty table.
		/// </summary>
		public override void LoadEmptyData()
		{
			string strSQL = SQLCollection.HRMBusiness.SPGetHRCandidatesInfoEmpty;
			CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			// Clearing before the load keeps rows from any earlier load out of the refilled table.
			if(DataTable != null) DataTable.Clear();
			GARRERIAMain.DbMain.LoadDataSet(CmdText, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		/// <summary>
		/// Runs the base rules, then validates every row and throws on the first failure, passing
		/// the row position i. A deleted row is allowed only from the Not_Join_Recruitment status.
		/// Added or modified rows are checked for working age, the placeholder id, first name, the
		/// required identity number and duplicate identity numbers. Added rows then have their
		/// names and identity number normalised in place.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// The position passed to each exception counts every row, deleted ones included,
			// because the increment sits at the end of the loop body for all row states.
			int i = 0;
			DataRow drErr = null;
            // Both system variables and the server time are read once before the loop, so every
            // row is judged against the same cutoff.
            bool isConvertName = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(AllVars.GLOBAL_VAR.IS_CONVERT_NAME_COMMON));
            int AgeOfWorker = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(AllVars.GLOBAL_VAR.AGE_OF_WORKER));
            // The reference time comes from Functions.GetDateTimeServer, not from DateTime.Now.
            DateTime dtNow = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow dr in DataTable.Rows)
			{
                if (dr.RowState == DataRowState.Deleted)
                {
                    // A deleted row's current values cannot be read, so the status is taken from
                    // the Original version. Only candidates still in Not_Join_Recruitment may be
                    // deleted.
                    if(Hr_Candidates_Rec_Status.Not_Join_Recruitment != dr[Fields.RECRUITMENT_STATUS, DataRowVersion.Original].ToString())
                    {
                        //Error: Chỉ được xóa ứng viên ở trạng thái Không tham gia tuyển dụng
                        throw new GARRERIAException(null, HRExceptionID.E_HR_CANNOT_DEL_WHEN_STATUS_CANDIDATE, TableName, Fields.RECRUITMENT_STATUS, i);
                    }
                }
                else if (dr.RowState == DataRowState.Added || (dr.RowState == DataRowState.Modified))
				{
                    // KIEM TRA NGAY SINH
                    if(dr[Fields.BIRTH_DAY].ToString() != string.Empty)
                    {
                        // The age check runs only outside the web client, and only when BIRTH_DAY
                        // prints non-empty. DBNull prints as an empty string, so a missing birth
                        // day is not checked.
                        if(!GARRERIAMain.IsWeb)
                        {
                           
                            // The cutoff is the server date moved back AgeOfWorker years, keeping
                            // month and day; with AgeOfWorker 18, it is the same month and day 18
                            // years earlier. When today is 29 February and that earlier year is
                            // not a leap year, the DateTime constructor throws, and the catch uses
                            // the previous day, 28 February.
                            DateTime birthDay = DateTime.Today;
                            try
                            {
                                birthDay = new DateTime(dtNow.Year - AgeOfWorker, dtNow.Month, dtNow.Day);

                            }
                            catch
                            {
                                birthDay = new DateTime(dtNow.Year - AgeOfWorker, dtNow.Month, dtNow.Day - 1);

                            }
                           
                            DateTime candi_BirthDay = Convert.ToDateTime(dr[Fields.BIRTH_DAY]);
                            // A birth day later than the cutoff means the candidate has not yet
                            // reached AgeOfWorker, and the row is rejected. A birth day exactly on
                            // the cutoff passes.
                            if( birthDay.CompareTo(candi_BirthDay) < 0)
                            {
                                //Error: Ngày sinh không hợp lệ! Ứng viên phải đủ tuổi lao động.
                                throw new GARRERIAException(null, HRExceptionID.E_HR_BIRTH_DAY_NOT_VALID_WORKER, TableName, Fields.BIRTH_DAY, i);
                            }
                        }
                        
                    }
                    // Kiem tra ma cua ung vien
                    if (dr[Fields.CANDIDATES_ID].ToString().ToUpper().Trim() == "DEFAULT VALUE")
                    {
                        //Error: Mã ứng viên không được để mặc định là DEFAULT VALUE.
                        throw new GARRERIAException(null, HRExceptionID.E_HR_NAME_CANDIDATES_NOT_VALID, TableName, Fields.FULL_NAME, i);
                    }
                    // FIRST_NAME is only tested for an empty string here. On added rows it still
                    // holds the whole name typed by the user, which is split further down.
                    if (dr[Fields.FIRST_NAME].ToString() == string.Empty)
                    {
                        //Error: Họ tên ứng viên không được để trống!
                        throw new GARRERIAException(null, HRExceptionID.E_HR_FIRST_NAME_OF_CANDIDATE_NOT_EMPTY, TableName, Fields.FIRST_NAME, i);
                    }
                    // The identity number is mandatory only when the field metadata marks
                    // IDENTITY_NO as required. Otherwise an empty value is accepted, and the
                    // duplicate checks below skip it.
                    if (GetFieldInfo(Fields.IDENTITY_NO).IsRequired)
                    {
                        if (dr[Fields.IDENTITY_NO].ToString() == string.Empty)
                        {
                            //Error: Số CMT ứng viên không được để trống!
                            throw new GARRERIAException(null, HRExceptionID.E_HR_IDENTITY_NO_CANDIDATE_NOT_EMPTY, TableName, Fields.FIRST_NAME, i);
                        }
                    }
                    // Duplicate checks run for new rows, and for modified rows whose identity
                    // number differs from the Original version. Resaving a row with an unchanged
                    // number triggers no lookup.
                    if (dr.RowState == DataRowState.Added || (dr.RowState == DataRowState.Modified && dr[Fields.IDENTITY_NO].ToString() != dr[Fields.IDENTITY_NO, DataRowVersion.Original].ToString()))
                    {
                        // An empty identity number is never checked for duplicates. Other
                        // candidates are searched first, then employees, and the first hit stops
                        // validation with an exception.
                        if (dr[Fields.IDENTITY_NO].ToString() != string.Empty)
                        {
                            // Kiem tra so cmnd: Ung vien
                            if (Check_IDENTITY_NO_Of_Candidates(dr[Fields.CANDIDATES_ID].ToString(), dr[Fields.IDENTITY_NO].ToString(), out drErr))
                            {
                                // Error: Số chứng minh đã được sử dụng. [ Mã ứng viên: {1} - {2} ]
                                string[] param = new string[1];
                                // The message is built from localized pieces separated by
                                // newlines, followed by the conflicting row's id and full name. It
                                // is passed as the exception's text argument. param has one
                                // element, so string.Join returns it unchanged.
                                param[0]= GARRERIAMain.MsgManager.Localize(HRExceptionID.E_HR_IDENTITY_NO_USED)
                                         + "\n" + GARRERIAMain.MsgManager.Localize(HRMessageID.CandidateId)
                                          + "\n" + drErr[Fields.CANDIDATES_ID].ToString() + " - " + GetValueNameDataRow(drErr, Fields.FULL_NAME);
                                
                                throw new GARRERIAException(null, HRExceptionID.E_HR_OBJECT_EXIST, TableName, string.Join("", param), i);
                            }
                            // Kiem tra so cmnd: Nhan vien noi bo
                            if (Check_IDENTITY_NO_Of_Employee(dr[Fields.IDENTITY_NO].ToString(), out drErr))
                            {
                                // Error: Số chứng minh đã được sử dụng. [ Mã nhân viên: {1} - {2} ]
                                string[] param = new string[1];
                                // Same message layout for an employee match. The id is still read
                                // from the matched employee row's CANDIDATES_ID column.
                                param[0] = GARRERIAMain.MsgManager.Localize(HRExceptionID.E_HR_IDENTITY_NO_USED)
                                         + "\n" + GARRERIAMain.MsgManager.Localize(HRMessageID.EmployeeId)
                                          + "\n" + drErr[Fields.CANDIDATES_ID].ToString() + " - " + GetValueNameDataRow(drErr, Fields.FULL_NAME);

                                throw new GARRERIAException(null, HRExceptionID.E_HR_OBJECT_EXIST, TableName, string.Join("", param), i);
                            }
                        }
                    }

                    // Normalisation runs only on insert. Edits to existing rows keep their names
                    // and identity number as entered.
                    if (dr.RowState == DataRowState.Added)
                    {
                        // When IS_CONVERT_NAME_COMMON is on, FIRST_NAME and FULL_NAME are trimmed
                        // and passed through Functions.CorrectFullName before the split.
                        if(isConvertName)
                        {
                            dr[Fields.FIRST_NAME] = Functions.CorrectFullName(dr[Fields.FIRST_NAME].ToString().Trim());
                            dr[Fields.FULL_NAME] = Functions.CorrectFullName(dr[Fields.FULL_NAME].ToString().Trim());
                        }
                        // Tach ra first_name, midle_name de nhap tra cuu sau nay
                        string full_str = dr[Fields.FIRST_NAME].ToString();
                        string first_name1 = string.Empty;
                        string last_name1 = string.Empty;
                        // At this point FIRST_NAME holds the full name. Split_First_Last_Name
                        // returns two parts: the first goes back to FIRST_NAME and the second to
                        // MIDDLE_NAME.
                        Functions.Split_First_Last_Name(full_str, out first_name1, out last_name1);
                        dr[Fields.FIRST_NAME] = first_name1;
                        dr[Fields.MIDDLE_NAME] = last_name1;
                        // Spaces are stripped from the stored identity number, so "012 345 678" is
                        // saved as "012345678".
                        dr[Fields.IDENTITY_NO] = dr[Fields.IDENTITY_NO].ToString().Replace(" ", "");
                        dr.EndEdit();
                    }
                }
                i = i + 1;
			}
		}

        /// <summary>
        /// New rows get the constructor's candidate id when one was given, otherwise the
        /// placeholder "DEFAULT VALUE". CheckBusinessRules rejects that placeholder, so a caller
        /// must set a real id before saving. The status starts at Not_Join_Recruitment, the one
        /// status from which CheckBusinessRules allows deletion.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow r = base.AddNew();

            if (m_candidates_id.Trim().Length > 0)
                r[Fields.CANDIDATES_ID] = m_candidates_id;
            else
                r[Fields.CANDIDATES_ID] = "DEFAULT VALUE";
            r[Fields.RECRUITMENT_STATUS] = Hr_Candidates_Rec_Status.Not_Join_Recruitment;
            return r;
        }
		/// <summary>
		/// Unless an import has run on this instance, derives fields on added and modified rows
		/// before the base save. BIRTH_YEAR comes from BIRTH_DAY, and the temporary and permanent
		/// address strings are built from the street field plus the commune, district and province
		/// names.
		/// </summary>
		public override void UpdateData()
		{
			if (!_is_ImportData)
			{
				// These calls load the commune, district and province tables into the DataSet,
				// where the Get_*_Name helpers look up names. The returned tables are not used
				// directly.
				DataTable dmCommunes = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.V_COMMUNES, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
				DataTable dmDistrict = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.V_DISTRICT, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
				DataTable dmProvinces = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.V_PROVINCES, AlliasTable.BusinessAllias, AlliasTable.BusinessAllias);
				// Only Added and Modified rows are touched; unchanged and deleted rows pass
				// through to the base save as they are.
				foreach (DataRow dr in DataTable.Rows)
				{
					if (dr.RowState == DataRowState.Added || (dr.RowState == DataRowState.Modified))
					{
						// If exists BIRTH_DAY THEN modified BIRTH_YEAR with YEAR(BIRTH_DAY)
						if (dr[Fields.BIRTH_DAY] != null)
							if (dr[Fields.BIRTH_DAY] != System.DBNull.Value)
							{
								DateTime BIRTH_DAY;
								// BIRTH_YEAR follows BIRTH_DAY whenever its text parses as a date.
								// An unparsable value leaves BIRTH_YEAR as it was.
								if (DateTime.TryParse(dr[Fields.BIRTH_DAY].ToString(), out BIRTH_DAY))
									dr[Fields.BIRTH_YEAR] = BIRTH_DAY.Year;
							}

						// The street part gets a trailing ", " when non-empty. With street "12 A",
						// commune "X", district "Y" and province "Z", the result is "12 A, X, Y,
						// Z". Every part except the province adds ", ", so without a province the
						// text ends in ", ". A name helper that returns empty still leaves its
						// separator.
						string strTemporaryAddr = string.Empty;
						strTemporaryAddr = dr[Fields.ID_TEMPORARY_ADDRESS].ToString();
						if (dr[Fields.ID_TEMPORARY_ADDRESS].ToString() != string.Empty)
							strTemporaryAddr = dr[Fields.ID_TEMPORARY_ADDRESS].ToString() + ", ";

						if (dr[Fields.COMMUNES_ID].ToString() != string.Empty)
							strTemporaryAddr = strTemporaryAddr + Get_Communes_Name(dr[Fields.COMMUNES_ID].ToString()) + ", ";

						if (dr[Fields.DISTRICT_ID].ToString() != string.Empty)
							strTemporaryAddr = strTemporaryAddr + Get_District_Name(dr[Fields.DISTRICT_ID].ToString()) + ", ";

						if (dr[Fields.PROVINCES_ID].ToString() != string.Empty)
							strTemporaryAddr = strTemporaryAddr + Get_Provinces_Name(dr[Fields.PROVINCES_ID].ToString());

						// The composed string replaces TEMPORARY_RESIDENT_BOOK_ADD only when
						// non-blank, so a row with none of the four parts keeps its existing
						// value.
						if (strTemporaryAddr.Trim().Length > 0)
							dr[Fields.TEMPORARY_RESIDENT_BOOK_ADD] = strTemporaryAddr;

						// Same composition for the permanent address, using the PER_ commune,
						// district and province columns and PERMANENT_RESIDENT_BOOK_ADD.
						string strPermanentResidentAdd = string.Empty;
						strPermanentResidentAdd = dr[Fields.ID_PERMANENT_ADDRESS].ToString();
						if (dr[Fields.ID_PERMANENT_ADDRESS].ToString() != string.Empty)
							strPermanentResidentAdd = dr[Fields.ID_PERMANENT_ADDRESS].ToString() + ", ";

						if (dr[Fields.PER_COMMUNES_ID].ToString() != string.Empty)
							strPermanentResidentAdd = strPermanentResidentAdd + Get_Communes_Name(dr[Fields.PER_COMMUNES_ID].ToString()) + ", ";

						if (dr[Fields.PER_DISTRICT_ID].ToString() != string.Empty)
							strPermanentResidentAdd = strPermanentResidentAdd + Get_District_Name(dr[Fields.PER_DISTRICT_ID].ToString()) + ", ";

						if (dr[Fields.PER_PROVINCES_ID].ToString() != string.Empty)
							strPermanentResidentAdd = strPermanentResidentAdd + Get_Provinces_Name(dr[Fields.PER_PROVINCES_ID].ToString());

						if (strPermanentResidentAdd.Trim().Length > 0)
							dr[Fields.PERMANENT_RESIDENT_BOOK_ADD] = strPermanentResidentAdd;

						dr.EndEdit();
					}
				}
			}

			// The base save runs in every case, including after an import when the derivation was
			// skipped.
			base.UpdateData();
		}
		
		/// <summary>
		/// Creates each dependent child object with the candidate id and calls DeleteAll and
		/// UpdateData on each. Only after that does the base delete the candidate row itself. No
		/// transaction is opened here; each UpdateData call saves on its own.
		/// </summary>
		public override void DeleteInData(object id)
		{
			try
			{
                Hr_Candidates_Images candidates_imagse = new Hr_Candidates_Images(GARRERIAMain, id.ToString());
				Hr_Candidates_Document_Detail candidates_document_detail = new Hr_Candidates_Document_Detail(GARRERIAMain, id.ToString());
                Hr_Candidates_Education hr_Candidates_Education = new Hr_Candidates_Education(GARRERIAMain, id.ToString());
                Hr_Candidates_Certification hr_Candidates_Certification = new Hr_Candidates_Certification(GARRERIAMain, id.ToString());
                Hr_Candidates_Emergency_Contact hr_candiates_emcontact = new Hr_Candidates_Emergency_Contact(GARRERIAMain, id.ToString());
                Hr_Candidates_Experience hr_candidates_exprience = new Hr_Candidates_Experience(GARRERIAMain, id.ToString());
				Hr_Candidates_Collated hr_candidates_collated = new Hr_Candidates_Collated(GARRERIAMain, id.ToString());

                // All DeleteAll calls come before any UpdateData, so every child object is marked
                // before anything is written.
                candidates_imagse.DeleteAll();
                candidates_document_detail.DeleteAll();
				hr_Candidates_Education.DeleteAll();
				hr_Candidates_Certification.DeleteAll();
				hr_candiates_emcontact.DeleteAll();
				hr_candidates_exprience.DeleteAll();
				hr_candidates_collated.DeleteAll();

                // The child saves run before base.DeleteInData, so the candidate's dependents are
                // written away before its own row is deleted.
                candidates_imagse.UpdateData();
                candidates_document_detail.UpdateData();
				hr_Candidates_Education.UpdateData();
				hr_Candidates_Certification.UpdateData();
				hr_candiates_emcontact.UpdateData();
				hr_candidates_exprience.UpdateData();
				hr_candidates_collated.UpdateData();

				base.DeleteInData(id);
			}
			catch(GARRERIAException Ex)
			{
				throw Ex;
			}
		}

        /// <summary>
        /// The flag is set in finally, so even a failed import switches off the derivation in later
        /// UpdateData calls on this instance.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                base.ImportData(excelData, dm_template_detail);
            }
            catch (GARRERIAException Ex)
            {
                throw Ex;
            }
            finally
            {
                _is_ImportData = true;
            }
        }
        /// <summary>
        /// Xoa ung vien khi ung vien chua tham gia danh gia ung vien: luc nay ko co bang luong, bang cong
        /// </summary>
        /// <param name="candidate_id"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool DeleteAllCandidates(string candidate_id, ref string error)
        {
            // Clears five child objects (collated, certification, education, emergency contact and
            // experience) inside one transaction. Images, document details and the candidate row
            // itself are not touched. Returns true on success; failures are rethrown rather than
            // reported through the return value.
            try
            {
                // tran stays null in online mode. There the transaction is held inside DbMain, and
                // each UpdateData receives null.
                DbTransaction tran = null;
                using (var connection = GARRERIAMain.DbMain.CreateConnection())
                {

                    // OPEN TRANS
                    if (GARRERIAMain.DbMain.WorkingMode == DbMode.ONPREMISE)
                    {
                        // In on-premise mode a new connection is opened and the transaction bound
                        // to it. The using block disposes the connection once the method leaves
                        // it.
                        connection.Open();
                        tran = connection.BeginTransaction();
                    }
                    else
                        GARRERIAMain.DbMain.BeginTransactionOnline();

                    // The order of the Add calls fixes the deletion order: collated first,
                    // experience last.
                    GARRERIACollection<ObjectBase> listObjectBase = new GARRERIACollection<ObjectBase>();
                    Hr_Candidates_Collated objectCandidateCollated = new Hr_Candidates_Collated(GARRERIAMain, candidate_id);
                    Hr_Candidates_Certification objectCandidateCertification = new Hr_Candidates_Certification(GARRERIAMain, candidate_id);
                    Hr_Candidates_Education objectCandidateEducation = new Hr_Candidates_Education(GARRERIAMain, candidate_id);
                    Hr_Candidates_Emergency_Contact objectCandidateEmcontact = new Hr_Candidates_Emergency_Contact(GARRERIAMain, candidate_id);
                    Hr_Candidates_Experience objectCandidateExprience = new Hr_Candidates_Experience(GARRERIAMain, candidate_id);

                    listObjectBase.Add(objectCandidateCollated);
                    listObjectBase.Add(objectCandidateCertification);
                    listObjectBase.Add(objectCandidateEducation);
                    listObjectBase.Add(objectCandidateEmcontact);
                    listObjectBase.Add(objectCandidateExprience);
                    
                    foreach (var objBase in listObjectBase)
                    {
                        try
                        {
                            // Each child is marked deleted and saved within the transaction before
                            // the next one is processed.
                            objBase.DeleteAll();
                            objBase.UpdateData(tran);
                        }
                        catch (GARRERIAException exty)
                        {
                            // Only the on-premise transaction is rolled back here. error receives
                            // a localized message with the table name, exception id and field
                            // name, and the exception is rethrown, so the caller gets both.
                            if (tran != null) tran.Rollback();
                            error = GARRERIAMain.MsgManager.Localize(HRMessageID.ImportNotComplete)
                                    + "\n" + objBase.TableName
                                    + "\n" + GARRERIAMain.MsgManager.Localize(HRMessageID.RowNumber)
                                    + "\n" + exty.ExceptionID
                                    + "\n" + exty.FieldName;
                            throw exty;
                        }
                    }
                    // COMMITTRANS
                    if (tran != null || GARRERIAMain.DbMain.WorkingMode != DbMode.ONPREMISE)
                    {
                        // Commit goes through the mode-specific path. For on-premise it runs only
                        // when a transaction was begun.
                        if (GARRERIAMain.DbMain.WorkingMode == DbMode.ONPREMISE)
                            tran.Commit();
                        else
                            GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            
            catch (GARRERIAException exty)
            {
                throw exty;
            }
            catch (SystemException exsm)
            {                

                throw exsm;
            }
            // Reached only when every child save succeeded and the commit returned without
            // throwing.
            return true;
        }


        /// <summary>
        /// Writes only the non-empty parts: a non-empty address goes to ID_PERMANENT_ADDRESS and a
        /// non-empty temp_address to ID_TEMPORARY_ADDRESS. With both empty, the row is left
        /// untouched and EndEdit is not called. The composed address columns are rebuilt from these
        /// values on the next UpdateData.
        /// </summary>
        public void UpdateAddress(DataRow row, string address, string temp_address)
        {
            if (address.Length > 0 || temp_address.Length > 0)
            {
                if (address.Length > 0)
                {
                    row[Fields.ID_PERMANENT_ADDRESS] = address;
                }
                if (temp_address.Length > 0)
                {
                    row[Fields.ID_TEMPORARY_ADDRESS] = temp_address;
                }
                row.EndEdit();
            }
        }
      
        /// <summary>
        /// Returns true and the conflicting row when another candidate already has pIDENTITY_NO.
        /// Rows carrying the same candidates_id are skipped, so a candidate never conflicts with
        /// itself. The stored value is trimmed and upper-cased before comparison, while
        /// pIDENTITY_NO is compared as passed.
        /// </summary>
        public bool Check_IDENTITY_NO_Of_Candidates(string candidates_id, string pIDENTITY_NO, out DataRow dr)
        {
            // When rows are already loaded, those in-memory rows are searched first, then the
            // database rows of candidates that are not loaded.
            if (DataTable.Rows.Count > 0)
            {
                // Deleted rows and rows with a blank identity number are passed over in this
                // in-memory scan.
                foreach (DataRow val in DataTable.Rows)
                {
                    if (val.RowState != DataRowState.Deleted)
                    {
                        if (val[Fields.IDENTITY_NO].ToString().Trim() != string.Empty)
                        {
                            if (val[Fields.CANDIDATES_ID].ToString().Trim() != candidates_id)
                            {
                                if (val[Fields.IDENTITY_NO].ToString().Trim().ToUpper() == pIDENTITY_NO)
                                {
                                    try
                                    {
                                        dr = val;
                                        return true;
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }

                // On this path the full candidate list is read fresh from the database on every
                // call. Candidates already present in DataTable are skipped through
                // IsLoadedCandidate, so their in-memory values, possibly edited, take precedence
                // over the stored ones.
                DbCommand cmdAll = GARRERIAMain.DbMain.GetSqlStringCommand(SQLCollection.HRMBusiness.DMGetAllCandidatesInfo);
                DataTable dtAll = GARRERIAMain.DbMain.LoadDataTable(cmdAll, Tables.HR_CANDIDATES_INFO);
                foreach (DataRow row in dtAll.Rows)
                {
                    string rowId = row[Fields.CANDIDATES_ID].ToString().Trim();
                    if (rowId != candidates_id && !IsLoadedCandidate(rowId)
                        && row[Fields.IDENTITY_NO].ToString().Trim().ToUpper() == pIDENTITY_NO)
                    {
                        dr = row;
                        return true;
                    }
                }

                dr = null;

                return false;
            }
            // When no rows are loaded, the full candidate list is loaded into the DataSet under
            // the HR_CANDIDATES_INFO table name, but only if no table of that name exists yet;
            // later calls scan whatever that table holds.
            if (DataSet.Tables.IndexOf(Tables.HR_CANDIDATES_INFO) < 0)
            {
                string str = SQLCollection.HRMBusiness.DMGetAllCandidatesInfo;
                CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                GARRERIAMain.DbMain.LoadDataSet(CmdText, DataSet, Tables.HR_CANDIDATES_INFO);
            }
            // Deleted rows are skipped here but blank identity numbers are not filtered.
            // CheckBusinessRules calls this method only with a non-empty number.
            foreach (DataRow row in DataSet.Tables[Tables.HR_CANDIDATES_INFO].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row[Fields.CANDIDATES_ID].ToString().Trim() != candidates_id)
                    {
                        if (row[Fields.IDENTITY_NO].ToString().Trim().ToUpper() == pIDENTITY_NO)
                        {
                            try
                            {
                                dr = row;
                                return true;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            dr = null;
            return false;
        }

        /// <summary>
        /// Returns true when any loaded row, deleted ones included, carries this id. Deleted rows
        /// are read through their Original version because their current values are gone. A
        /// candidate deleted in memory therefore counts as loaded, and its database row is not
        /// checked for a conflict.
        /// </summary>
        private bool IsLoadedCandidate(string candidates_id)
        {
            foreach (DataRow val in DataTable.Rows)
            {
                DataRowVersion version = val.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                if (val[Fields.CANDIDATES_ID, version].ToString().Trim() == candidates_id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Ktra trùng IDENTITY_NO của nhân viên
        /// </summary>
        /// <param name="pIDENTITY_NO"></param>
        /// <param name="dr"></param>
        /// <returns></returns>
        public bool Check_IDENTITY_NO_Of_Employee(string pIDENTITY_NO, out DataRow dr)
        {
            // Employee rows are cached in the DataSet under HR_EMPLOYEE on first use and reused by
            // later calls on this instance. The query runs without any bound parameter.
            if (DataSet.Tables.IndexOf(Tables.HR_EMPLOYEE) < 0)
            {
                string str = SQLCollection.HRMBusiness.SPGetEmployeeByIdentityNo;

                CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                GARRERIAMain.DbMain.LoadDataSet(CmdText, DataSet, Tables.HR_EMPLOYEE);
            }
            foreach (DataRow row in DataSet.Tables[Tables.HR_EMPLOYEE].Rows)
            {
                // Compares against the trimmed, upper-cased stored number; the first matching
                // employee row is returned.
                if (row[Fields.IDENTITY_NO].ToString().Trim().ToUpper() == pIDENTITY_NO)
                {
                    try
                    {
                        dr = row;
                        return true;
                    }
                    catch 
                    {
                    }
                }
            }

            dr = null;
            return false;
        }


        /// <summary>
        /// Kiem tra su ton tai cua ung vien.
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pCandidates_ID"></param>
        /// <returns></returns>
        public static bool Check_Candidates_ID(GARRERIAMain ftsmain, string pCandidates_ID)
        {
            // The ?configvalue marker becomes a provider-specific parameter name, and the id is
            // bound to it. Any non-null, non-DBNull scalar counts as the candidate existing.
            string sql = SQLCollection.HRMBusiness.CheckCandidateId.Replace("?configvalue", ftsmain.BuildParameterName(Fields.CANDIDATES_ID));
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, Fields.CANDIDATES_ID, DbType.String, pCandidates_ID);

            object objReturn = ftsmain.DbMain.ExecuteScalar(cmd);
            if (objReturn != null)
                if (objReturn != DBNull.Value)
                    return true;
            return false;
        }
        /// <summary>
        /// Kiem tra ung vien da la nhan vien hay chua
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="candidates_id"></param>
        /// <returns></returns>
        public static bool CheckCandidatesIsEmployee(GARRERIAMain garreriaMain, string candidates_id)
        {
            // Compares the status of the first returned row with Is_Employee. With no row
            // returned, Rows[0] throws instead of yielding false.
            string sql = SQLCollection.HRMBusiness.GetCandidateStatus.Replace("?config_value", garreriaMain.BuildParameterName(Fields.CANDIDATES_ID));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Fields.CANDIDATES_ID, DbType.String, candidates_id);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_INFO);


            if (dt.Rows[0][Fields.RECRUITMENT_STATUS].ToString() == Hr_Candidates_Rec_Status.Is_Employee)
            {
                return true;
            }
            else
            {
                return false;
            }


        }
        /// <summary>
        /// Lay thoi gian bat dau lam viec cua nhan vien moi.
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="candidates_id"></param>
        /// <returns></returns>
        public static DateTime GetHandInDate_Candidates(GARRERIAMain garreriaMain,string candidates_id)
        {
            // Returns today when the query yields no row. Otherwise it returns
            // PLANNED_HAND_IN_DATE of the first row, and a DBNull there makes Convert.ToDateTime
            // throw.
            DateTime time = DateTime.Today;
            string sql = SQLCollection.HRMBusiness.GetCandidateHandInDate.Replace("?configvalue", garreriaMain.BuildParameterName(Fields.CANDIDATES_ID));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Fields.CANDIDATES_ID, DbType.String, candidates_id);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_INFO);
            if (dt.Rows.Count > 0)
            {
                time = Convert.ToDateTime(dt.Rows[0][Fields.PLANNED_HAND_IN_DATE]);
            }
            return time;
        }

            /// <summary>
            /// Ktra xem có được chèn ứng viên ko? Chỉ chèn khi ứng viên chưa tham gia tuyển dụng hoặc trượt tuyển dụng
            /// </summary>
            /// <param name="garreriaMain"></param>
            /// <param name="candidates_id"></param>
            /// <returns></returns>
        public static bool CheckCandidatesCanInsert(GARRERIAMain garreriaMain, string candidates_id)
        {

            // Returns true as soon as any returned row, after trimming, has status
            // Not_Join_Recruitment or Fail_Recruitment. Returns false when no row qualifies or
            // none is returned.
            string sql = SQLCollection.HRMBusiness.GetCandidateStatus.Replace("?config_value", garreriaMain.BuildParameterName(Fields.CANDIDATES_ID));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Fields.CANDIDATES_ID, DbType.String, candidates_id);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_INFO);
            

            foreach (DataRow row in dt.Rows)
            {
                if (row[Fields.RECRUITMENT_STATUS].ToString().Trim() == Hr_Candidates_Rec_Status.Not_Join_Recruitment
                    || row[Fields.RECRUITMENT_STATUS].ToString().Trim() == Hr_Candidates_Rec_Status.Fail_Recruitment)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Kiem tra trang thai ung vien: Is_Employee ,Free ,Based_For_Recruitment,Not_Join_Recruitment,Fail_Recruitment.
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="candidates_id"></param>
        /// <returns></returns>
        public static string CheckCandidatesStatus(GARRERIAMain garreriaMain, string candidates_id)
        {
            
            // Uses the same status query as CheckCandidatesIsEmployee but returns the raw status
            // text. An empty string comes back unless exactly one row is returned, so a missing
            // candidate and an ambiguous one give the same result.
            string sql = SQLCollection.HRMBusiness.GetCandidateStatus.Replace("?config_value", garreriaMain.BuildParameterName(Fields.CANDIDATES_ID));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Fields.CANDIDATES_ID, DbType.String, candidates_id);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_INFO);
            if (dt.Rows.Count == 1)
            {
                return dt.Rows[0][Fields.RECRUITMENT_STATUS].ToString();
            }
            else
            { 
                return string.Empty;

            }

          
        }
        /// <summary>
        /// Luôn mặc định nếu ko thuộc UV nào: thì cho caii dò đc
        /// =1: chưa áo dụng
        /// =2: đã áp dụng
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="candidates_id"></param>
        /// <returns></returns>
        public static string CheckCand_RecStatus(GARRERIAMain garreriaMain, string candidates_id)
        {
           
            // Reads RECRUITMENT_APPLY from the round-status query. Same exactly-one-row rule;
            // otherwise an empty string.
            string sql = SQLCollection.HRMBusiness.GetCandidateRecStatusWeb.Replace("?config_value", garreriaMain.BuildParameterName(Fields.CANDIDATES_ID));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Fields.CANDIDATES_ID, DbType.String, candidates_id);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_ROUND);
            if (dt.Rows.Count == 1)
            {
                return dt.Rows[0]["RECRUITMENT_APPLY"].ToString();
            }
            else
            {
                return string.Empty;

            }


        }
        /// <summary>
        /// Lay trang thai hien hanh cua ung vien
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="candidates_id"></param>
        /// <returns></returns>
        public static string GetCandidate_Status(GARRERIAMain garreriaMain, string candidates_id)
        {
            
            // Same exactly-one-row pattern, over a separate recruitment-status query whose marker
            // is ?configvalue rather than ?config_value.
            string sql = SQLCollection.HRMBusiness.GetCandidateRecruitmentStatus.Replace("?configvalue", garreriaMain.BuildParameterName(Fields.CANDIDATES_ID));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Fields.CANDIDATES_ID, DbType.String, candidates_id);
           
            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_INFO);

            if (dt.Rows.Count == 1)
            {
                return dt.Rows[0][Fields.RECRUITMENT_STATUS].ToString();
            }
            else
            {
                return string.Empty;

            }


        }

        /// <summary>
        /// Both markers are replaced by parameter names, which are then bound to recruitment_id and
        /// position_id. The scalar query runs twice, once to test for null and once to read the
        /// value. A DBNull result becomes an empty string through ToString.
        /// </summary>
        public string GetRound_Id_Top_OfPosition(string recruitment_id,string position_id)
        {
            string sql = SQLCollection.HRMBusiness.GetRoundFromRecapp
                        .Replace("?condition_recruitment_id", GARRERIAMain.BuildParameterName(Hr_Recruitment_Plan.Fields.RECRUITMENT_ID))
                        .Replace("?condition_position_id", GARRERIAMain.BuildParameterName(Hr_Recruitment_Plan_List.Fields.POSITION_ID));


            CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(CmdText, Hr_Recruitment_Plan.Fields.RECRUITMENT_ID, DbType.String, recruitment_id);
            GARRERIAMain.DbMain.AddInParameter(CmdText, Hr_Recruitment_Plan_List.Fields.POSITION_ID, DbType.String, position_id);
            if (GARRERIAMain.DbMain.ExecuteScalar(CmdText) != null)
            {
                return GARRERIAMain.DbMain.ExecuteScalar(CmdText).ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Kiem tra và lấy ra trạng thái phỏng vấn
        /// 1: Not (Chưa phỏng vấn)
        /// 2: Pass
        /// 3: Fail
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="recruitmemt_id"></param>
        /// <param name="position_id"></param>
        /// <param name="candidates_id"></param>
        /// <returns></returns>
        public static int CheckCandidates_Confirm(GARRERIAMain garreriaMain, string recruitmemt_id, string position_id, string candidates_id)
        {
            
            // Three markers become parameter names bound to the recruitment, position and
            // candidate ids, in that order.
            string sql = SQLCollection.HRMBusiness.CheckCandidateRound
                       .Replace("?recruitment_id", garreriaMain.BuildParameterName(Hr_Recruitment_Plan.Fields.RECRUITMENT_ID))
                       .Replace("?position_id", garreriaMain.BuildParameterName(Hr_Recruitment_Plan_List.Fields.POSITION_ID))
                       .Replace("?candidate_id", garreriaMain.BuildParameterName(Hr_Candidates_Info.Fields.CANDIDATES_ID));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Hr_Recruitment_Plan.Fields.RECRUITMENT_ID, DbType.String, recruitmemt_id);
            garreriaMain.DbMain.AddInParameter(cmd, Hr_Recruitment_Plan_List.Fields.POSITION_ID, DbType.String, position_id);
            garreriaMain.DbMain.AddInParameter(cmd, Hr_Candidates_Info.Fields.CANDIDATES_ID, DbType.String, candidates_id);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_ROUND);


            // Defaults to 1 when zero or several rows come back. Otherwise RESULT is converted
            // with Convert.ToInt16, so "2" gives 2, and a non-numeric value throws; the catch
            // rethrows it unchanged.
            int result = 1;
            if (dt.Rows.Count == 1)
            {
                try
                {
                    result = Convert.ToInt16(dt.Rows[0][Hr_Candidates_Round.Fields.RESULT].ToString());

                }
                catch (Exception)
                {

                    throw;
                }
            }

            return result;

        }
        /// <summary>
        /// Lay khoa dong vong phong van cua ung vien
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="recruitmemt_id"></param>
        /// <param name="position_id"></param>
        /// <param name="candidates_id"></param>
        /// <returns></returns>
        public static Guid CheckCandidates_PrKey(GARRERIAMain garreriaMain, string recruitmemt_id, string position_id, string candidates_id)
        {
            
            string sql = SQLCollection.HRMBusiness.CheckCandidateRoundKey
                .Replace("?recruitment_id", garreriaMain.BuildParameterName(Hr_Recruitment_Plan.Fields.RECRUITMENT_ID))
                .Replace("?position_id", garreriaMain.BuildParameterName(Hr_Recruitment_Plan_List.Fields.POSITION_ID))
                .Replace("?candidate_id", garreriaMain.BuildParameterName(Hr_Candidates_Info.Fields.CANDIDATES_ID));


            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Hr_Recruitment_Plan.Fields.RECRUITMENT_ID, DbType.String, recruitmemt_id);
            garreriaMain.DbMain.AddInParameter(cmd, Hr_Recruitment_Plan_List.Fields.POSITION_ID, DbType.String, position_id);
            garreriaMain.DbMain.AddInParameter(cmd, Hr_Candidates_Info.Fields.CANDIDATES_ID, DbType.String, candidates_id);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_ROUND);

            
            // Returns Guid.Empty unless exactly one round row comes back. ROW_KEY must then parse
            // as a Guid, or Guid.Parse throws and the catch rethrows.
            Guid result = new Guid();
            if (dt.Rows.Count == 1)
            {
                try
                {
                    result =Guid.Parse(dt.Rows[0]["ROW_KEY"].ToString());

                }
                catch (Exception)
                {

                    throw;
                }
            }
            return result;

        }

        /// <summary>
        /// Same as CheckCandidates_PrKey but filtered only by candidate id, through the
        /// CheckCandidatePrkeyFirst query. Returns Guid.Empty when not exactly one row is returned.
        /// </summary>
        public static Guid CheckCandidates_Prkey_First(GARRERIAMain garreriaMain, string candidates_id)
        {
           
            string sql = SQLCollection.HRMBusiness.CheckCandidatePrkeyFirst.Replace("?candidate_id", garreriaMain.BuildParameterName(Hr_Candidates_Info.Fields.CANDIDATES_ID));

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, Hr_Candidates_Info.Fields.CANDIDATES_ID, DbType.String, candidates_id);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_ROUND);

       
            Guid result = new Guid();
            if (dt.Rows.Count == 1)
            {
                try
                {
                    result = Guid.Parse(dt.Rows[0][Hr_Candidates_Round.Fields.ROW_KEY].ToString());

                }
                catch (Exception)
                {

                    throw;
                }
            }
            return result;

        }
        /// <summary>
        /// Swicth status candidates
        /// </summary>
        /// <param name="garreriaMain"></param>
        public static void Swicth_Status_Candidates(GARRERIAMain garreriaMain, string candidates_id, string status_rec)
        {


            // Nothing happens when either the id or the new status is an empty string.
            if (candidates_id != string.Empty)
            {
                if (status_rec != string.Empty)
                {
                    // The one-argument constructor already loads all rows for the default
                    // condition before LoadDataByID runs. The status is then written to the first
                    // row of the resulting table and saved through UpdateData. That save also
                    // recomputes birth year and addresses, since the row is now Modified.
                    Hr_Candidates_Info candiates = new Hr_Candidates_Info(garreriaMain);
                    candiates.LoadDataByID(candidates_id);
                    if (candiates.DataTable.Rows.Count > 0)
                    {
                        candiates.DataTable.Rows[0][Fields.RECRUITMENT_STATUS] = status_rec;
                        candiates.UpdateData();
                    }

                }
            }




        }
        /// <summary>
        /// Swicth status candidates
        /// </summary>
        /// <param name="garreriaMain"></param>
        public static void Swicth_Status_Candidates(GARRERIAMain garreriaMain, string candidates_id, string status_rec,DbTransaction tran )
        {


            if (candidates_id != string.Empty)
            {
                if (status_rec != string.Empty)
                {
                    // Same as the overload above, except the save is passed the caller's
                    // transaction through UpdateData(tran).
                    Hr_Candidates_Info candiates = new Hr_Candidates_Info(garreriaMain);
                    candiates.LoadDataByID(candidates_id);
                    if (candiates.DataTable.Rows.Count > 0)
                    {
                        candiates.DataTable.Rows[0][Fields.RECRUITMENT_STATUS] = status_rec;
                        candiates.UpdateData(tran);
                    }

                }
            }




        }

        /// <summary>
        /// Cập nhật view count
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="candidates_id"></param>
        /// <param name="view_count"></param>
        /// <returns></returns>
        public static bool Update_View_Count(GARRERIAMain garreriaMain, string candidates_id,int view_count)
        {


            // Returns false if anything throws, and true otherwise, including when nothing was
            // written because the id is empty or view_count is not positive.
            try
            {
                if (candidates_id != string.Empty)
                {
                    if (view_count> 0)
                    {
                        // The id constructor loads only that candidate, so Rows[0] is its row when
                        // the candidate exists.
                        Hr_Candidates_Info candiates = new Hr_Candidates_Info(garreriaMain, candidates_id);
                        if (candiates.DataTable.Rows.Count > 0)
                        {
                            candiates.DataTable.Rows[0][Fields.VIEW_COUNT] = view_count;
                            candiates.UpdateData();
                        }

                    }
                }

            }
            catch
            {

                return false;
            }

            return true;


        }


        /// <summary>
        /// Increments the stored count by one, so 4 becomes 5. A DBNull VIEW_COUNT makes
        /// Convert.ToInt32 throw, which is caught and reported as false. An empty id writes nothing
        /// and returns true.
        /// </summary>
        public static bool Update_View_Count(GARRERIAMain garreriaMain, string candidates_id)
        {


            try
            {
                if (candidates_id != string.Empty)
                {
                        Hr_Candidates_Info candiates = new Hr_Candidates_Info(garreriaMain, candidates_id);
                        if (candiates.DataTable.Rows.Count > 0)
                        {
                            candiates.DataTable.Rows[0][Fields.VIEW_COUNT] = Convert.ToInt32(candiates.DataTable.Rows[0][Fields.VIEW_COUNT]) + 1;
                            candiates.UpdateData();
                        }
                }

            }
            catch
            {

                return false;
            }

            return true;


        }

        /// <summary>
        /// Returns the EMAIL of the first returned row, or an empty string when the query returns
        /// none.
        /// </summary>
        public static string GetCandidates_Email(GARRERIAMain ftsmain, string candidates_id)
        {
            string email = string.Empty;
            string sql = SQLCollection.HRMBusiness.GetCandidateEmail.Replace("?configvalue", ftsmain.BuildParameterName(Fields.CANDIDATES_ID));
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, Fields.CANDIDATES_ID, DbType.String, candidates_id);

            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, Tables.HR_CANDIDATES_INFO);
            if (dt.Rows.Count > 0)
            {
                email = dt.Rows[0][Fields.EMAIL].ToString();

            }
            return email;
        }



        /// <summary>
        /// When IndexOf reports V_COMMUNES at a position above zero, the name comes from the first
        /// non-deleted row whose COMMUNES_ID equals the id exactly, untrimmed. If that table has no
        /// match, an empty string is returned without querying. Otherwise a scalar query runs with
        /// the trimmed id, and null or DBNull also gives an empty string.
        /// </summary>
        public string Get_Communes_Name(string pCommunes_Id)
        {
            if (DataSet.Tables.IndexOf(Tables.V_COMMUNES) > 0)
            {
                foreach (DataRow dr in DataSet.Tables[Tables.V_COMMUNES].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr[Fields.COMMUNES_ID].ToString() == pCommunes_Id)
                        {
                            return dr[Fields.COMMUNES_NAME].ToString();
                        }
                    }
                }
            }
            else
            {
                string strSql = SQLCollection.HRMBusiness.GetCommuneById.Replace("?config_value", GARRERIAMain.BuildParameterName(Fields.COMMUNES_ID));
                CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(CmdText, Fields.COMMUNES_ID, DbType.String, pCommunes_Id.Trim());
                object objReturn = GARRERIAMain.DbMain.ExecuteScalar(CmdText);
                if (objReturn != null)
                    if (objReturn != DBNull.Value)
                        return objReturn.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Same lookup for districts through V_DISTRICT and DISTRICT_NAME, falling back to the
        /// GetDistrictById query with the trimmed id.
        /// </summary>
        public string Get_District_Name(string pDistrict_Id)
        {
            if (DataSet.Tables.IndexOf(Tables.V_DISTRICT) > 0)
            {
                foreach (DataRow dr in DataSet.Tables[Tables.V_DISTRICT].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr[Fields.DISTRICT_ID].ToString() == pDistrict_Id)
                        {
                            return dr[Fields.DISTRICT_NAME].ToString();
                        }
                    }
                }
            }
            else
            {
                string strSql = SQLCollection.HRMBusiness.GetDistrictById.Replace("?config_value", GARRERIAMain.BuildParameterName(Fields.DISTRICT_ID));
                CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(CmdText, Fields.DISTRICT_ID, DbType.String, pDistrict_Id.Trim());
                object objReturn = GARRERIAMain.DbMain.ExecuteScalar(CmdText);
                if (objReturn != null)
                    if (objReturn != DBNull.Value)
                        return objReturn.ToString();
            }
            return string.Empty;

        }

        /// <summary>
        /// Same lookup for provinces through V_PROVINCES and PROVINCES_NAME, falling back to the
        /// GetProvincesById query with the trimmed id.
        /// </summary>
        public string Get_Provinces_Name(string pPROVINCES_ID)
        {
            if (DataSet.Tables.IndexOf(Tables.V_PROVINCES) > 0)
            {
                foreach (DataRow dr in DataSet.Tables[Tables.V_PROVINCES].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr[Fields.PROVINCES_ID].ToString() == pPROVINCES_ID)
                        {
                            return dr[Fields.PROVINCES_NAME].ToString();
                        }
                    }
                }
            }
            else
            {
                string strSql = SQLCollection.HRMBusiness.GetProvincesById.Replace("?config_value", GARRERIAMain.BuildParameterName(Fields.PROVINCES_ID));
                CmdText = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(CmdText, Fields.PROVINCES_ID, DbType.String, pPROVINCES_ID.Trim());
                object objReturn = GARRERIAMain.DbMain.ExecuteScalar(CmdText);
                if (objReturn != null)
                    if (objReturn != DBNull.Value)
                        return objReturn.ToString();
            }
            return string.Empty;

        }
		
	}
}
