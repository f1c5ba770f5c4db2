/*
 * Binds the HR manager-organization table to the ObjectBase data layer. The constructor optionally
 * loads rows and then declares the columns, while LoadOtherDm pulls in lookup data for positions,
 * employees and organizations. Lookups are skipped when NoDanhmuc is set. Each lookup table is
 * loaded only if the shared DataSet lacks a table of that name, so repeated calls keep the data
 * already there.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Manager_Organization : ObjectBase
    {
        /// <summary>
        /// Both dates take the clock time at which the instance is created, not the time data is
        /// loaded.
        /// </summary>
        public DateTime Day_Star = DateTime.Now;

        public DateTime Day_End = DateTime.Now;
       
        /// <summary>
        /// Passing isEmpty as true skips LoadData and yields an instance with fields but no rows.
        /// LoadData runs before LoadFields, so during that first load FieldCollection is still
        /// whatever the base constructor left it.
        /// </summary>
        public Hr_Manager_Organization(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhmuc)
            : base(garreriaMain, Hr_My_Constant.TABLE_HR_MANAGER_ORGANIZATION, NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list replaces the old one on every call, so repeated calls do not duplicate
            // fields. Only the employee id passes false as the final GetFieldInfo argument; the
            // other ten columns pass true.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_EMPLOYEE_ID,
                   DbType.Int32, false));
               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_FULL_NAME,
                   DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_DM_POSITION_NAME,
                  DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_DM_ORGANIZATION_NAME,
               DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_NOTE,
               DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_ACTIVE,
              DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_CREATED_USER,
               DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_CREATED_DATE,
              DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_MODIFIED_USER,
               DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_MODIFIED_DATE,
              DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_My_Constant.COLUMN_INS_MODIFIED_DATE,
            DbType.DateTime, true));
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf((Hr_My_Constant.VIEW_DM_POSITION)) < 0)
                {
                    // The position view is read with a plain SELECT * and stored under its own
                    // name, which is the name the guard above checks.
                    string strSql = string.Format("SELECT * FROM {0}", Hr_My_Constant.VIEW_DM_POSITION);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_My_Constant.VIEW_DM_POSITION);
                }
                if (DataSet.Tables.IndexOf((Hr_My_Constant.TABLE_HR_EMPLOYEE_INFOR)) < 0)
                {
                    // Stored as TABLE_HR_EMPLOYEE_INFOR although read from VIEW_HR_EMPLOYEE_INFOR,
                    // keyed by employee id. The guard checks the stored name, so the two must stay
                    // in step.
                    DataTable employeeTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_My_Constant.TABLE_HR_EMPLOYEE_INFOR, Hr_My_Constant.VIEW_HR_EMPLOYEE_INFOR,
                        Hr_My_Constant.COLUMN_EMPLOYEE_ID);
                }

                if (DataSet.Tables.IndexOf((Hr_My_Constant.TABLE_DM_ORGANIZATION)) < 0)
                {
                    DataTable organizationTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_My_Constant.TABLE_DM_ORGANIZATION, Hr_My_Constant.TABLE_DM_ORGANIZATION,
                        Hr_My_Constant.COLUMN_ORGANIZATION_ID);
                }
            }
        }
        public override void LoadData()
        {
            base.LoadData();
        }
    }
}
