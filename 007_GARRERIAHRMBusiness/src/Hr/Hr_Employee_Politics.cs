/*
 * Loads, edits and saves one employee's political-history rows through the ObjectBase framework.
 * The constructor either leaves the object empty or binds it to an employee id. LoadData then
 * builds a query whose filter depends on that id, and LoadFields declares the column list with
 * types. UpdateData takes one of two paths: it writes an audit entry per row and lets the base
 * class save, or, when IsUsingJsonData is set, it checks business rules and stores the rows in a
 * JSON data record keyed by Fr_Key_Json. A static helper counts one employee's rows whose level
 * code is in a fixed list.
 */
using System;


using GARRERIA.Base.Classes;

using GARRERIA.Base.Systems;

using GARRERIA.Base.Security;

using System.Data;

using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;



namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Employee_Politics : ObjectBase
	{

		/// <summary>
		/// Empty by default, and LoadData then falls back to selecting every row with no employee
		/// filter. AddNew copies this value into each new row, so it should be set before rows are
		/// added.
		/// </summary>
		string employeeId = string.Empty;

		/// <summary>
		/// When true, UpdateData writes to the JSON data record instead of calling base.UpdateData,
		/// and no audit entries are logged.
		/// </summary>
		public bool IsUsingJsonData = false;
		/// <summary>
		/// An empty key means nothing has been stored yet, so the next JSON save creates a new GUID
		/// and adds a record. After that, saves go to the update branch with this key.
		/// </summary>
		public string Fr_Key_Json = string.Empty;
		/// <summary>
		/// Passed with Fr_Key_Json when an existing JSON record is updated; it is not used on the
		/// first, adding save.
		/// </summary>
		public int Step_ID = 0;

		public Hr_Employee_Politics(GARRERIAMain ftsmain, bool isempty)
			:
			base(ftsmain, ObjectNames.HR_EMPLOYEE_POLITICS)
		{
			// With isempty true no rows are read, but the field list is still built. employeeId
			// stays empty, so a later LoadData call would select all rows.
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		/// <summary>
		/// Same as the constructor above, but it forwards nodanhmuc to the base; LoadOtherDm skips
		/// the lookup tables when NoDanhmuc is true.
		/// </summary>
		public Hr_Employee_Politics(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc):base(ftsmain, ObjectNames.HR_EMPLOYEE_POLITICS, nodanhmuc){
				if (!isempty) {
					LoadData();
				}
				LoadFields();
			}
		/// <summary>
		/// Works on a DataSet the caller supplies, so lookup and data tables can be shared with
		/// other objects. Here the fields are declared before the data loads, the reverse of the
		/// id-only constructor.
		/// </summary>
		public Hr_Employee_Politics(GARRERIAMain ftsmain, DataSet ds, string employee_id):
			base(ftsmain, ds, ObjectNames.HR_EMPLOYEE_POLITICS)
		{
			employeeId = employee_id;
			LoadFields();
			LoadData();
		}
		public Hr_Employee_Politics(GARRERIAMain ftsmain, string employee_id):
			base(ftsmain, ObjectNames.HR_EMPLOYEE_POLITICS)
		{
			employeeId = employee_id;
			LoadData();
			LoadFields();
		}

      /// <summary>
      /// Setting the id does not reload anything; call LoadData afterwards to fetch that employee's
      /// rows.
      /// </summary>
      public string EMPLOYEE_ID { get { return employeeId; } set { employeeId = value; } }

		/// <summary>
		/// Rebuilds the list from scratch on each call, so calling it twice does not duplicate
		/// entries. Each column gets its DbType and a flag, which is true for the decimal id
		/// columns and false for string and date columns.
		/// </summary>
		public override void LoadFields()
		{
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.EMPLOYEE_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.SEQ_NO, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.FROM_DATE, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.POLITICAL_LEVEL_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.POLITICAL_POSITION, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.PC_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.SCHOOL_YEAR, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.TRAINING_TYPE_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.TO_DATE, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.TRAINING_RELATION_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.RECEIPT_DATE, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.REMARK, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.CHECK_DATE, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.CHECK_BY, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.CREATED_BY, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.CREATED_DATE, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.LAST_UPDATE_BY, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.LAST_UPDATE_DATE, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.NOTES, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.TRAINING_MAJOR_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.TRAINING_PLACE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.TRAINING_FORM_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.SCHOOL_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.INSTITUTE_LEVEL_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.QUALIFY_LEVEL_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.QUALIFY_CENTER_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.GRADE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.MODE_OF_STUDY_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.PAPER_NAME, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.REGISTER_CATEGORY_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.HR_STATUS, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.SYN_REF_ID, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.SYN_COMMENTS, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNames.SOTHE_BAOHIEM, DbType.String, false));

		}

		public override void LoadOtherDm()
		{
			// Each lookup table is loaded only if the DataSet does not already hold it (IndexOf
			// returns -1), so repeated calls or a shared DataSet do not reload it.
			if(!this.NoDanhmuc){
				if(this.DataSet.Tables.IndexOf(ObjectNames.DM_TRAINING_FORM)<0)
				{
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ObjectNames.DM_TRAINING_FORM, FieldNames.TRAINING_FORM_ID, ObjectNames.ROOT_GUID);
				}
				if(this.DataSet.Tables.IndexOf(ObjectNames.DM_POLITICAL_LEVEL)<0)
				{
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ObjectNames.DM_POLITICAL_LEVEL, FieldNames.POLITICAL_LEVEL_ID, ObjectNames.ROOT_GUID);
				}
				if(this.DataSet.Tables.IndexOf(ObjectNames.DM_SCHOOL)<0)
				{
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ObjectNames.DM_SCHOOL, FieldNames.SCHOOL_ID, ObjectNames.ROOT_GUID);
				}
			}
		}

		public override void RefreshDm()
		{
			// Unlike LoadOtherDm, this reloads all three lookup tables every time, without
			// checking whether they are present or whether NoDanhmuc is set.
			DataTable dtDmTraining_Form=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ObjectNames.DM_TRAINING_FORM, FieldNames.TRAINING_FORM_ID, ObjectNames.ROOT_GUID);
			DataTable dtDmPolitical_Level=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ObjectNames.DM_POLITICAL_LEVEL, FieldNames.POLITICAL_LEVEL_ID, ObjectNames.ROOT_GUID);
			DataTable dtDmSchool=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ObjectNames.DM_SCHOOL, FieldNames.SCHOOL_ID, ObjectNames.ROOT_GUID);
		}

		public override void SetRole()
		{
			// The permission key depends on which security mode is on: the newer scheme uses the
			// CRUD function entry, the older one the plain function entry.
			if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_POLITICS;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_POLITICS;
            }
		}

		public override void LoadData()
		{
			DbCommand dbCommand;
			// There are three cases. A valid GUID equal to ROOT_GUID selects the newest rows, any
			// other valid GUID filters by that employee, and anything else selects every row
			// unfiltered. The else branch covers an empty string, a non-GUID value and Guid.Empty.
			if (Utils.IsGuid(employeeId) && string.Compare(this.employeeId, Guid.Empty.ToString())!=0)
			{
				if (string.Compare(this.employeeId, ObjectNames.ROOT_GUID)==0)
				{
					// This keeps only rows whose LAST_UPDATE_DATE equals the single latest update
					// date among rows that have a matching HR_EMPLOYEE record. For example, if the
					// latest date is shared by two rows of different employees, both are returned.
					// Results are ordered by CREATED_DATE.
					string strSql = string.Format("{0} AND {1}.LAST_UPDATE_DATE = " + 
						"(SELECT MAX(K.LAST_UPDATE_DATE) FROM {1} AS K INNER JOIN {2} AS L " +
						"ON K.EMPLOYEE_ID=L.EMPLOYEE_ID) ORDER BY {1}.{3}", GARRERIAView.SelectQuery(
						this.GARRERIAMain, TableName,this.GARRERIAMain.UserInfo.UserID), TableName,
						ObjectNames.HR_EMPLOYEE, FieldNames.CREATED_DATE);
					dbCommand = DbMain.GetSqlStringCommand(strSql);
				}
				else
				{
					// The employee id goes in as a Guid parameter rather than being written into
					// the SQL text. The user-scoped SelectQuery supplies the leading part that
					// this clause extends with AND.
					string strSql = string.Format("{0} AND {1}.{2}={3} ORDER BY {1}.{4}",
							GARRERIAView.SelectQuery(this.GARRERIAMain, TableName,
							this.GARRERIAMain.UserInfo.UserID),
							TableName, FieldNames.EMPLOYEE_ID,
							UCase(Parameter(FieldNames.EMPLOYEE_ID)),
							FieldNames.CREATED_DATE);
					dbCommand = DbMain.GetSqlStringCommand(strSql);
					DbMain.AddInParameter(dbCommand, FieldNames.EMPLOYEE_ID, DbType.Guid,
						this.employeeId);
				}
			}
			else
			{
				string strSql = string.Format("{0} ORDER BY {1}",
						GARRERIAView.BasicSelectQuery(this.GARRERIAMain, TableName),
						FieldNames.CREATED_DATE);
				dbCommand = DbMain.GetSqlStringCommand(strSql);
			}
			
			// The existing table is emptied first, so rows from an earlier load, such as another
			// employee, do not remain mixed into the table that LoadDataSet fills.
			if(this.DataTable!=null)
			{
				this.DataTable.Clear();
			}

			DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
			// The reference is re-read after loading because the table may not have existed in the
			// DataSet until LoadDataSet created it.
			this.DataTable=this.DataSet.Tables[TableName];
		}

		public override DataRow AddNew()
		{
			DataRow nrow=base.AddNew();
			// Each new row is tied to the current employee. If employeeId is empty, the row gets
			// an empty value here.
			nrow[FieldNames.EMPLOYEE_ID]= this.employeeId;
			nrow.EndEdit();
			return nrow;
		}
		
		public override void UpdateData()
		{
			// For this customer type, IsCheckId is turned off before saving on either path.
			if(this.GARRERIAMain.Customer == CustomerTypeEnum.IxnoVik) 
			{
				IsCheckId = false;
			}
			if(!IsUsingJsonData)
			{
				LogChanges();
				base.UpdateData();
			}
			else
			{
				// The JSON path never calls base.UpdateData, so business rules are checked here
				// before the rows are stored.
				CheckBusinessRules();				
				Common.Json_Data objJson_Data = new Common.Json_Data(GARRERIAMain, true);

				
				// On the first save a fresh GUID becomes the record key and the current rows are
				// added under it. Later saves on the same object update that record at Step_ID.
				if (Fr_Key_Json == string.Empty) {
					Fr_Key_Json = Guid.NewGuid().ToString();
					objJson_Data.AddToTable(this, "", "", Guid.Parse(Fr_Key_Json), true);
				}
				else
				{
					objJson_Data.UpdateJsonDataFromObjectBase(this, Fr_Key_Json, Step_ID);
				}
			}
		}

		/// <summary>
		/// Writes at most one audit entry per row. Added rows log ADD with CREATED_DATE, modified
		/// rows log EDIT, and rows that fail IsValidRow log DELETE. Valid rows that are unchanged
		/// produce no entry. Each message is the seven parts joined with no separator.
		/// </summary>
		private void LogChanges()
		{
                DataTable dtTemp = this.DataTable;

                // With no rows the loop is skipped and nothing is logged.
                if (dtTemp.Rows.Count > 0)
                {
                    foreach (DataRow drLog in this.DataTable.Rows)
                    {
                        if (IsValidRow(drLog))
                        {
                            if (drLog.RowState == DataRowState.Added)
                            {
                                string[] strLog = new string[7];
                                strLog[0] = this.TableName;
                                strLog[1] = FieldNames.POLITICAL_HISTORY_ID;
                                strLog[2] = drLog[FieldNames.EMPLOYEE_ID].ToString();
                                strLog[3] = FieldNames.EMPLOYEE_ID;
                                strLog[4] = GARRERIAMain.UserInfo.UserID;
                                strLog[5] = FieldNames.CREATED_DATE;
                                strLog[6] = GARRERIAMain.UserInfo.ClientMachineName;

                                Logging.Log(this.GARRERIAMain, ActionType.ADD, string.Concat(strLog), false);
                            }
                            else if (drLog.RowState == DataRowState.Modified)
                            {
                                string[] strLog = new string[7];
                                strLog[0] = this.TableName;
                                strLog[1] = FieldNames.POLITICAL_HISTORY_ID;
                                strLog[2] = drLog[FieldNames.EMPLOYEE_ID].ToString();
                                strLog[3] = FieldNames.EMPLOYEE_ID;
                                strLog[4] = GARRERIAMain.UserInfo.UserID;
                                strLog[5] = FieldNames.LAST_UPDATE_DATE;
                                strLog[6] = GARRERIAMain.UserInfo.ClientMachineName;

                                Logging.Log(this.GARRERIAMain, ActionType.EDIT, string.Concat(strLog), false);
                            }
                        }
                        else
                        {
                            string[] strLog = new string[7];
                            strLog[0] = this.TableName;
                            strLog[1] = FieldNames.POLITICAL_HISTORY_ID;
                            // The Original version is read because a deleted row has no current
                            // values to read.
                            strLog[2] = drLog[FieldNames.EMPLOYEE_ID, DataRowVersion.Original].ToString();
                            strLog[3] = FieldNames.EMPLOYEE_ID;
                            strLog[4] = GARRERIAMain.UserInfo.UserID;
                            strLog[5] = FieldNames.LAST_UPDATE_DATE;
                            strLog[6] = GARRERIAMain.UserInfo.ClientMachineName;

                            Logging.Log(this.GARRERIAMain, ActionType.DELETE, string.Concat(strLog), false);
                        }
                    }
                }
		}

		#region add methods

		/// <summary>
		/// Xac dinh chuyen vien cua Doan hay khong
		/// </summary>
		public static bool IS_YOUTH_MEMBER(GARRERIAMain ftsmain, string employee_id)
		{
			object objReturn;
			// Counts this employee's rows whose political level has one of the listed codes. The
			// employee id is bound as a Guid parameter.
			string strSql =string.Format("SELECT COUNT(*) FROM HR_EMPLOYEE_POLITICS " +
				"WHERE EMPLOYEE_ID=@EMPLOYEE_ID AND POLITICAL_LEVEL_ID IN (SELECT POLITICAL_LEVEL_ID " +
				"FROM DM_POLITICAL_LEVEL WHERE POLITICAL_LEVEL_CODE IN ('D', 'CD', 'DTN', 'DU', 'DUTNCS', 'DUTNDD', 'DUTNDC', 'DUTNBCS', 'DUTNCC', 'DUTNSV', 'DUTNGD'))");
			DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSql);
			ftsmain.DbMain.AddInParameter(dbCommand, FieldNames.EMPLOYEE_ID, DbType.Guid, employee_id);
			objReturn =ftsmain.DbMain.ExecuteScalar(dbCommand);
			// A null or DBNull result counts as no match; otherwise any count above zero returns
			// true.
			if(objReturn!=null)
			{
				if (objReturn !=DBNull.Value)
				{
					return Convert.ToInt32(objReturn) > 0;
				}
			}
			// Also reached when the query returns nothing usable, so the answer defaults to false.
			return false;
		}
		#endregion
	}
}
