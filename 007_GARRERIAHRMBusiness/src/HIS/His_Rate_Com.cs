/*
 * Loads per-employee attendance figures such as late arrivals, early leaves, overtime and day or
 * night hours for a date range into a shared DataSet table. LoadFields declares the column layout,
 * and LoadOtherDm adds the company, department and employee lookup tables unless NoDanhmuc is set.
 * LoadData runs a fixed query bounded by dayStart and dayEnd, optionally narrowed by Condittion.
 * Callers must set dayStart and dayEnd before calling LoadData.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HIS
{
    public class His_Rate_Com : ObjectBase
    {
        /// <summary>
        /// Bound to the query's dayStart parameter; if never set it stays default(DateTime).
        /// </summary>
        public DateTime dayStart;
        public DateTime dayEnd;
        public string Employee_Id;
        public string Type_Rate;
        /// <summary>
        /// Registers each column against TableName with its database type, so the order here is the
        /// order the field list holds.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ApplicationVariables.Company_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ApplicationVariables.Employee_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmpName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LateCome", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hourLateCome", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EarlyLeave", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hourEarlyLeave", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Overtime", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NightWeekday", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NightHoliday", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NightWeekend", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayWeekday", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayHoliday", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayWeekend", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveFactor", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ConhHourLate", DbType.Double, true));
            // TempLeave is the one column typed Decimal; every other numeric column is Double.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TempLeave", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ClosingAndWorking", DbType.Double, true));
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when no table of that name exists, so each lookup table is
                // loaded at most once per DataSet and repeated calls leave an existing one
                // untouched.
                if (DataSet.Tables.IndexOf(GARRERIAMain.TableManager.TableBase.CompanyInfo) < 0)
                {
                    DataTable dtCompany = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableManager.TableBase.CompanyInfo, ApplicationVariables.Company_Id, "CompNameLang");
                }
                if (DataSet.Tables.IndexOf(GARRERIAMain.TableManager.TableBase.DepartmentInfo) < 0)
                {
                    DataTable dtDepartment = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableManager.TableBase.DepartmentInfo, ApplicationVariables.Department_Id, ApplicationVariables.Department_Name_Viet);
                }
                if (DataSet.Tables.IndexOf(GARRERIAMain.TableManager.TableBase.EmployeeInfo) < 0)
                {
                    DataTable dtEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableManager.TableBase.EmployeeInfo, ApplicationVariables.Employee_Id, ApplicationVariables.Fullname_Vie);

                }
            }
        }
        public override void LoadData()
        {
            string sSQL = Constant.SQLString.SELECT_HIS_RATE_COM;
            // With an empty or null Condittion the placeholder text is left in the SQL unchanged.
            if (!string.IsNullOrEmpty(Condittion))
            {

                // For example, a Condittion of "A = 1 OR B = 2" becomes "AND (A = 1 OR B = 2)";
                // the parentheses keep the OR from escaping the AND that joins it to the base
                // query.
                sSQL = sSQL.Replace(Constant.Sharp.WHERE_CONDITION, $"AND ({Condittion})");
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            // Both range bounds are passed as parameters rather than text, so they must be
            // assigned on this object before LoadData runs.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "dayStart", DbType.DateTime, dayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "dayEnd", DbType.DateTime, dayEnd);
        

            // Fills the table named TableName in the shared DataSet, and DataTable is then pointed
            // at that table so later code reads the freshly loaded rows.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
