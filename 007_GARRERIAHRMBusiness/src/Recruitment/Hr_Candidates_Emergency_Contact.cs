/*
 * Loads, creates and describes emergency-contact rows that belong to recruitment candidates, using
 * one named table inside the shared DataSet. Each constructor chooses whether and how to query,
 * then registers the field metadata. LoadData picks one of three SQL commands based on
 * _candidates_id. AddNew stamps new rows with that same id, and LoadOtherDm and RefreshDm put
 * candidate and sex lookup tables into the same DataSet. Changing Candidates_id has no effect on
 * the loaded rows until LoadData runs again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

using HtmlAgilityPack;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Emergency_Contact: ObjectBase
	{
		/// <summary>
		/// An empty value means no candidate filter. A value that starts with "@" sends LoadData to
		/// the base query. Any other value filters rows by Candidates_id.
		/// </summary>
		string _candidates_id = string.Empty;
		
		public Hr_Candidates_Emergency_Contact(GARRERIAMain ftsmain):base(ftsmain, SQLID.HR_CANDIDATES_EMERGENCY_CONTACT)
		{
			LoadData();
            LoadFields();
		}
		
		public Hr_Candidates_Emergency_Contact(GARRERIAMain ftsmain, bool isempty):base(ftsmain, SQLID.HR_CANDIDATES_EMERGENCY_CONTACT)
		{
			// Passing true skips the query, so DataTable stays unset until LoadData or
			// LoadEmptyData runs, but the field metadata is still registered.
			if (isempty == false)
			{
				LoadData();
			}
            
            LoadFields();
		}
		
		public Hr_Candidates_Emergency_Contact(GARRERIAMain ftsmain, string candidates_id):base(ftsmain, SQLID.HR_CANDIDATES_EMERGENCY_CONTACT)
		{
			// The id has to be set before LoadData, because LoadData reads it to choose which
			// query to run.
			_candidates_id = candidates_id;
			LoadData();
			LoadFields();
		}		
		
		public string Candidates_id
		{
			get{ return _candidates_id;}
			set{ _candidates_id = value;}
		}
		
		public override void LoadFields()
		{
			// The list is rebuilt on every call, so calling this again does not duplicate entries,
			// and field order follows the Add calls below.
			FieldCollection = new List<FieldInfo>();
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.CANDIDATES_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.FULLNAME, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.BIRTHDAY, DbType.DateTime, false));
			// Sex is stored as a Boolean, and the Dm_Sex lookup table added in LoadOtherDm sits
			// alongside it in the DataSet.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.SEX, DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.PHONE_NUMBER, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.E_MAIL, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.PERMANENTNTLY_RESIDENCE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.COUNTRY_LOCATION_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.STATE_LOCATION_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.DISTRICT_LOCATION_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.HAMLET_HOUSENUMNER_STREET_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.EMERGENCY_PHONE_NUMBER, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.EMERGENCY_RELATIVES_IDS, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.RELATIVES_CHANGE_SETTLEMENTS, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.COUNTRY_RELATIVES_CHANGE_SETTLE_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.STATE_RELATIVES_CHANGE_SETTLE_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.DISTRICT_RELATIVES_CHANGE_SETTLE_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.HAMLET_HOUSENUMNER_STREET_RELATIVE_CHANGE_SETTLE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Emergency_ContactFields.OTHER_CONTACTS, DbType.String, false));
		}
				
		public override void LoadData()
		{
			try
			{
				string __sql = string.Empty;
				DbCommand __dbCommand = _dbCmd;
				
				// For example, "@" or "@x" takes this branch and calls the two-argument
				// LoadDataSqlString, not the filtered query below.
				if (_candidates_id.StartsWith("@") == true)
				{
					__sql = base.LoadDataSqlString(" ", TableName);
					__dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(__sql);
				}
                else if (_candidates_id != string.Empty)
				{
					// The candidate id is bound as a parameter instead of being pasted into the
					// SQL text.
					__sql = "SELECT * FROM HR_CANDIDATES_EMERGENCY_CONTACT WHERE 1 = 1 And Candidates_id = @Candidates_id";
					__dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(__sql);
					GARRERIAMain.DbMain.AddInParameter(__dbCommand, Hr_Candidates_Emergency_ContactFields.CANDIDATES_ID, DbType.String, _candidates_id);
				}
				else
				{
					__sql = base.LoadDataSqlString(" ", TableName, string.Empty);    //no DM
					__dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(__sql);
				}
				
				// Existing rows are cleared first, so the reload replaces the previous result in
				// the same named table rather than mixing old and new rows.
				if (DataTable != null)
				{
					DataTable.Clear();
				}
				
				GARRERIAMain.DbMain.LoadDataSet(__dbCommand, DataSet, TableName);
				// The table reference is read again after loading, so DataTable points at the
				// table the DataSet now holds under TableName.
				DataTable = DataSet.Tables[TableName];
			}
			catch (Exception) {throw;}
		}

        public override void LoadEmptyData()
        {
            // Unlike LoadData, this does not clear existing rows before loading, and it also pulls
            // in the lookup tables afterwards.
            string __sql = LoadDataSqlString(" ", TableName, string.Empty);    //no DM
            DbCommand __dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(__sql);
            GARRERIAMain.DbMain.LoadDataSet(__dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_EMERGENCY_CONTACT;
        }

        public override DataRow AddNew()
        {
            DataRow __dr = base.AddNew();
            // Each new row is linked to the current candidate, and with the default id the column
            // gets an empty string.
            __dr[Hr_Candidates_Emergency_ContactFields.CANDIDATES_ID] = _candidates_id;
            __dr.EndEdit();
            return __dr;
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is absent, so each lookup is added at most once
            // per DataSet, and repeat calls are cheap.
            if (DataSet.Tables.IndexOf(Hr_CandidatesFields.TABLE_NAME) < 0)
            {
                DataTable __table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_CandidatesFields.TABLE_NAME, Hr_CandidatesTable.TABLENAME, "@");
            }
            if (DataSet.Tables.IndexOf(Hr_Employee_Sex.OBJECT_NAME) < 0)
            {
                DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(this.GARRERIAMain));
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this has no existence check, and it reloads only the candidates
            // lookup, leaving the sex table untouched.
            DataTable __table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_CandidatesFields.TABLE_NAME, Hr_CandidatesTable.TABLENAME, "@");
        }

    }
}
