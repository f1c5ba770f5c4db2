/*
 * Loads team transaction data for a completion-date range into a dataset table, along with the
 * lookup tables its columns refer to. LoadFields declares the columns, LoadOtherDm adds
 * department, employee, team and center lookups, and LoadData runs a stored procedure over
 * dayStart and dayEnd. Both dates are read only in LoadData, so they must be set before it is
 * called.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.HIS
{
    public class His_Transaction_Team : ObjectBase
    {
        /// <summary>
        /// These are bound as the first and second procedure arguments in LoadData. If left unset,
        /// they stay at DateTime.MinValue.
        /// </summary>
        public DateTime dayStart;
        public DateTime dayEnd;
        public string Employee_Id;
        public string Type_Rate;

        public override void LoadFields()
        {

            // Each call replaces the list, so fields are declared afresh rather than piling up.
            // DepartmentId and Employee_Id are the only entries passed true as the last argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentId", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Num_Trans", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "first_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "last_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_Employee", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_Department", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TeamId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TeamName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "completedDate", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CenterId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CenterName", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // All lookups are skipped when NoDanhmuc is set. Otherwise each table is loaded only
            // if the dataset lacks it, so repeated calls do not reload or duplicate tables.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DEPARTMENT") < 0)
                {
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DEPARTMENT", "DepartmentId:DepartmentName", "");
                }

                if (DataSet.Tables.IndexOf("EMPLOYEE") < 0)
                {
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "EMPLOYEE", "Employee_Id:last_Name+first_Name", "");
                }

                if (DataSet.Tables.IndexOf("EMPLOYEE_TEAM") < 0)
                {
                    // Unlike the other lookups, this mapping pairs the TeamId and TeamName columns
                    // with Employee_Id and last_Name+first_Name from employee data.
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "EMPLOYEE_TEAM", "TeamId=Employee_Id:TeamName=last_Name+first_Name", "");
                }

                if (DataSet.Tables.IndexOf("HIS_CENTER") < 0)
                {
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HIS_CENTER", "CenterId:CenterName", "");
                }
                 
            }
        }

        public override void LoadData()
        {
            // The two ? placeholders are filled by position, not by name, so the parameters below
            // must be added in this order: start date first, then end date.
            string sqlSelectCommand = @"exec HIS_Transaction_Team ?,?";
            // A non-empty Condittion is appended after the procedure arguments, joined with " and
            // ".
            if (!string.IsNullOrEmpty(Condittion))
            {
                sqlSelectCommand = Utility.ConcatString(sqlSelectCommand, @" and ", Condittion);
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelectCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "completedDate", DbType.DateTime, dayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "CompletedDateEnd", DbType.DateTime, dayEnd);
            // The result fills the dataset table named TableName. DataTable is then pointed at
            // that table so later code works on the freshly loaded rows.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

    }

}
