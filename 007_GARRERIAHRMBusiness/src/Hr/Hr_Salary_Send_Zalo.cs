/*
 * Reads and keeps rows of the HR_SALARY_SEND_ZALO table, each identified by user, start date, end
 * date and timekeeping type. Each instance loader builds a command from a fixed command text,
 * binds any filters by name, fills the table named TableName in the shared DataSet, and then
 * points DataTable at that table. The constructor fills the table unless asked for an empty
 * object, then registers field metadata. GetCountNumber is static and works on its own returned
 * table, so it never touches an instance's DataSet.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using System.Collections.Generic;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.HRMBusiness.HR
{
    #region Hr_Salary_Send_Zalo
    public class Hr_Salary_Send_Zalo : ObjectBase
    {
        /// <summary>
        /// With isempty true the LoadData call is skipped and the rows stay as the base class left
        /// them, but LoadFields still runs, so a new object has its field list in either case.
        /// </summary>
        public Hr_Salary_Send_Zalo(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_SALARY_SEND_ZALO")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Narrows the load to one period and one timekeeping type, and binds the three values to
        /// the same column names that form the primary key below.
        /// </summary>
        public void LoadDataByTimeKeepingAndPeriod(string timeKeeping_Type, DateTime dayStart, DateTime dayEnd)
        {
            string cmd = "HRM_SALARY_SEND_ZALO_LOAD_BY_TTP";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DATE_START", DbType.DateTime, dayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DATE_END", DbType.DateTime, dayEnd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TIMEKEEPING_TYPE", DbType.AnsiString, timeKeeping_Type);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // The table is looked up again by name after the fill, so DataTable refers to the
            // instance that holds the loaded rows.
            DataTable = DataSet.Tables[TableName];
            // The four-column key lets callers find a row with Rows.Find by passing values in this
            // column order. Setting it throws if the loaded rows repeat the same four values.
            DataTable.PrimaryKey = new DataColumn[4] { DataTable.Columns["USER_ID"] ,
                DataTable.Columns["DATE_START"],
                DataTable.Columns["DATE_END"],
                DataTable.Columns["TIMEKEEPING_TYPE"] };
        }
        /// <summary>
        /// Filters by user only and binds the parameter with the @ prefix; unlike the other
        /// loaders, it sets no key here.
        /// </summary>
        public void LoadDataByUser_Id(string userId)
        {
            string cmd = "HRM_LOAD_SALARY_SEND_ZALO";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@USER_ID", DbType.AnsiString, userId);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Loads the whole table without filters and applies the same four-column key as the period
        /// loader.
        /// </summary>
        public override void LoadData()
        {
            string cmd = "HRM_LOAD_SALARY_SEND_ZALO_DATA";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[4] { DataTable.Columns["USER_ID"] ,
                DataTable.Columns["DATE_START"],
                DataTable.Columns["DATE_END"],
                DataTable.Columns["TIMEKEEPING_TYPE"] };
        }
        /// <summary>
        /// Fills the same table from the schema command and applies the same key, so the columns
        /// and the key exist before any rows are added.
        /// </summary>
        public override void LoadEmptyData()
        {
            string cmd = "HRM_LOAD_SALARY_SEND_ZALO_SCHEME";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[4] { DataTable.Columns["USER_ID"] ,
                DataTable.Columns["DATE_START"],
                DataTable.Columns["DATE_END"],
                DataTable.Columns["TIMEKEEPING_TYPE"] };
        }
        /// <summary>
        /// Registers the eight columns with their database types, and USER_ID is named in
        /// ExcludedFieldList for the base class to use.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIMEKEEPING_TYPE", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_START", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_END", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ERROR_MSG", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEQ_NUMBER", DbType.AnsiString, false));

            this.ExcludedFieldList = "USER_ID";
        }
        /// <summary>
        /// Returns the trimmed SEQ_NUMBER of the first row that matches the user, period and type.
        /// For example, a value of " 3 " comes back as "3", and no matching row gives "".
        /// </summary>
        public static string GetCountNumber(GARRERIAMain garreRiaMain, string employee, DateTime day_start, DateTime day_end, string timekeeping)
        {
            string cmd = "HRM_SALARY_SEND_ZALO_SEQ";
            DbCommand dbCommand = garreRiaMain.DbMain.GetSqlStringCommand(cmd);
            garreRiaMain.DbMain.AddInParameter(dbCommand, "USER_ID", DbType.AnsiString, employee);
            garreRiaMain.DbMain.AddInParameter(dbCommand, "DATE_START", DbType.DateTime, day_start);
            garreRiaMain.DbMain.AddInParameter(dbCommand, "DATE_END", DbType.DateTime, day_end);
            garreRiaMain.DbMain.AddInParameter(dbCommand, "TIMEKEEPING_TYPE", DbType.AnsiString, timekeeping);
            DataTable dtb = garreRiaMain.DbMain.LoadDataTable(dbCommand, "HR_SALARY_SEND_ZALO");
            if (dtb.Rows.Count > 0)
            {
                return dtb.Rows[0]["SEQ_NUMBER"].ToString().Trim();
            }
            return "";
        }

        public override void SetRole()
        {
            // Fixes the permission to MIRORIA_NOT_PERMISSION whatever the user.
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
    #endregion
}
