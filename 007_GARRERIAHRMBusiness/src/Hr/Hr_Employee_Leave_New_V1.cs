/*
 * Loads, registers fields for and validates rows of the HR_EMPLOYEE_LEAVE_NEW table on top of
 * ObjectBase. A constructor registers the column list and, unless asked for an empty object, first
 * queries rows. The load methods share one pattern: build a parameterised SELECT, clear the
 * existing table in DataSet, fill it, then point DataTable at it. Two of them also pull in the
 * HR_EMPLOYEE lookup table. CheckBusinessRules walks the same DataTable and rejects any added or
 * edited row whose leave count is empty or zero.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Each instance holds one DataSet, so every load replaces the rows the previous load left in
    /// the HR_EMPLOYEE_LEAVE_NEW table.
    /// </summary>
    public class Hr_Employee_Leave_New_V1 : ObjectBase
    {
        /// <summary>
        /// When it is non-empty, its text must parse as a GUID, because LoadData converts it with
        /// new Guid and that throws FormatException on anything else.
        /// </summary>
        public object Fr_Key = null;
        public bool is_Register = false;

        //---CONSTRUCTOR------
        public Hr_Employee_Leave_New_V1(GARRERIAMain ftsmain, bool isempty) : base(ftsmain,"HR_EMPLOYEE_LEAVE_NEW")
        {
            // With isempty true no query runs, and the object only gets its field list.
            if (!isempty)
            {
                // load data              
                this.LoadData();
            }
            // load fields
            LoadFields();
        }

        /// <summary>
        /// Passes NoDanhmuc to the base, where LoadOtherDm reads it to decide whether to load the
        /// HR_EMPLOYEE lookup table.
        /// </summary>
        public Hr_Employee_Leave_New_V1(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc) : base(ftsmain, "HR_EMPLOYEE_LEAVE_NEW", NoDanhmuc)
        {
            if (!isempty)
            {
                // load data              
                this.LoadData();
            }
            // load fields
            LoadFields();
        }

        //---LoadFields------
        public override void LoadFields()
        {
            // A new list is created on each call, so calling it again replaces the fields rather
            // than adding duplicates.
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FR_KEY",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMPLOYEE_CODE",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"LEAVE_DATE",DbType.DateTime));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"LEAVE_COUNT",DbType.Decimal));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"LEAVE_CODE",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"STOCK_CODE",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"REASON",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DESCRIPTION",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"STATUS",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CREATED_BY",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CREATED_DATETIME",DbType.DateTime));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"MODIFIED_BY",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"MODIFIED_DATETIME",DbType.DateTime));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DELETED",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CHECKED_QLT_BY",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CHECKED_QLT_DATETIME",DbType.DateTime));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"APPROVED_QLT_BY",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"APPROVED_QLT_DATETIME",DbType.DateTime));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CHECKED_QLK_BY",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CHECKED_QLK_DATETIME",DbType.DateTime));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"APPROVED_QLK_BY",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"APPROVED_QLK_DATETIME",DbType.DateTime));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"HR",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"LEAVE_COUNT_DECREMENT",DbType.Decimal));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"APPROVED_BY",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"APPROVED_DATETIME",DbType.DateTime));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CT_NVHC",DbType.String));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CKH_BGD",DbType.String));
            // LEAVE_COUNT_DECREMENT is named here although it is still registered in
            // FieldCollection above.
            ExcludedFieldList = "LEAVE_COUNT_DECREMENT";
		}

        //---LoadData------
        public override void LoadData()
        {
            string strSQL = "SELECT * FROM " + TableName;
            // A null or empty Fr_Key loads every row.
            if (!string.IsNullOrEmpty(Convert.ToString(Fr_Key)))
            {
                strSQL = strSQL.Cat(" WHERE FR_KEY = @FR_KEY");
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                // Condittion is raw SQL text, and this chooses its joining keyword. With Fr_Key
                // empty and Condittion "STATUS = 'A'", the query becomes "SELECT * FROM
                // HR_EMPLOYEE_LEAVE_NEW WHERE STATUS = 'A' Order by RECORD_INDEX".
                strSQL = strSQL.Cat((string.IsNullOrEmpty(Convert.ToString(Fr_Key)) ? " WHERE " : " AND ") + Condittion);
            }         

            // Appended after every filter, so the ORDER BY always comes last in the statement.
            strSQL = strSQL.Cat(" Order by RECORD_INDEX"); 
            DbCommand commmand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (!string.IsNullOrEmpty(Convert.ToString(Fr_Key)))
            {
                // The same test as the WHERE clause above decides whether to add this, so the
                // @FR_KEY placeholder and its parameter are always added together.
                GARRERIAMain.DbMain.AddInParameter(commmand, "FR_KEY", DbType.Guid, new Guid(Fr_Key.ToString()));
            }
            // Clearing first stops the fill from adding to rows left in the table by an earlier
            // load.
            if(DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(commmand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            
        }

        //---LoadEmptyData------
        public override void LoadEmptyData()
        {
            string strSQL = "SELECT * FROM " + TableName;
            // This condition matches no row, so the fill returns only the column layout, giving an
            // empty table ready for new entries.
            strSQL = strSQL.Cat(" Where 1 = 0");
            DbCommand commmand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(commmand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            // The lookup load happens here and in LoadDataByListFr_Key, but not in LoadData or
            // LoadDataByFrkey.
            LoadOtherDm();
        }

        //---LoadOtherDm------
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The IndexOf check loads HR_EMPLOYEE at most once per DataSet, however many times
                // this runs.
                if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE", "E", "EMPLOYEE_NAME");
                }
            }
        }


        //----------

        //
        // Thiết lập quyền
        //
        // - MIRORIA/COMMON/CRUD
        // - END
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_LEAVE_NEW;
        }

        /// <summary>
        /// Load theo Fr_Key
        /// </summary>
        /// <param name="fr_key"></param>
        public override void LoadDataByFrkey(object fr_key)
        {
            // Unlike LoadData, this ignores both the Fr_Key field and Condittion.
            String strSQL = "SELECT * FROM " + TableName; 

            strSQL = strSQL.Cat(" WHERE FR_KEY = @FR_KEY");

            strSQL = strSQL.Cat(" Order by RECORD_INDEX");

            DbCommand commmand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // A null fr_key throws NullReferenceException at ToString, and text that is not a GUID
            // throws FormatException.
            GARRERIAMain.DbMain.AddInParameter(commmand, "FR_KEY", DbType.Guid, new Guid(fr_key.ToString()));
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(commmand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];                       
        }       

        /// <summary>
        /// Load theo nhóm FrKey
        /// </summary>
        /// <param name="fr_key"></param>
        public void LoadDataByListFr_Key(string fr_key)
        {
            // The list is split on commas and each key is bound as its own AnsiString parameter
            // in the IN clause.
            string[] keys = fr_key.Split(',');
            // For "k1, k2" this builds @fr_key0 and @fr_key1, and the SQL becomes "... where
            // FR_KEY IN (@fr_key0,@fr_key1)", bound to "k1" and "k2" after trimming.
            List<string> names = new List<string>();
            for (int i = 0; i < keys.Length; i++)
            {
                names.Add("@fr_key" + i);
            }
            string strSQL = "Select * from " + TableName + " where FR_KEY IN (" + string.Join(",", names.ToArray()) + ")";
            // This clears through the DataTable field rather than DataSet.Tables. There is no
            // ORDER BY, so row order is whatever the database returns.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand commmand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            for (int i = 0; i < keys.Length; i++)
            {
                // Keys are bound as AnsiString here, while the other loads bind FR_KEY as a Guid.
                GARRERIAMain.DbMain.AddInParameter(commmand, "fr_key" + i, DbType.AnsiString, keys[i].Trim());
            }
            GARRERIAMain.DbMain.LoadDataSet(commmand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }


        /// <summary>
        /// The base checks run first, then the per-row leave count check.
        /// </summary>
        public override void CheckBusinessRules()
        {           
            base.CheckBusinessRules();
            // The counter is 1-based and goes up for every row, skipped ones included, so it
            // matches the row's position in DataTable.
            int rowInd = 1;
            foreach (DataRow r in DataTable.Rows)
            {
                // Only added or modified rows are checked. Deleted rows must be skipped, because
                // reading a field of a deleted DataRow throws.
                if (r.RowState != DataRowState.Unchanged && r.RowState != DataRowState.Deleted)
                {
                    // An empty (DBNull) leave count is rejected the same as 0.
                    if (r["LEAVE_COUNT"] == DBNull.Value || Convert.ToDecimal(r["LEAVE_COUNT"]) == 0)
                    {
                        // The first failing row stops validation. The exception carries the table,
                        // the LEAVE_COUNT column and the row number.
                        throw new GARRERIAException(null, "", TableName, "LEAVE_COUNT", rowInd);
                    }                   
                }
                rowInd++;
            }
        }
    }
}
