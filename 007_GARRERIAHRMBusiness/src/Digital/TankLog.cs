/*
 * Reads and creates tank log rows in the ftm_TankLog table through a DataSet held by the
 * ObjectBase base class. Each constructor registers the column schema with LoadFields and may fill
 * the table with LoadData, which filters by the public fields mStart_day and typeLog. Those fields
 * should be set before LoadData is called again, because the constructor's own load uses their
 * defaults. LoadDataByType is a second way to fill the same DataTable, and AddNew appends rows
 * with default values to whichever table was loaded last.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.Digital
{
    public class TankLog : GARRERIA.Base.Classes.ObjectBase
    {


        /// <summary>
        /// Start of the one-day window that LoadData queries; it defaults to today at midnight.
        /// </summary>
        public DateTime mStart_day = DateTime.Today;
        public DateTime mEnd_day = DateTime.Today;
        public string typeLog = string.Empty;
        /// <summary>
        /// Field initializers run before this body, so the first load covers today with no type
        /// filter.
        /// </summary>
        public TankLog(GARRERIAMain ftsmain)
            : base(ftsmain, "ftm_TankLog")
        {
            LoadFields();
            LoadData();
        }
        public TankLog(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "ftm_TankLog")
        {
            // When isEmpty is true, no query runs and only the field list is built.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();


        }
        public override void LoadFields()
        {
            // A new list is created on each call, so calling this again replaces the schema
            // instead of adding duplicate columns.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "recID",
                System.Data.DbType.Guid,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "level",
                System.Data.DbType.Double,
                true));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "timeSend",
                System.Data.DbType.DateTime,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "cccd",
                System.Data.DbType.String,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "tank_code",
                System.Data.DbType.Int64,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "temp",
                System.Data.DbType.Double,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "gross_weight",
                System.Data.DbType.Double,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "weight",
                System.Data.DbType.Double,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "status",
                System.Data.DbType.Double,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "datetime",
                System.Data.DbType.DateTime,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "datetimeInsert",
                System.Data.DbType.DateTime,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "employeeCode",
                System.Data.DbType.String,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "type",
                System.Data.DbType.Double,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "infoBranch",
                System.Data.DbType.String,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "date",
                System.Data.DbType.DateTime,
                true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "branchcode",
                System.Data.DbType.String,
                true));

        }

        public override void LoadData()
        {


            // The optional type filter below must be appended before the ORDER BY clause, or the
            // query text would be out of order.
            string strsql = Base.Constants.StrSqlHelper.SQL_SELECT_DATA(TableName, OrderBy);

            // typeLog is empty by default, so rows of every type are returned unless a caller sets
            // it first.
            if (!string.IsNullOrEmpty(typeLog)) strsql += " AND type = @TypeLog";

            strsql += " ORDER BY timeSend DESC ";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // On the first load DataTable can still be null, so it is only cleared when it exists.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "_Start", System.Data.DbType.DateTime, mStart_day);
            // The end bound is always the start plus one day: a start at midnight gives an end
            // exactly 24 hours later, and mEnd_day is not read here.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "_End", System.Data.DbType.DateTime, mStart_day.AddDays(1));
            // This parameter is bound even when typeLog is empty and the filter clause was not
            // appended.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TypeLog", System.Data.DbType.String, typeLog);

            


            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // The table is re-read from the DataSet by name, so DataTable points to the freshly
            // filled table.
            DataTable = DataSet.Tables[TableName];
            
        }
        public override System.Data.DataRow AddNew()
        {
            // The row is built from the currently loaded table's schema and added to it at once,
            // so callers get a row already attached to DataTable.
            System.Data.DataRow r1 = DataTable.NewRow();
            // A fresh Guid gives each new row its own recID.
            r1["recID"] = Guid.NewGuid();
            r1["level"] = 0;
            // DateTime.Now is read separately for each timestamp column, so the values can differ
            // by a few ticks.
            r1["timeSend"] = DateTime.Now;
            r1["cccd"] = string.Empty;
            r1["tank_code"] = 0;
            r1["temp"] = 0;
            r1["gross_weight"] = 0;
            r1["weight"] = 0;
            r1["status"] = 0;
            r1["datetime"] = DateTime.Now;
            r1["datetimeInsert"] = DateTime.Now;
            r1["employeeCode"] = 0;
            r1["type"] = 0;
            r1["infoBranch"] = string.Empty;
            r1["date"] = DateTime.Now;
            r1["branchcode"] = string.Empty;
            DataTable.Rows.Add(r1);
            return r1;
        }


        public void LoadDataByType(int topCount, string TypeLog)
        {
            // topCount is formatted into the SQL, so 50 produces SELECT TOP 50 * FROM ftm_TankLog
            // WHERE 1=1. The 1=1 lets the optional AND clause be appended without checking whether
            // a WHERE already exists.
            string sql = string.Format(@"SELECT TOP {0}
                                          * FROM ftm_TankLog WHERE 1=1 ", topCount);
            // No ORDER BY is added here, unlike LoadData.
            if (!string.IsNullOrEmpty(TypeLog)) sql += " AND type = @TypeLogs";

            DbCommand db = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(db, "@TypeLogs", System.Data.DbType.String, TypeLog);
            GARRERIAMain.DbMain.AddInParameter(db, "TypeLog", System.Data.DbType.String, TypeLog);
            // Like LoadData, this method clears the table first so that the rows are replaced.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(db, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void SetRole()
        {
            // Sets this object's permission to the MIRORIA_NOT_PERMISSION constant, whatever the
            // caller is.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

    }
}
