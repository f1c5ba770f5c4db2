/*
 * Loads and validates candidate-to-position rows from Hr_Candidates_Position_Detail, grouped by
 * fr_key, into the object's DataSet, together with the Hr_Position_Title and Hr_Fee_Type lookup
 * tables. A constructor either runs LoadData, skips it, or wraps a DataSet it is given, and then
 * builds the field metadata. Each load method runs its SQL, fills the table named TableName and
 * points DataTable at it. LoadData and LoadEmptyData also pull in the lookups. The public fr_key
 * and employee_id fields must be set before calling LoadDataByFrKey, which reads them instead of
 * taking arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Position_Detail : ObjectBase
    {
        /// <summary>
        /// Filter key for LoadDataByFrKey, bound there as an Int64 parameter.
        /// </summary>
        public string fr_key = string.Empty;
        /// <summary>
        /// When non-empty, LoadDataByFrKey leaves out this employee's rows for the fr_key.
        /// </summary>
        public string employee_id = string.Empty;

        public Hr_Candidates_Position_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Candidates_Position_Detail")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs here, and only the field metadata is built.
        /// </summary>
        public Hr_Candidates_Position_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Candidates_Position_Detail")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Wraps an already filled DataSet, so no query runs.
        /// </summary>
        public Hr_Candidates_Position_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Candidates_Position_Detail",true)
        {
            LoadFields();
        }

        /// <summary>
        /// The final flag passed to GetFieldInfo is false only for fcp_key and true for every other
        /// field.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fcp_key", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "remark", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "role_key", DbType.Int64, true));

            ExcludedFieldList = "employee_id";
        }

        /// <summary>
        /// Each lookup is loaded only when its table is not yet in the DataSet, so repeated calls
        /// do not reload it. The empty filter loads the whole table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Hr_Position_Title") < 0)
            {
                DataTable myTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet,"Hr_Position_Title", string.Empty);
            }

            if (DataSet.Tables.IndexOf("Hr_Fee_Type") < 0)
            {
                DataTable myTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Fee_Type", string.Empty);
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this always reloads Hr_Position_Title and leaves Hr_Fee_Type alone.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable myTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Position_Title", string.Empty);
        }

        /// <summary>
        /// Left empty, so no role-specific setup runs for this table.
        /// </summary>
        public override void  SetRole()
        {            
        }

        public override void CheckBusinessRules()
        {
            // Base rules run first, so their exceptions take precedence over the position check.
            base.CheckBusinessRules();

            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading a field of a deleted DataRow throws
                // DeletedRowInaccessibleException.
                if (row.RowState != DataRowState.Deleted)
                { 
	                // DBNull.ToString() gives an empty string, so null, "" and blanks such as "  "
	                // all fail. The first offending row throws error 2001 and ends the loop.
	                if(row["position_id"].ToString().Trim() == "")
	                { throw new GARRERIAException(null,"Position is not entered",TableName,"position_id",2001); }
                }
            }
        }

        public override void LoadData()
        {
            string sqlCommand = @"SELECT GARRERIA.Hr_Candidates_Position_Detail.*
                                    FROM   GARRERIA.Hr_Candidates_Position_Detail 
                                    WHERE  GARRERIA.Hr_Candidates_Position_Detail.role_key = 'x'"; //rolekey is not avaialable, create dummy value to makesure userkey in data dictionary
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // DataTable is re-pointed after the load, and then the lookups are ensured.
            DataTable = DataSet.Tables[TableName]; 
	        LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // Keeps rows whose fr_key is not the single highest fr_key in
            // Hr_Candidates_Position_Detail_Employee. The joins add position_desc, dept_id, the
            // segment description and the grade description as grade_desc. If that subquery table
            // has no rows, MAX returns NULL, and NOT IN then matches no row.
            string sqlCommand = @"SELECT GARRERIA.Hr_Candidates_Position_Detail.*, GARRERIA.Hr_Position_Title.position_desc, GARRERIA.Hr_Position_Title.dept_id, GARRERIA.GARRERIA_Account_Segment_Value.description, 
                                    GARRERIA.GARRERIA_Account_Segment_Detail.description grade_desc FROM   GARRERIA.Hr_Candidates_Position_Detail LEFT OUTER JOIN
                                    GARRERIA.GARRERIA_Account_Segment_Value ON GARRERIA.Hr_Candidates_Position_Detail.dept_id = GARRERIA.GARRERIA_Account_Segment_Value.segment_value LEFT OUTER JOIN
                                    GARRERIA.Hr_Position_Title LEFT OUTER JOIN  GARRERIA.GARRERIA_Account_Segment_Detail ON GARRERIA.Hr_Position_Title.grade_id = GARRERIA.GARRERIA_Account_Segment_Detail.segment_detail_value
                                    ON GARRERIA.Hr_Candidates_Position_Detail.position_id = GARRERIA.Hr_Position_Title.position_id
                                    WHERE  (NOT (GARRERIA.Hr_Candidates_Position_Detail.fr_key IN
                                                                (SELECT max(fr_key)
                                                                  FROM   GARRERIA.Hr_Candidates_Position_Detail_Employee)))";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName]; 
	        LoadOtherDm();
        }

        /// <summary>
        /// Reads fr_key and employee_id from the instance fields, while LoadDataByFrkey takes the
        /// key as an argument.
        /// </summary>
        public void LoadDataByFrKey()
        {
            string sqlCommand = @"SELECT GARRERIA.Hr_Candidates_Position_Detail.* FROM GARRERIA.Hr_Candidates_Position_Detail 
	                    WHERE GARRERIA.Hr_Candidates_Position_Detail.fr_key = @fr_key";

            if (!string.IsNullOrEmpty(employee_id))
            {
                // Example: with fr_key 5 and employee_id "E01", this returns the rows for fr_key 5
                // except those of E01.
                sqlCommand = Functions.AddString(sqlCommand, "AND employee_id <> @employee_id");
            }

            // Appended after the optional filter so that ORDER BY stays last in the statement.
            sqlCommand = Functions.AddString(sqlCommand, "order by position_id desc");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.Int64, fr_key);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Unlike LoadData, this does not load the lookup tables.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            string sqlCommand =  Functions.AddString(@"SELECT GARRERIA.Hr_Candidates_Position_Detail.* FROM GARRERIA.Hr_Candidates_Position_Detail 
	                    WHERE GARRERIA.Hr_Candidates_Position_Detail.fr_key = @fr_key","order by position_id desc");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.Int64, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
