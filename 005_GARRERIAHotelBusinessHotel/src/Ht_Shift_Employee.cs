/*
 * Manages the employees listed in HT_SHIFT_EMPLOYEE and reads each row together with EMPLOYEE_NAME
 * through a left join to HR_EMPLOYEE_INFO. All four load methods share that join and differ only
 * in the WHERE clause. CheckBusinessRules checks every non-blank employee id against an
 * HR_EMPLOYEE_INFO table already in the DataSet. AddNew flags the first row added to an empty
 * table as team lead.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Shift_Employee : ObjectBase
    {
        public Ht_Shift_Employee(GARRERIAMain ftsmain,DataSet ds)
            : base(ftsmain, ds, "HT_SHIFT_EMPLOYEE", true)
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_TEAM_LEAD", DbType.Boolean, false));

            // EMPLOYEE_NAME comes from the joined table, not from HT_SHIFT_EMPLOYEE, and is listed
            // here as excluded.
            ExcludedFieldList = "EMPLOYEE_NAME";
        }
        public override void LoadData()
        {
            // The left join keeps rows whose EMPLOYEE_ID has no match, and their EMPLOYEE_NAME is
            // then DBNull.
            string _sql = "SELECT " + TableNameOrig + ".*, HR_EMPLOYEE_INFO.EMPLOYEE_NAME " +
                  " FROM " + TableNameOrig +
                  " LEFT JOIN HR_EMPLOYEE_INFO ON " + TableNameOrig + ".EMPLOYEE_ID=HR_EMPLOYEE_INFO.EMPLOYEE_ID";

            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            LoadDataByCommand(_cmd);
        }
        public override void LoadEmptyData()
        {
            string _sql = "SELECT " + TableNameOrig + ".*, HR_EMPLOYEE_INFO.EMPLOYEE_NAME " +
                  " FROM " + TableNameOrig +
                  " LEFT JOIN HR_EMPLOYEE_INFO ON " + TableNameOrig + ".EMPLOYEE_ID=HR_EMPLOYEE_INFO.EMPLOYEE_ID WHERE 1=0";

            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            LoadDataByCommand(_cmd);
        }
        public override void LoadDataByID(object idvalue)
        {
            string _sql = "SELECT " + TableNameOrig + ".*, HR_EMPLOYEE_INFO.EMPLOYEE_NAME "+
                  " FROM " + TableNameOrig +
                  " LEFT JOIN HR_EMPLOYEE_INFO ON " + TableNameOrig + ".EMPLOYEE_ID=HR_EMPLOYEE_INFO.EMPLOYEE_ID"+
                  " WHERE " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            GARRERIAMain.DbMain.AddInParameter(_cmd, IdField, IdFieldType, idvalue);
            LoadDataByCommand(_cmd);
        }

        /// <summary>
        /// Loads every row whose FR_KEY equals the given Guid.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string _sql = "SELECT " + TableNameOrig + ".*, HR_EMPLOYEE_INFO.EMPLOYEE_NAME " +
                  " FROM " + TableNameOrig +
                  " LEFT JOIN HR_EMPLOYEE_INFO ON " + TableNameOrig + ".EMPLOYEE_ID=HR_EMPLOYEE_INFO.EMPLOYEE_ID" +
                  " WHERE FR_KEY =" + GARRERIAMain.BuildParameterName("FR_KEY");
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            GARRERIAMain.DbMain.AddInParameter(_cmd, "FR_KEY", DbType.Guid, fr_key);
            LoadDataByCommand(_cmd);
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // _stt counts every row, deleted ones too, so the index passed to the exception
            // matches the row's position in DataTable.Rows. For example, an unknown id in the
            // third row reports index 2.
            int _stt = 0;
            foreach (DataRow _row in DataTable.Rows)
            {
                if (_row.RowState != DataRowState.Deleted)
                {
                    // Blank ids pass. The check needs HR_EMPLOYEE_INFO in the DataSet with a
                    // primary key on EMPLOYEE_ID, because Rows.Find throws when a table has no
                    // primary key.
                    if (_row["EMPLOYEE_ID"].ToString().Trim() != string.Empty && DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(_row["EMPLOYEE_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_EMPLOYEE_ID", TableName, "EMPLOYEE_ID", _stt);
                }
                _stt++;
            }
        }

        public override DataRow AddNew()
        {
            // Only a table with no rows gets IS_TEAM_LEAD set to 1 on the new row. Every later row
            // keeps the base defaults.
            if (DataTable.Rows.Count > 0)
                return base.AddNew();
            else
            {
                DataRow _row = base.AddNew();
                _row["IS_TEAM_LEAD"] = 1;
                _row.EndEdit();
                return _row;
            }
        }
    }
}
