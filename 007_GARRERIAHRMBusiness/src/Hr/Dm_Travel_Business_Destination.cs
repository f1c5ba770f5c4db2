/*
 * Wraps the travel business destination table as an ObjectBase. Depending on the constructor, rows
 * are queried at once through LoadData, taken from a supplied DataSet, or not loaded; every
 * constructor then builds the field list with LoadFields. LoadData chooses between the plain
 * select and a select filtered by Condittion, and fills the shared DataSet under TableName.
 * LoadEmptyData ignores Condittion and always runs the plain select, then adds lookup tables
 * through LoadOtherDm. LoadOtherDm loads each lookup only when the DataSet does not already hold
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Travel_Business_Destination : ObjectBase
    {
        public Dm_Travel_Business_Destination(GARRERIAMain ftsmain) : base(ftsmain, HRTables.DM_TRAVEL_BUSINESS_DESTINATION)
        {
     
            LoadData();
            LoadFields();
        }

        public Dm_Travel_Business_Destination(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, HRTables.DM_TRAVEL_BUSINESS_DESTINATION)
        {
          
            // With isempty true no query runs and only the field list is built, so rows must come
            // later from LoadData or LoadEmptyData.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Travel_Business_Destination(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, HRTables.DM_TRAVEL_BUSINESS_DESTINATION)
        {
            LoadFields();
        }

        public Dm_Travel_Business_Destination(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, HRTables.DM_TRAVEL_BUSINESS_DESTINATION)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces the old one, so calling LoadFields again does not add duplicate
            // field entries.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Travel_Business_Destination_Id, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Sort, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.IsActive, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Created_By, DbType.Int64, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Created_Date, DbType.Date, true));
        }

        public override void LoadData()
        {
            string strSQL = HRStore.Dm_Travel_Business_Destination_Select;

            // A null or empty Condittion keeps the unfiltered select; any other value is formatted
            // into the conditional select template.
            if (!string.IsNullOrEmpty(Condittion))
            {
                strSQL = string.Format(HRStore.Dm_Travel_Business_Destination_Select_Condittion, Condittion);
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is re-read from the DataSet by name so that it refers to the table
            // LoadDataSet just filled.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            string strSQL = HRStore.Dm_Travel_Business_Destination_Select;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, this path also brings in the lookup tables.
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            //*************************************************
            // Load Control
            //*************************************************
            if (DataSet.Tables.IndexOf(HRTables.DM_CONTROL_LIST) < 0)
            {
                DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HRTables.DM_CONTROL_LIST, HRColumns.Id, HRColumns.Name);
            }

            // The employee lookup is filtered by a where clause built from the DLV employee
            // status, and it is loaded only once per DataSet.
            if (DataSet.Tables.IndexOf(HRTables.Dm_EMPLOYEE_TT_DLV) < 0)
            {
                string strCondition = String.Format(HRWhereClause.EmployeeInWorking, Dm_Employee_Status.DLV);
                DataTable tb = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, HRTables.Dm_EMPLOYEE_TT_DLV, HRColumns.REF_ID, HRColumns.EMPLOYEE_NAME, strCondition);
            }

        }
    }
}
