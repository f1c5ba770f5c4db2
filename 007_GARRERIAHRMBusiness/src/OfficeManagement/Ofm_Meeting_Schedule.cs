/*
 * Maps the Ofm_Meeting_Schedule table onto the ObjectBase data layer: the constructors store a
 * meeting id and type and declare the columns, and the load methods fill the shared DataSet table
 * of that name. LoadData builds a filtered and sorted SELECT, LoadDataByID a parameterized
 * single-key SELECT, and LoadEmptyData a schema-only SELECT. The two data loads clear the old
 * rows, reassign DataTable from the DataSet and then call LoadOtherDm. The four-argument
 * constructor loads data at once unless isempty is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Meeting_Schedule : ObjectBase
    {
        string strMeetingID = string.Empty;
		string strType = string.Empty;

		/// <summary>
		/// Takes an existing DataSet and only declares the fields, so no rows are read until a load
		/// method is called.
		/// </summary>
		public Ofm_Meeting_Schedule(GARRERIAMain ftsmain, DataSet ds,string tranid)
            : base(ftsmain, ds, "Ofm_Meeting_Schedule", true)
        {
            strMeetingID = tranid;
            LoadFields();
        }
        public Ofm_Meeting_Schedule(GARRERIAMain ftsmain, string tranid, string type, bool isempty)
            : base(ftsmain, "Ofm_Meeting_Schedule")
        {
            strMeetingID = tranid;
            strType = type;
            LoadFields();
            // When isempty is false, LoadData runs right after LoadFields, using whatever
            // condition and filter settings the base holds at that moment.
            if (!isempty)
                LoadData();
        }
		#region LoadFields
		public override void LoadFields()
        {
            // A fresh list is built on each call, so calling LoadFields again replaces the field
            // set instead of appending duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MeetingDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DurationFrom", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DurationTo", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MeetingName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContentMeeting", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MeetingState", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedOn", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromPeriod", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToPeriod", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedOn", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PositionID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateRegister", DbType.DateTime, true));
            ExcludedFieldList = "1=1";
        }
        #endregion

        #region LoadEmptyData
        public override void LoadEmptyData()
        {

			// The always-false predicate returns no rows but still brings back the column schema,
			// leaving DataTable with the table's structure and zero rows.
			string strCommand = $"SELECT * FROM {TableName} WHERE 1=0";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        #endregion

        #region LoadData
        public override void LoadData()
        {
            string Strsqlcommand = string.Empty;
            // The always-true predicate lets every later clause be appended with a plain " AND ",
            // whether or not a condition is present.
            Strsqlcommand = "SELECT * FROM [Ofm_Meeting_Schedule] WHERE 1=1";

            // With a condition such as MeetingState='A' the query becomes "... WHERE 1=1 AND
            // MeetingState='A' AND <organization clause>"; without one, only the organization
            // clause is added. An organization clause is appended on every path, taken from
            // GetOrganizationFilter or from IdManager for the user's OrganizationID.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    String[] largs = new String[] { Strsqlcommand, " AND ", Condittion, " AND ", this.GetOrganizationFilter() };
                    Strsqlcommand = GARRERIA.Base.Utilities.Functions.Build(largs);
                }
                else
                {
                    String[] largs = new String[] { Strsqlcommand, " AND ", Condittion, " AND ", this.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID) };
                    Strsqlcommand = GARRERIA.Base.Utilities.Functions.Build(largs);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                    Strsqlcommand = GARRERIA.Base.Utilities.Functions.Build(Strsqlcommand, " AND ", this.GetOrganizationFilter());
                else
                    Strsqlcommand = GARRERIA.Base.Utilities.Functions.Build(Strsqlcommand, " AND ", this.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID));
            }
            // Sorting is added only when an id field is defined; with an empty IdField the row
            // order is left to the database.
            if (this.IdField.Length > 0)
            {
                Strsqlcommand = GARRERIA.Base.Utilities.Functions.Build(Strsqlcommand, " ORDER BY ", this.IdField);
            }
            // Clearing first keeps reloaded rows from being added on top of the rows already in
            // the same table.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(Strsqlcommand), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        #endregion

        #region LoadDataByID
        public override void LoadDataByID(object idvalue)
        {
            // The key value is bound as a parameter whose name comes from BuildParameterName, so
            // it is never written into the SQL text.
            String strCommand = String.Concat("SELECT * FROM Ofm_Meeting_Schedule WHERE ", this.IdField, "=", GARRERIAMain.BuildParameterName(this.IdField));
            if (DataTable != null)
                DataTable.Clear();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // As in LoadData, LoadOtherDm runs only after DataTable points at the freshly loaded
            // table.
            LoadOtherDm();
        }
        #endregion
    }

}
