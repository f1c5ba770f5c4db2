/*
 * Loads catering lock rows from the CMS_Catering_Lock table into the base object's DataSet and
 * DataTable, and registers the columns the base class works with. Before a load, Day_Start and
 * Day_End choose the rows. Both default to the current time, so a load run from the constructor
 * returns locks covering today.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Catering_Lock : ObjectBase
    {
        public bool Is_Manager;
        public DateTime Day_Start = DateTime.Now, Day_End = DateTime.Now;
        public string Employee_Id = string.Empty;
        public Ofm_Catering_Lock(GARRERIAMain ftsmain)
            : base(ftsmain, "CMS_Catering_Lock")
        {

            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the query, so only the field list is set up; NoDanhmuc is
        /// not read here.
        /// </summary>
        public Ofm_Catering_Lock(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, "CMS_Catering_Lock")
        {

            if (!isempty)
            {
                LoadData();

            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list on each call means a repeat call replaces the columns instead of
            // duplicating them.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Start", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_End", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lock_Message", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lock_Category", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lock_Category_Value", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employees", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Text", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Room_Text", DbType.String, false));
        }

        public override void LoadData()
        {
            string sql = Database.GetSqlGetDataTable("SELECT", this.TableName, "Day_Start");
            // The date filter is added only when Condittion is empty.
            if (String.IsNullOrEmpty(Condittion))
            {
                string[] args = new string[7];
                args[0] = sql;
                // Together with the Day_End test, keeps locks whose span covers the whole
                // requested range by date part: for the 3rd to the 5th, a lock from the 1st to the
                // 6th matches, one from the 4th to the 6th does not.
                args[2] = " WHERE Date(Day_Start) <= @{0}";
                args[3] = Functions.ParseDate(Day_Start);
                args[5] = " AND Date(Day_End) >= @{1} ";
                args[6] = Functions.ParseDate(Day_End);
                sql = Database.CreateSQL(args);
            }
            // Newest lock first.
            sql = Database.AddOrderToSQL(sql, "Day_Start DESC");
            DbCommand dbCommnad = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommnad, this.DataSet, this.TableName);
            // Points DataTable at the table just filled, so later reads see this load.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
