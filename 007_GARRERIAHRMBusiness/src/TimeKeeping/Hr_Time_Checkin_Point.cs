/*
 * Holds check-in point records in a DataTable inside the object's DataSet: name, address, status,
 * CompanyX and CompanyY values, Distance and Radial integers, start and end dates, and creator
 * stamps. The constructor can load rows, and it then registers field metadata through LoadFields.
 * LoadData and LoadEmptyData both clear the current table, fill it from a SQL command and then
 * call LoadOtherDm. LoadOtherDm adds employee and localized status lookup tables to the same
 * DataSet unless NoDanhmuc is set. AddNew stamps the current user and today's date on each new
 * row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Time_Checkin_Point : ObjectBase
    {
        /// <summary>
        /// Both dates start as the moment the object is constructed.
        /// </summary>
        public DateTime Start_Date = DateTime.Now, End_Date = DateTime.Now;

        public Hr_Time_Checkin_Point(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc) : base(ftsmain, KeyTables.Hr_Time_Checkin_Point, NoDanhmuc)
        {
            // When isempty is true, no rows are loaded here and the caller gets field metadata
            // only.
            if (!isempty) LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each entry maps a column to a DbType, in the same column order as the select
            // statements below.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_PK_Id, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_Name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_Address, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_Status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_CompanyX, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_CompanyY, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_Distance, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_Radial, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_Start_Date, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_End_Date, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_Cre_By, DbType.Int32, true));
            // Cre_Date is registered as DbType.Date, unlike the DateTime start and end dates,
            // which matches the date-only value AddNew writes.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_Cre_Date, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, KeyFields.Hr_Time_Checkin_Point_Description, DbType.String, true));
            ExcludedFieldList = KeyFields.Hr_Time_Checkin_Point_Description;
        }

        public override void LoadEmptyData()
        {
            // Selects the same columns as LoadData but filters on pk_id=-1. The table gets its
            // column layout and holds only a row with that id, if one exists.
            string query = "select pk_ID," +
                "Name,Address,Status,CompanyX,CompanyY,Distance,Radial,Start_Date,End_date,Cre_By,Cre_date," +
                "Description " +
                "from Hr_Time_Checkin_Point where pk_id=-1";

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            // Clearing first stops rows from an earlier load from staying beside the newly filled
            // ones. On the first call DataTable is null, so nothing is cleared.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            // Re-reads the table by TableName so that DataTable refers to the table the fill just
            // populated.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            // Picks check-in points that have at least one fk_id entry in
            // Hr_Time_Checkin_Point_User.
            string query_ORG_Dm_Assigner = "SELECT DISTINCT pk_id,Name " +
                   "from Hr_Time_Checkin_Point " +
                   "where pk_id in" +
                   "(select distinct fk_id from Hr_Time_Checkin_Point_User)";

            // Adds an Employee column that puts the bracketed code before the name. For example,
            // code E001 and name Staff give "[E001]Staff".
            string query_Hr_Employee = "SELECT *, '[' + employee_code + ']'+employee_name as Employee from Hr_Employee";

            string query = "select a.pk_ID," +
                "a.Name,a.Address,a.Status,a.CompanyX,a.CompanyY,a.Distance,a.Radial,a.Start_Date,a.End_date,a.Cre_By,a.Cre_date," +
                "a.Description " +
                "from Hr_Time_Checkin_Point a " +
                query_ORG_Dm_Assigner +
                query_Hr_Employee;

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // Setting NoDanhmuc to true skips both lookup tables.
            if (!NoDanhmuc)
            {
                // Each lookup loads only when its table is absent from the DataSet, so repeated
                // loads reuse tables that are already present.
                if (DataSet.Tables.IndexOf(KeyTables.HR_Employee) < 0)
                {
                    // Builds the where clause from SQLConst.HR_Employee plus a status filter using
                    // Dm_Employee_Status.DLV. The rows are then loaded with PK_ID and the employee
                    // name as the passed fields.
                    string wheres = SearchHelper.AddWhereUserFields(SQLConst.HR_Employee, Dm_Employee_Status.DLV, KeyFields.HR_Employee_Status);
                    DataTable id_employee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, KeyTables.HR_Employee, KeyFields.PK_ID,
                        KeyFields.HR_Employee_Employee_Name, wheres);

                }
                if (DataSet.Tables.IndexOf(KeyTables.Sys_Status) < 0)
                {
                    // Loads Sys_Status in localized form, pairing each status value with its
                    // status name.
                    DataTable id_StatusMau = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, KeyTables.Sys_Status, KeyFields.Sys_Status_Status_Value, KeyFields.Sys_Status_Status_Name);
                }
            }
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[KeyFields.Hr_Time_Checkin_Point_Cre_By] = GARRERIAMain.UserInfo.UserID;
            row[KeyFields.Hr_Time_Checkin_Point_Cre_Date] = DateTime.Today;
            // Ends the row edit so that the creator and date stamps are committed before the
            // caller receives the row.
            row.EndEdit();
            return row;
        }
    }
}
