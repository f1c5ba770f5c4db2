/*
 * Loads rows from the SQL text "Hr_Employee_Card_Temp_Select" into a named table of the shared
 * DataSet, then registers the table's column metadata with the ObjectBase framework. The
 * constructor runs LoadData before LoadFields. Rule checks and saving are passed unchanged to the
 * base class, while the role, other-data and refresh hooks do nothing here.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Employee_Card_Temp : GARRERIA.Base.Classes.ObjectBase
    {
        public Hr_Employee_Card_Temp(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Employee_Card_Temp")
        {
            LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is built on each call, so calling this again replaces the fields rather
            // than adding duplicates.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_EmployeeID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Department_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_EmployeeCode", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "No_Code", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sex", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mobile_Phone", DbType.String, true));

            // Join and leave dates are registered as DbType.String, not as date types.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_in_Company", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Leave_Company", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lable_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String, true));
        }

        public override void LoadData()
        {
            try
            {
                string sql = string.Empty;
                sql = "Hr_Employee_Card_Temp_Select ";

                // No parameters are added, so every row the command returns is loaded into the
                // table.
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

                // Keying on Hr_EmployeeCode lets rows be looked up by code; duplicate or null
                // codes in the result make this assignment throw, which the catch below reports.
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["Hr_EmployeeCode"] };
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so construction still finishes and LoadFields
                // runs even when loading failed.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        public override void SetRole()
        {
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void LoadOtherDm()
        {
        }

        public override void RefreshDm()
        {
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }
    }
}
