/*
 * Wraps the candidate education table as a data object with field metadata and lookup lists. Every
 * constructor registers the field list, and all but the isempty form first load rows filtered by
 * candidate id. LoadData fills the shared DataSet and then LoadOtherDm adds any lookup tables not
 * yet present, while RefreshDm reloads them all. AddNew stamps the candidate id on a new row and
 * numbers it one past the highest entry id found in the database or among rows already held for
 * that candidate. Since LoadData and AddNew both read the candidate id, it must be set before
 * either is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Security;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Candidates_Education : ObjectBase
    {
        /// <summary>
        /// Key for loading and for new rows. While it is empty, LoadData takes the branch that
        /// filters on Candidates_Education_id and binds this empty value.
        /// </summary>
        private string _candidates_id = string.Empty;

        #region Init
        /// <summary>
        /// No candidate id is given here, so LoadData runs its entry-id branch.
        /// </summary>
        public Hr_Candidates_Education(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Candidates_Education")
        {
            LoadData();
            LoadFields();
        }

        public Hr_Candidates_Education(GARRERIAMain ftsmain, string candidates_id) : base(ftsmain, "Hr_Candidates_Education")
        {
            // Assigned before LoadData because the query's filter and parameter are chosen from
            // this value.
            _candidates_id = candidates_id;
            LoadData();
            LoadFields();
        }

        public Hr_Candidates_Education(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Candidates_Education")
        {
            // With isempty true no query runs, but the field list is still registered, so the
            // object can describe its columns without rows.
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public string Candidates_id
        {
            get { return _candidates_id; }
            // Setting the id does not reload; call LoadData afterwards to fetch that candidate's
            // rows.
            set { _candidates_id = value; }
        }
        #endregion

        #region Methods
        public override void LoadFields()
        {
            // A new list is built on each call, so repeated calls replace rather than append to
            // the earlier field set.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Candidates_Education_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Candidates_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Education_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Education_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Education_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "School_Name_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Branch_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Major_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ranking_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Degree_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Country_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Functional_Title_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_bonus", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Level_Degree_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Level", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mark", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Updated_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Updated_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsActive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsAllowDelete", DbType.String, false));
            

            ExcludedFieldList = "";
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet lacks it, so repeated LoadData
            // calls reuse lists already fetched. The returned tables are not kept in variables;
            // the DataSet holds them.
            if (DataSet.Tables.IndexOf("Hr_Candidates_List") < 0)
            {
                DataTable dtHr_Candidates_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_List", "Candidates_id", "Candidates_id");
            }
            if (DataSet.Tables.IndexOf("Fw_Education_List") < 0)
            {
                DataTable dtFw_Education_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Education_List", "Education_id", "Education_id");
            }
            if (DataSet.Tables.IndexOf("Fw_Degree_List") < 0)
            {
                DataTable dtFw_Degree_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Degree_List", "Degree_id", "Degree_id");
            }
            if (DataSet.Tables.IndexOf("Fw_Level_Degree_List") < 0)
            {
                DataTable dtFw_Level_Degree_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Level_Degree_List", "Level_Degree_id", "Degree_id");
            }
            if (DataSet.Tables.IndexOf("Fw_Ranking_List") < 0)
            {
                DataTable dtFw_Ranking_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Ranking_List", "Ranking_id", "Degree_id");
            }
            if (DataSet.Tables.IndexOf("Fw_Branch_Code_List") < 0)
            {
                DataTable dtFw_Branch_Code_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Branch_Code_List", "Branch_id", "Degree_id");
            }
            if (DataSet.Tables.IndexOf("Fw_Major_List") < 0)
            {
                DataTable dtFw_Major_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Major_List", "Major_id", "Degree_id");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, every lookup table is reloaded here whether or not it is already
            // present.
            DataTable dtHr_Candidates_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_List", "Candidates_id", "Candidates_id");
            DataTable dtFw_Education_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Education_List", "Education_id", "Education_id");
            DataTable dtFw_Degree_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Degree_List", "Degree_id", "Degree_id");
            DataTable dtFw_Level_Degree_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Level_Degree_List", "Level_Degree_id", "Degree_id");
            DataTable dtFw_Ranking_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Ranking_List", "Ranking_id", "Degree_id");
            DataTable dtFw_Branch_Code_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Branch_Code_List", "Branch_id", "Degree_id");
            DataTable dtFw_Major_List = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fw_Major_List", "Major_id", "Degree_id");
        }

        public override void LoadEmptyData()
        {
            // This always filters on Candidates_id, even when it is empty, unlike LoadData's
            // entry-id branch. The rows go into the same table name and the lookups follow.
            string sql = "SELECT * FROM Hr_Candidates_Education WHERE Candidates_id = @Candidates_id";
            DbCommand SqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(SqlStringCommand, "Candidates_id", DbType.String, _candidates_id);
            GARRERIAMain.DbMain.LoadDataSet(SqlStringCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            try
            {

                DbCommand SqlStringCommand = null;
                string sql = string.Empty;
                // The base query text comes from LOAD_ALL; a WHERE clause is appended below. The
                // command built from it here is replaced once the clause is added.
                sql = Hr_Candidates_Education_SQL.LOAD_ALL;
                SqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                // With no candidate id the query filters on the entry id instead of the candidate
                // id. The bound parameter is named after the filtered column and carries
                // _candidates_id.
                if (_candidates_id.EqualsWithIgnoreCase(string.Empty))
                {
                    // Append's result is assigned back to sql, so the clause becomes part of the
                    // query text.
                    sql = sql.Append(" where " + Hr_Candidates_Education_Columns.Candidates_Education_id + " = @" + Hr_Candidates_Education_Columns.Candidates_Education_id);
                }
                else
                {
                    sql = sql.Append(" WHERE " + Hr_Candidates_Education_Columns.Candidates_id + " = @" + Hr_Candidates_Education_Columns.Candidates_id);
                }
            

                //lay du lieu tu table ra
                if (DataTable != null)
                {
                    // The existing table is emptied first so that rows from an earlier load are
                    // not left alongside the rows filled below.
                    DataTable.Clear();
                }

                SqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The parameter name is picked with the same test as the WHERE clause, so it
                // matches the placeholder that was appended.
                GARRERIAMain.DbMain.AddInParameter(SqlStringCommand, _candidates_id.EqualsWithIgnoreCase(string.Empty) ? Hr_Candidates_Education_Columns.Candidates_Education_id : Hr_Candidates_Education_Columns.Candidates_id, DbType.String, _candidates_id);

                GARRERIAMain.DbMain.LoadDataSet(SqlStringCommand, DataSet, TableName);
                // The reference is taken again after the fill, because on the first load the table
                // only exists once LoadDataSet has created it.
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
            }
            catch(Exception)
            {
                // A bare throw passes the exception on with its original stack trace.
                throw;
            } 
        }

        public override void UpdateData()
        {
            try
            {
                // No extra work is done around the base save; any failure goes to the caller.
                base.UpdateData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_EDUCATION;
        }

        
        public override DataRow AddNew()
        {
            // The new row gets its default candidate id and entry id before EndEdit commits them.
            DataRow row = base.AddNew();

            //Default value
            row[Hr_Candidates_Education_Columns.Candidates_id] = _candidates_id;
            // Numbering starts from the database maximum plus one, then is raised past unsaved
            // rows. Example: the database max for the candidate is 3, so this gives 4. If the
            // table also holds added rows with ids 4 and 5 for that candidate, the loop raises
            // nextId to 6.
            int nextId = GetOrderFunction(GARRERIAMain, _candidates_id);
            foreach (DataRow other in row.Table.Rows)
            {
                // Deleted rows are skipped because reading their current values throws. The new
                // row is skipped so that its own empty id is not counted.
                if (other == row || other.RowState == DataRowState.Deleted) continue;
                // The column value is compared as text because _candidates_id is a string.
                if (other[Hr_Candidates_Education_Columns.Candidates_id].ToString() != _candidates_id) continue;
                // Rows whose entry id is not set yet would fail Convert.ToInt32, so they are
                // passed over.
                if (other[Hr_Candidates_Education_Columns.Candidates_Education_id] == DBNull.Value) continue;
                nextId = Math.Max(nextId, Convert.ToInt32(other[Hr_Candidates_Education_Columns.Candidates_Education_id]) + 1);
            }
            row[Hr_Candidates_Education_Columns.Candidates_Education_id] = nextId;

            row.EndEdit();
            return row;
        }

        /// <summary>
        /// vpFunctionType carries the candidate id whose largest entry id is wanted. The result is
        /// that maximum plus one. Example: stored ids 1, 2 and 5 give 6.
        /// </summary>
        int GetOrderFunction(GARRERIAMain mMain, string vpFunctionType)
        {
            // MAX over no rows yields NULL, and ISNULL turns it into 0, so a candidate with no
            // entries gets 1.
            string QueryString = "SELECT ISNULL( MAX( " + Hr_Candidates_Education_Columns.Candidates_Education_id + " ),0) AS " + Hr_Candidates_Education_Columns.Candidates_Education_id +
                                " FROM " + Hr_Candidates_Education_Columns.TABLE_NAME +
                                " WHERE " + Hr_Candidates_Education_Columns.Candidates_id + " = @" + Hr_Candidates_Education_Columns.Candidates_id;

            DbCommand Cmd = mMain.DbMain.GetSqlStringCommand(QueryString);
            mMain.DbMain.AddInParameter(Cmd, Hr_Candidates_Education_Columns.Candidates_id, DbType.String, vpFunctionType);

            // The result is read into a standalone table, so the DataSet and its loaded rows are
            // left untouched.
            DataTable TempData = mMain.DbMain.LoadDataTable(Cmd, Hr_Candidates_Education_Columns.TABLE_NAME);

            if (TempData.Rows.Count > 0)
            {
                return Convert.ToInt32(TempData.Rows[0][Hr_Candidates_Education_Columns.Candidates_Education_id]) + 1;
            }
            else
            {
                // This covers a result with no rows at all, and also numbers the entry 1.
                return 1;
            }
        }
        #endregion
    }

   

}
