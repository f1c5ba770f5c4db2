/*
 * Detail object for the employees on a shift, stored in POS_SHIFT_EMPLOYEE and linked to a parent
 * through FR_KEY. It is built over a shared DataSet, and every load query left-joins
 * HR_EMPLOYEE_INFO to bring in EMPLOYEE_NAME. CheckBusinessRules checks each filled-in employee ID
 * against the HR_EMPLOYEE_INFO table held in the same DataSet. AddNew marks the first row added as
 * team lead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using System.Data.Common;

namespace GARRERIA.POSBusiness.Shift
{
    public class Pos_Shift_Employee : ObjectBase
    {
        public Pos_Shift_Employee(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "POS_SHIFT_EMPLOYEE", true)
        {
            LoadFields();
        }

       

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
                              	{
                                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_TEAM_LEAD", DbType.Boolean, false),
									
								};

            // EMPLOYEE_NAME exists only through the join, so it is named here and not in
            // FieldCollection.
            ExcludedFieldList = "EMPLOYEE_NAME";
        }

        public override void LoadData()
        {
            // The LEFT JOIN keeps shift rows whose EMPLOYEE_ID has no match; for those rows
            // EMPLOYEE_NAME is null.
            string query = "SELECT " + this.TableNameOrig + ".*, HR_EMPLOYEE_INFO.EMPLOYEE_NAME  FROM " + this.TableNameOrig + " LEFT JOIN HR_EMPLOYEE_INFO ON " + this.TableNameOrig + ".EMPLOYEE_ID=HR_EMPLOYEE_INFO.EMPLOYEE_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query); LoadDataByCommand(cmd);
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but the same joined columns, giving an empty table with
            // the full schema.
            string query = "SELECT " + this.TableNameOrig + ".*, HR_EMPLOYEE_INFO.EMPLOYEE_NAME  FROM " + this.TableNameOrig + " LEFT JOIN HR_EMPLOYEE_INFO ON " + this.TableNameOrig + ".EMPLOYEE_ID=HR_EMPLOYEE_INFO.EMPLOYEE_ID WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query); LoadDataByCommand(cmd);
        }
        public override void LoadDataByID(object idvalue)
        {
            string query = "SELECT " + this.TableNameOrig + ".*, HR_EMPLOYEE_INFO.EMPLOYEE_NAME  FROM " + this.TableNameOrig + " LEFT JOIN HR_EMPLOYEE_INFO ON " + this.TableNameOrig + ".EMPLOYEE_ID=HR_EMPLOYEE_INFO.EMPLOYEE_ID WHERE " + this.IdField + "=" + GARRERIAMain.BuildParameterName(this.IdField);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, IdFieldType, idvalue);

            LoadDataByCommand(cmd);
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Loads all employees of one parent shift. fr_key is bound as a Guid parameter, not
            // concatenated into the SQL.
            string query = "SELECT " + this.TableNameOrig + ".*, HR_EMPLOYEE_INFO.EMPLOYEE_NAME  FROM " + this.TableNameOrig + " LEFT JOIN HR_EMPLOYEE_INFO ON " + this.TableNameOrig + ".EMPLOYEE_ID=HR_EMPLOYEE_INFO.EMPLOYEE_ID WHERE FR_KEY =" + GARRERIAMain.BuildParameterName("FR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, fr_key);
            LoadDataByCommand(cmd);
        }

       

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // count advances for every row, deleted ones too, so the index reported in an error
            // matches the row's position in DataTable.Rows.
            Int32 count = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                 if (row.RowState != DataRowState.Deleted)
                 {
                     // A blank EMPLOYEE_ID is allowed. A filled one must be found by primary key
                     // in HR_EMPLOYEE_INFO, which must already be in the DataSet with a primary
                     // key for Rows.Find to work.
                     if (row["EMPLOYEE_ID"].ToString().Trim() != "" && DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(row["EMPLOYEE_ID"]) == null)
                     {
                         throw new GARRERIAException(null, "MSG_INVALID_EMPLOYEE_ID", TableName, "EMPLOYEE_ID", count);
                     }
                 }
                 count = count + 1;
            }
        }

        public override DataRow AddNew()
        {
            // Nhân viên đầu tiên luôn là trưởng ca.
            if (DataTable.Rows.Count > 0)
            {
                return base.AddNew();
            }

            DataRow row = base.AddNew();
            row["IS_TEAM_LEAD"] = 1;
            // Commits the edit opened by setting IS_TEAM_LEAD on the new row.
            row.EndEdit();
            return row;
            
        }

    }
}
