/*
 * Maps the Meal_Forgot_Card table into the shared DataSet. Each constructor turns off the id
 * check, fills the table unless asked for an empty object, and then builds the field list.
 * LoadData builds SQL that always limits rows by the user-info parameter, with an optional date
 * range. When LoadData runs from a constructor, Is_Manage is false and both dates are unset, so
 * that first load uses the own-or-managed filter with no date range. Callers then set the public
 * fields and call LoadData again to refilter.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using System.Linq;

namespace GARRERIA.HRMBusiness.OfficeManagement.Meal
{
    public class Meal_Forgot_Card : ObjectBase
    {
        /// <summary>
        /// StartDate and EndDate default to DateTime(1,1,1), which LoadData treats as unset.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        public string Employee_ID;
        public bool Is_Manage;
        public Meal_Forgot_Card(GARRERIAMain ftsmain)
            : base(ftsmain, "Meal_Forgot_Card")
        {
            IsCheckId = false;
            LoadData();
            LoadFields();
        }
        public Meal_Forgot_Card(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Meal_Forgot_Card")
        {
            IsCheckId = false;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the two-argument form, but passes nodanhmuc through to the base constructor.
        /// </summary>
        public Meal_Forgot_Card(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Meal_Forgot_Card", nodanhmuc)
        {
            IsCheckId = false;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // Builds a fresh list on each call, so calling this again replaces the list rather
            // than adding duplicate fields.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Meal_ID", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_On", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approved_By", DbType.String, false));
        }
        /// <summary>
        /// Each lookup table is added only when its name is not already in the DataSet, so repeated
        /// calls do not add a table with a duplicate name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Hr_Employee") < 0)
            {
                DataTable newTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Employee", "Employee_ID", "Full_Name");
            }
            if (DataSet.Tables.IndexOf("Tbl_Admin_Persons") < 0)
            {
                DataTable newTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Tbl_Admin_Persons", "Persons_ID", "Name");
            }
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // Adds a copy because a DataTable can belong to only one DataSet at a time.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }
        public override void LoadData()
        {
            // The "1=1" lets each later filter be appended with a leading " and".
            string strSql = string.Concat("select  * from  ", TableName, " where 1=1");
            if (Is_Manage)
            {
                // Manage mode keeps only rows for which Fn_GetOrgOfManage returns 1. The other
                // branch also keeps the user's own rows.
                strSql = string.Concat(strSql, " and dbo.Fn_GetOrgOfManage(@FieldInfo_UserInfo,Employee_ID)= 1");

            }
            else
            {
                strSql = string.Concat(strSql, " and (Employee_ID=@FieldInfo_UserInfo OR (dbo.Fn_GetOrgOfManage(@FieldInfo_UserInfo,Employee_ID))=1)");

            }
            // The date filter applies only when both dates are set. If only one is set, the range
            // is skipped entirely.
            if (StartDate != new DateTime(1, 1, 1))
            {
                if (EndDate != new DateTime(1, 1, 1))
                {
                    // For example, the pieces join to "... AND Date between <start> AND <end>",
                    // using provider-specific parameter names. SQL BETWEEN includes both end
                    // dates.
                    string[] where_string = new string[6];
                    where_string[0] = strSql;
                    where_string[1] = " AND Date between ";
                    where_string[2] = GARRERIAMain.BuildParameterName("@Field_Date_Time");
                    where_string[3] = " AND ";
                    where_string[4] = GARRERIAMain.BuildParameterName("@Field_Date_Time1");
                    where_string[5] = "";
                    strSql = string.Concat(where_string);
                }
            }
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // This repeats the same test as above so parameters are added only when the SQL text
            // names them.
            if (StartDate != new DateTime(1, 1, 1))
            {
                if (EndDate != new DateTime(1, 1, 1))
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Field_Date_Time", DbType.DateTime, StartDate);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Field_Date_Time1", DbType.DateTime, EndDate);
                }
            }
            if (!string.IsNullOrEmpty(Employee_ID))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Employee_ID", DbType.String, Employee_ID);
            }
            // Clears existing rows so a reload replaces them instead of adding to them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the loaded rows as unchanged, so they do not count as pending
            // edits.
            DataTable.AcceptChanges();

        }
    }
}
