/*
 * Holds breach-of-discipline records for the HR module. It fills the shared DataSet from SQL
 * templates in Dt_Data, attaches lookup tables (department, breach type, organization, inserting
 * user, punishment, fire register, status), and prepares new or edited rows before the base class
 * writes them. Several load paths exist (by filter settings, by id, by breach key, or the plain
 * template), and each clears the current table and refills it under TableName. Start, End and
 * IsViewer must be set before LoadData for them to shape its filter. On save, CheckBusinessRules
 * checks added and edited rows, and UpdateData fills missing keys and audit fields before handing
 * off to the base update.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	public partial class Dt_Breach_Of_Discipline : ObjectBase  
	{
		/// <summary>
		/// Start and End bound the inclusive date filter in LoadData. It is applied only when
		/// neither is left at the default DateTime value.
		/// </summary>
		public DateTime Start;
		public DateTime End;
		public string Job_Tran_Status_Id;
		public bool IsManage = false;
		public bool isGetManager = false;
		/// <summary>
		/// Chooses the employee filter in LoadData: false limits rows to the current employee's
		/// subordinate tree, true uses the wider set built from security groups.
		/// </summary>
		public bool IsViewer;
		public string PrkeyList;
        /// <summary>
        /// Copied into FIELD_JOB_TRAN_ID of every row created by AddNew.
        /// </summary>
        public string Job_Tran_Id;
        public string Step_Employee_Id;
        public string listPrKey;
        public string listEmail;
        public string emailCC;
        public string Status;
        public string Pr_Org;
        public bool planEx_Im;
		#region Constructor

		/// <summary>
		/// Breach_Of_Discipline
		/// </summary>
		/// <param name="garreRiaMain">key object of whole system</param>
		/// <param name="isempty">If this parametter is true, the datasouce of object will be empty</param>	
		public Dt_Breach_Of_Discipline(GARRERIAMain garreRiaMain, bool isempty) : base(garreRiaMain, Dt_Data.TABLE_BREACH_OF_DISCIPLINE)
		{
			// When isempty is false, LoadData runs here while IsViewer, Start and End still hold
			// their defaults. That load therefore uses the subordinate-tree filter and no date
			// range. LoadFields runs in both cases.
			if (!isempty)
			{
                LoadData();
			}
			LoadFields();
		}

		#endregion

		#region Declaration

		string _Employee_Id = "";

		
		#endregion

		#region Properties

		
		/// <summary>
		/// LoadData filters on the signed-in user's employee id from UserInfo, not on this
		/// property.
		/// </summary>
		public string Employee_Id
		{
			get{return _Employee_Id;}
			set{_Employee_Id = value;} 
		}

		#endregion

		#region Methods

		#region   Public methods

		/// <summary>
		/// LoadFields
		/// </summary>
		/// <returns></returns>
		public override void LoadFields()
		{
			// Rebuilds the field list from scratch on each call, so calling it again does not
			// duplicate entries. Every field is registered with its DbType and the same true flag.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_EMPLOYEE_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_JOB_TRAN_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_BREACH_OF_DISCIPLINE_TYPE_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_DATE, DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_REASONS, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_ORG_DEPT_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_NOTE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_CREATED_DATE, DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_MODIFIED_DATE, DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_SUBMISSION_DATE, DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_JOB_TRAN_STATUS_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_LIST_RESPONSIBLE_PEOPLE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_LIST_INFO_PEOPLE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_LIST_CC_PEOPLE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_STATUS, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_PUNISHMENT_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_REGISTER_FIRE_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_ORGANIZATION_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_INSERTED_USER_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dt_Data.FIELD_UPDATED_USER_ID, DbType.String, true));
			ExcludedFieldList = " ";
		}

        private string GetMainQueryString()
		{
			return Dt_Data.SQL_QUERY_BREACH_OF_DISCIPLINE_FILE;
		}

		/// <summary>
		/// An empty strWhere falls back to the main query string. The array alternates placeholder
		/// keys with their replacement values, and both are substituted into the
		/// breach-of-discipline SQL template.
		/// </summary>
		private string GetQueryString(string strWhere = "", string strPowerUser = "")
		{
			if (string.IsNullOrEmpty(strWhere))
			{
				strWhere = GetMainQueryString();
			}
			string[] arrRep = new string[]{Dt_Data.REP_KEY_WHERE,
										   strWhere,
										   Dt_Data.REP_KEY_POWER_USER,
										   strPowerUser};
			return Functions.ReplaceString(Dt_Data.SQL_QUERY_BREACH_OF_DISCIPLINE, arrRep);
		}

        public override void LoadEmptyData()
        {
            string _strWhere = GetMainQueryString();
            // The filled breach template is then placed into the where slot of the generic
            // SQL_QUERY_DATA wrapper. This is the same two-level substitution the other load
            // methods use.
            string _query = Functions.ReplaceString(Dt_Data.SQL_QUERY_DATA, Dt_Data.REP_KEY_WHERE, GetQueryString(_strWhere, ""));
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_query);

            // Clearing first keeps rows from an earlier load from staying in the table when
            // LoadDataSet refills it.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

	    public override void LoadDataByID(object idvalue)
		{
		    // Appends an equality test on the aliased id column, written as a bound parameter. The
		    // id value never goes into the SQL text.
		    string _query = Functions.ReplaceString(Dt_Data.SQL_QUERY_DATA,
		        Dt_Data.REP_KEY_WHERE,
		        GetQueryString("", "")) +
		        " AND " + Dt_Data.ALIAS_TABLE_BREACH_OF_DISCIPLINE + "." + IdField + "=" +
		        GARRERIAMain.BuildParameterName(IdField);
		    
			DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_query);

			GARRERIAMain.DbMain.AddInParameter(objCommand, IdField, IdFieldType, idvalue);

            if (DataTable != null)
			{
				DataTable.Clear();
			}

			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];

			LoadOtherDm();
		}
        /// <summary>
        /// Works like LoadDataByID but always matches on the breach id field as a string. It does
        /// not call LoadOtherDm, so lookup tables are not added on this path.
        /// </summary>
        public void LoadDataByPrKey(object idvalue)
        {
          
            string _query = Functions.ReplaceString(Dt_Data.SQL_QUERY_DATA,
             Dt_Data.REP_KEY_WHERE,
             GetQueryString("", "")) +
             " AND " + Dt_Data.ALIAS_TABLE_BREACH_OF_DISCIPLINE + "." + Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID + "=" +
             GARRERIAMain.BuildParameterName(Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID);
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_query);
           
            GARRERIAMain.DbMain.AddInParameter(objCommand, Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID, DbType.String, idvalue);
        
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
          

        }
        public override void LoadData()
        {
            string _powerUser = "";
            if (!IsViewer)
            {
                // Non-viewer filter: an Oracle CONNECT BY query starting at the current employee
                // and walking PARENT_EMPLOYEE_ID downward. It keeps rows for that employee and
                // every non-deleted subordinate below them.
                _powerUser = "AND GMU.EMPLOYEE_ID IN (SELECT EMPLOYEE_ID FROM PR_HR_EMPLOYEE WHERE DELETED = '" + Dt_Data.CONST_FALSE + "' CONNECT BY PRIOR EMPLOYEE_ID = PARENT_EMPLOYEE_ID START WITH EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName(Dt_Data.FIELD_EMPLOYEE_ID) + ")";

            }
            
            else
            {

                // Viewer filter: the union of all non-deleted employees with the ANOTHER_USER_ID
                // entries of security groups that list the current employee. The employee id
                // parameter appears twice and gets a single bound value.
                _powerUser = @"AND GMU.EMPLOYEE_ID IN (SELECT EMPLOYEE_ID FROM PR_HR_EMPLOYEE WHERE DELETED = 'N' UNION SELECT  ANOTHER_USER_ID
                                     FROM    PR__SEC_GROUP_INF_DETAILS DT, PR__SEC_GROUP_INF GR
                                     WHERE   DT.GROUP_ID = GR.GROUP_ID
                                         AND DT.DELETED = 'N'
                                         AND GR.DELETED = 'N'
                                         and DT.GROUP_ID in
                            (select gr.GROUP_ID from  PR__SEC_GROUP_INF_DETAILS DT, PR__SEC_GROUP_INF GR where DT.GROUP_ID = GR.GROUP_ID AND DT.DELETED = 'N' AND GR.DELETED = 'N' AND DT.EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName(Dt_Data.FIELD_EMPLOYEE_ID) + ") union select GROUP_ID from  PR__SEC_GROUP_INF_DETAILS where EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName(Dt_Data.FIELD_EMPLOYEE_ID) + ")";
            }
            
            string _query = Functions.ReplaceString(Dt_Data.SQL_QUERY_DATA, Dt_Data.REP_KEY_WHERE, GetQueryString("", _powerUser));
            // The date clause is added only when both bounds were set; if either is still the
            // default DateTime value, the range filter is skipped entirely. Both comparisons are
            // inclusive.
            if (Start != new DateTime(1, 1, 1) && End != new DateTime(1, 1, 1))
            {
                string _whereDate = " AND " + Dt_Data.FIELD_DATE + " >= " + GARRERIAMain.BuildParameterName(Dt_Data.FIELD_DATE) + " AND " + Dt_Data.FIELD_DATE + " <= " + GARRERIAMain.BuildParameterName(Dt_Data.FIELD_DATE_2);
                string[] _arrStringRep = new string[] { _query, _whereDate };
                _query = string.Concat(_arrStringRep);

            }

            _query = _query + "  Order By Updated_Table.DATE DESC ";
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_query);
            // All four parameters are bound whether or not the date clause was appended. The
            // employee id parameter receives UserInfo.EmployeeId.
            GARRERIAMain.DbMain.AddInParameter(objCommand, Dt_Data.FIELD_DATE, DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Dt_Data.FIELD_DATE_2, DbType.DateTime, End);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Dt_Data.FIELD_EMPLOYEE_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Dt_Data.FIELD_UPDATED_USER_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);

            if (DataTable != null)
            {
                DataTable.Clear();
            }            

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks the loaded rows Unchanged, so a later UpdateData sees only additions and edits
            // made after this load.
            DataTable.AcceptChanges();

        }
		#endregion
        public override void LoadOtherDm()
        {
             // Lookup tables are attached only when NoDanhmuc is false. Each one is added only if
             // the DataSet lacks a table of that name, so repeated loads do not add it twice.
             if (!NoDanhmuc)
            {
                //Load table Phòng Ban
                if (DataSet.Tables.IndexOf(Dt_Data.CODE_TABLE_ORG_DEPT) < 0)
                {
                    DataTable dtDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dt_Data.CODE_TABLE_ORG_DEPT, Dt_Data.FIELD_ORG_DEPT_NAME, Dt_Data.PRKEY_MA);
                }
                
                //Load table Breach of discipline type
                if (DataSet.Tables.IndexOf(Dt_Data.CODE_TABLE_BREACH_OF_DISCIPLINE_TYPE) < 0)
                {
                    DataTable dtDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dt_Data.CODE_TABLE_BREACH_OF_DISCIPLINE_TYPE, Dt_Data.FIELD_BREACH_OF_DISCIPLINE_TYPE_NAME, Dt_Data.PRKEY_MA);
                }

                //Load table Organization
                if (DataSet.Tables.IndexOf(Dt_Data.CODE_TABLE_MAIN) < 0)
                {
                    // A DataTable can belong to only one DataSet, so the shared organization table
                    // is added as a copy rather than the instance held by GARRERIAMain.
                    DataSet.Tables.Add((GARRERIAMain.TablePr_Hr_Organization).Copy());
                }

                //Load table Inserted user
                if (DataSet.Tables.IndexOf(Dt_Data.CODE_TABLE_INSERTED) < 0)
                {
                    DataTable dtDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dt_Data.CODE_TABLE_INSERTED, Dt_Data.FIELD_INSERT_FULL_NAME, Dt_Data.PRKEY_MA);
                }

                //Load table Punishment
                if (DataSet.Tables.IndexOf(Dt_Data.CODE_TABLE_PUNISHMENT) < 0)
                {
                    // For punishments, the third argument is a condition on the deposit-way field
                    // (values listed in Dt_Statistic.PUNISHMENT) rather than PRKEY_MA. The
                    // fire-register table below uses the same condition.
                    DataTable dtDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dt_Data.CODE_TABLE_PUNISHMENT, Dt_Data.FIELD_PUNISHMENT_NAME, Dt_Data.FIELD_DEPOSIT_WAY + " IN ('" + Dt_Statistic.PUNISHMENT + @"')");
                }

                //Load table Fire register
                if (DataSet.Tables.IndexOf(Dt_Data.CODE_TABLE_FIRE_REGISTER) < 0)
                {
                    DataTable dtDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dt_Data.CODE_TABLE_FIRE_REGISTER, Dt_Data.FIELD_FIRE_REGISTER_NAME, Dt_Data.FIELD_DEPOSIT_WAY + " IN ('" + Dt_Statistic.PUNISHMENT + @"')");
                }

                //Load table Status
                if (DataSet.Tables.IndexOf(Dt_Data.CODE_TABLE_STATUS) < 0)
                {
                    // The status table is built in code by Dt_Statistic and added directly, not
                    // loaded through TableManager.
                    DataSet.Tables.Add(Dt_Statistic.Dm_Discipline_Status(GARRERIAMain));
                }
           
            }
        
        }
		#region Add/Update/Delete

		
		#region AddNew Methods
		
		/// <summary>
		/// AddNew
		/// </summary>
		/// <returns></returns>
		public override DataRow AddNew()
		{
			DataRow newRow;
			newRow = DataTable.NewRow();
            // Empty strings are set on the list, status and employee fields here. When the row is
            // saved, CheckBusinessRules rejects it while the employee id is still empty, so the
            // caller must fill that in first.
            newRow[Dt_Data.FIELD_LIST_RESPONSIBLE_PEOPLE] = "";
            // The breach date takes today's date, while the submission, created and modified
            // stamps take the current local time. GetPr_key later reads the created stamp to build
            // the key.
            newRow[Dt_Data.FIELD_DATE] = DateTime.Today;
            newRow[Dt_Data.FIELD_SUBMISSION_DATE] = DateTime.Now;
            newRow[Dt_Data.FIELD_CREATED_DATE] = DateTime.Now;
            newRow[Dt_Data.FIELD_MODIFIED_DATE] = DateTime.Now;
            newRow[Dt_Data.FIELD_JOB_TRAN_ID] = Job_Tran_Id;
            newRow[Dt_Data.FIELD_EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            newRow[Dt_Data.FIELD_EMPLOYEE_ID] = "";
            newRow[Dt_Data.FIELD_LIST_INFO_PEOPLE] = "";
            newRow[Dt_Data.FIELD_LIST_CC_PEOPLE] = "";
            newRow[Dt_Data.FIELD_STATUS] = "";

			DataTable.Rows.Add(newRow);
			return newRow;
		}

		#endregion

		#region Update Methods

            public override void CheckBusinessRules()
            {
                base.CheckBusinessRules();
                DateTime _today = Functions.GetDateTimeServer(GARRERIAMain);
                // The counter starts at OFFSET_I and advances for every row, including unchanged
                // ones. The number in the exception therefore tracks the row's position in the
                // table. For example, the third row is reported as OFFSET_I plus 2.
                int _rownumCheck = OFFSET_I;
                foreach (DataRow r in DataTable.Rows)
                {
                    // Only added or edited rows are checked. An added row must already hold a key
                    // matching REGEX_PRKEY at this point; a key produced by UpdateData counts only
                    // if that ran first.
                    if (r.RowState == Dt_Data.RowStateCheck.ADD || r.RowState == Dt_Data.RowStateCheck.EDIT)
                    {
                        if (r[Dt_Data.FIELD_EMPLOYEE_ID].ToString().Equals(String.Empty))
                            throw new GARRERIAException(null, Dt_Data.MSG_ID_REQUIRED, TableNameOrig, Dt_Data.FIELD_EMPLOYEE_ID, _rownumCheck);

                        if (!Regex.Match(r[Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID].ToString(), Dt_Data.REGEX_PRKEY).Success)
                        {
                            throw new Exception(Dt_Data.REGEX_ERROR_MSG);
                        }
                    }

                    _rownumCheck++;

                }
            }
        
            public void GetPr_key(DataRow row)
            {

                // Builds the key by appending the created date, formatted as four-digit year then
                // day then month, to FIELD_NO_DISP_BREACH_SEQ.
                string _fieldSeq = string.Empty;
                DateTime _dateView = DateTime.Today;
                try
                {
                    _fieldSeq = Dt_Data.FIELD_NO_DISP_BREACH_SEQ;

                }
                catch (Exception) { }
                // If the created date cannot be converted, for example when it is DBNull, the
                // exception is swallowed and today's date is used in its place.
                try
                {
                    _dateView = Convert.ToDateTime(row[Dt_Data.FIELD_CREATED_DATE]);

                }
                catch (Exception) { }

                string _pr_Type_Id = String.Concat(_fieldSeq, _dateView.ToString("yyyyddMM"));
                row[Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID] = _pr_Type_Id;

            }
		/// <summary>
		/// UpdateData
		/// </summary>
		/// <returns></returns>
         public override void UpdateData()
         {

             // Audit timestamps for edited rows come from the server clock through
             // Functions.GetDateTimeServer, not from the local clock that AddNew uses.
             DateTime _today = Functions.GetDateTimeServer(GARRERIAMain);
             foreach (DataRow r in DataTable.Rows)
             {
                 if (r.RowState == Dt_Data.RowStateCheck.ADD)
                     {
                     // A key is generated only when the row holds the MESSAGE_NOT_ID marker or
                     // nothing at all. Keys the caller has already set are kept, and still must
                     // match REGEX_PRKEY below.
                     if (r[Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID].ToString().Equals(Dt_Data.MESSAGE_NOT_ID) || string.IsNullOrEmpty(r[Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID].ToString()))
                     {
                         GetPr_key(r);
                     }

                     if (!Regex.Match(r[Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID].ToString(), Dt_Data.REGEX_PRKEY).Success)
                     {
                         throw new Exception(Dt_Data.REGEX_ERROR_MSG);
                     }

                    // The inserted-user field takes UserInfo.UserID, while AddNew and LoadData
                    // work with UserInfo.EmployeeId.
                    r[Dt_Data.FIELD_INSERTED_USER_ID] = GARRERIAMain.UserInfo.UserID;

                 }
                 else if (r.RowState == Dt_Data.RowStateCheck.EDIT)
                 {
                     if (r.RowState == Dt_Data.RowStateCheck.EDIT)
                     {
                        // Edited rows get the server modified time and the updating user. EndEdit
                        // then closes any pending edit so that the base update picks up these
                        // values.
                        r[Dt_Data.FIELD_MODIFIED_DATE] = _today;
                        r[Dt_Data.FIELD_UPDATED_USER_ID] = GARRERIAMain.UserInfo.UserID;
                     }
                     r.EndEdit();
                 }

             }

             // The rows are fully prepared before the base class performs the write.
             base.UpdateData();
         }

        /// <summary>
		/// UpdateData
		/// </summary>
		/// <returns></returns>
         public override void UpdateData(DbTransaction tran)
        {

             // Prepares rows in the same way as the parameterless UpdateData. The only difference
             // is that the write runs inside the caller's transaction.
             DateTime _today = Functions.GetDateTimeServer(GARRERIAMain);
             foreach (DataRow r in DataTable.Rows)
             {
                 if (r.RowState == Dt_Data.RowStateCheck.ADD)
                 {
                     if (r[Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID].ToString().Equals(Dt_Data.MESSAGE_NOT_ID) || string.IsNullOrEmpty(r[Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID].ToString()))
                     {
                         GetPr_key(r);
                     }

                     if (!Regex.Match(r[Dt_Data.FIELD_BREACH_OF_DISCIPLINE_ID].ToString(), Dt_Data.REGEX_PRKEY).Success)
                     {
                         throw new Exception(Dt_Data.REGEX_ERROR_MSG);
                     }

                    r[Dt_Data.FIELD_INSERTED_USER_ID] = GARRERIAMain.UserInfo.UserID;

                 }
                 else if (r.RowState == Dt_Data.RowStateCheck.EDIT)
                 {
                     if (r.RowState == Dt_Data.RowStateCheck.EDIT)
                     {
                        r[Dt_Data.FIELD_MODIFIED_DATE] = _today;
                        r[Dt_Data.FIELD_UPDATED_USER_ID] = GARRERIAMain.UserInfo.UserID;
                     }
                     r.EndEdit();
                 }

             }

            // The transaction is passed to the base write, so committing or rolling back the whole
            // save is left to the caller.
            base.UpdateData(tran);
        }
		#endregion

		#endregion


		#endregion	
	}
}
