/*
 * Wraps the Hr_Kaizen_Action table as a data object built on ObjectBase. The constructors turn
 * IsCheckId off and register column metadata through LoadFields. Unless told to stay empty, they
 * also fill the table through LoadData. Each load method builds a SQL string from UpdateProc's
 * name and a selector, clears any same-named table already in the shared DataSet, loads rows into
 * it and points DataTable at the result. LoadOtherDm adds lookup tables to the same DataSet unless
 * NoDanhmuc is set. AddNew appends a defaulted row to DataTable, which the shown code assigns only
 * in the load methods.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Kaizen_Action : ObjectBase
    {
        public string INITIATIVE_ID;
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Registers fields first and then loads rows straight away.
        /// </summary>
        public Hr_Kaizen_Action(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Kaizen_Action")
        {
            IsCheckId = false;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true no rows are loaded, so DataTable waits for a later LoadData or
        /// LoadEmptyData call before AddNew can use it.
        /// </summary>
        public Hr_Kaizen_Action(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Hr_Kaizen_Action")
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// NoDanhmuc is passed to the base class, and LoadOtherDm reads it to decide whether to
        /// skip the lookup tables.
        /// </summary>
        public Hr_Kaizen_Action(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Hr_Kaizen_Action", NoDanhmuc)
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields again does not
            // duplicate entries. ID is the only field passed true as the last argument.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLEID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOIDUNG", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATEDDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SOCHAMDIEM", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMERID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVEDBY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERENTRY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISACTIVE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVEDDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVEDSTATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StartDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGAYPHEDUYET", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EndDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATEDDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARKS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATIONID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MASOHOPDONG", DbType.String, false));
        }


        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when the table is absent, so each lookup table is loaded once
                // per DataSet and reused by later calls.
                if ((DataSet.Tables.IndexOf("Hr_Title") < 0))
                {
                    DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Title", "*", "ISACTIVE=1");
                }
                if ((DataSet.Tables.IndexOf("Hr_Location") < 0))
                {
                    DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Location", "*", "ISACTIVE=1");
                }
                if ((DataSet.Tables.IndexOf("Hr_Kaizen") < 0))
                {
                    DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Kaizen", "*", "1=1");
                }
            }
        }

        private string UpdateProc()
        {
            return "Hr_Kaizen_Action";
        }
        public override void LoadEmptyData()
        {
            var sql = CStringIM.Format(UpdateProc(), "EmptyXml");
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first stops rows from an earlier load being kept alongside the newly loaded
            // ones.
            if ((DataTable != null))
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded here but not in LoadData, so a data object created with
            // isEmpty true gets them only through this path.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            var sql = CStringIM.Format(UpdateProc(), "HR_HrKaizenAction_Select");
            if (INITIATIVE_ID != string.Empty)
            {
                sql = CStringIM.Format(sql, " WHERE INITIATIVE_ID=@INITIATIVE_ID");
            }
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The table is looked up by name in the DataSet rather than through DataTable, so this
            // also covers the first load, before DataTable is assigned.
            if ((DataSet.Tables[TableName] != null))
            {
                DataSet.Tables[TableName].Clear();
            }
            // The parameter is added whether or not the WHERE clause was appended above.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "INITIATIVE_ID", DbType.String, INITIATIVE_ID);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void GetDatabyCustomerID()
        {
            // Takes no customer value and adds no parameters; it only reloads the table from the
            // built SQL.
            var sql = CStringIM.Format(UpdateProc(), "DMS_OrderHeader_SelectBy");
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if ((DataSet.Tables[TableName] != null))
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override DataRow AddNew()
        {
            var r = DataTable.NewRow();
            // Each new row gets a fresh Guid as its ID. ISACTIVE starts at 0, and USERENTRY is the
            // current user.
            r["ID"] = Guid.NewGuid();
            r["ISACTIVE"] = 0;
            r["USERENTRY"] = GARRERIAMain.UserInfo.UserID;
            r["NOIDUNG"] = string.Empty;
            r["APPROVEDBY"] = string.Empty;
            r["REMARKS"] = string.Empty;
            r["LOCATIONID"] = string.Empty;
            // Every date column starts at the local current time, taken from a separate
            // DateTime.Now call for each column.
            r["CREATEDDATE"] = DateTime.Now;
            r["UPDATEDDATE"] = DateTime.Now;
            r["APPROVEDDATE"] = DateTime.Now;
            r["ApprovedStatus"] = DateTime.Now;
            r["StartDate"] = DateTime.Now;
            r["NGAYPHEDUYET"] = DateTime.Now;
            r["EndDate"] = DateTime.Now;

            // The row is only added to the in-memory table; nothing here writes it to the
            // database.
            DataTable.Rows.Add(r);
            return r;
        }
    }
}
