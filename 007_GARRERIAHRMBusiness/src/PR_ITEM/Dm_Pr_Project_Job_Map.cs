/*
 * Reads and validates rows of the Dm_Pr_Project_Job_Map table through the ObjectBase data layer,
 * and also builds a fixed two-entry machine or location type list for combo boxes and grids. Each
 * constructor runs LoadData before LoadFields, unless it wraps an existing DataSet or is asked to
 * stay empty. At construction the filter properties are still empty, so the first load keeps only
 * the rule that PR_KEY is not null. LoadData and LoadDataByID fill the shared DataSet, then
 * LoadOtherDm adds the project and job lookup tables to it. CheckBusinessRules rejects added or
 * modified rows that lack a project, job or key.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Dm_Pr_Project_Job_Map : ObjectBase
    {
        #region Fields

        private string mPrProjectId = string.Empty;
        private string mPrProjectJobId = string.Empty;
        /// <summary>
        /// Comma-separated PR_KEY values, each bare or single-quoted, which SplitKeyList parses
        /// when LoadData runs.
        /// </summary>
        private string mPrKeyList = string.Empty;

        #endregion

        #region Contructors

        /// <summary>
        /// Wraps a table already held in the given DataSet, so no query is run.
        /// </summary>
        public Dm_Pr_Project_Job_Map(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Pr_Project_Job_Map")
        {
            LoadFields();
        }

        /// <summary>
        /// With isempty true, no query runs and only the field metadata is set up.
        /// </summary>
        public Dm_Pr_Project_Job_Map(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, "Dm_Pr_Project_Job_Map")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Loads at once, with ProjectId and PrKeyList still empty.
        /// </summary>
        public Dm_Pr_Project_Job_Map(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Pr_Project_Job_Map")
        {
            LoadData();
            LoadFields();
        }

        #endregion

        #region Properties

        public string ProjectId
        {
            get { return mPrProjectId; }
            set { mPrProjectId = value; }
        }

        /// <summary>
        /// Not read by any query in this class.
        /// </summary>
        public string ProjectJobIdList
        {
            get { return mPrProjectJobId; }
            set { mPrProjectJobId = value; }
        }

        public string PrKeyList
        {
            get { return mPrKeyList;}
            set { mPrKeyList = value; }
        }

        #endregion

        #region Override

        public override void LoadFields()
        {
            // Each call replaces the collection, so calling it again does not add duplicate
            // entries.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATE_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATE_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_UPDATE_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_UPDATE_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_CANCELLATION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANCELLATION_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANCELLATION_DATE", DbType.DateTime, false));

            // Semicolon-separated column names handed to the base class.
            ExcludedFieldList = "ALLOCATED_START_DATE;ALLOCATED_END_DATE";
        }

        public override void SetRole()
        {
            // Ties this object's operations to the permission entry for this table.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PR_PROJECT_JOB_MAP;
        }

        public override void LoadData()
        {
            // "WHERE 1 = 1" lets every later filter be appended with a leading AND.
            string queryString = "SELECT * FROM Dm_Pr_Project_Job_Map WHERE 1 = 1";
            List<string> prKeys = new List<string>();
            if (PrKeyList != string.Empty)
            {
                // Each key gets its own placeholder, so key text is never joined into the SQL. For
                // example, "A, 'B'" gives PR_KEY_0 = A and PR_KEY_1 = B.
                prKeys = SplitKeyList(PrKeyList);
                List<string> keyParams = new List<string>();
                for (int i = 0; i < prKeys.Count; i++)
                {
                    keyParams.Add("@PR_KEY_" + i);
                }
                queryString = queryString + " AND PR_KEY IN (" + string.Join(", ", keyParams) + ")";
            }

            queryString = queryString + " AND PR_KEY IS NOT NULL";

            if (ProjectId != string.Empty)
            {
                queryString = queryString + " AND PR_PROJECT_ID = @PR_PROJECT_ID";
            }

            queryString = queryString + " ORDER BY PR_PROJECT_JOB_ID";


            // Existing rows are cleared so that a reload replaces the data rather than appending
            // to it.
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(queryString);
            // The project parameter is always added, but the query only refers to it when
            // ProjectId is set.
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_PROJECT_ID", DbType.String, ProjectId);
            for (int i = 0; i < prKeys.Count; i++)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_" + i, DbType.String, prKeys[i]);
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Lookup tables are ensured after every load so the same DataSet can resolve project
            // and job ids.
            LoadOtherDm();
        }

        /// <summary>
        /// Splits on commas, trims each part and drops blank parts. Surrounding single quotes are
        /// removed and doubled quotes are collapsed, so "'A''B', 12 ,," gives ["A'B", "12"]. A lone
        /// "'" is kept as it is, because quote stripping needs at least two characters.
        /// </summary>
        private static List<string> SplitKeyList(string keyList)
        {
            List<string> keys = new List<string>();
            foreach (string part in keyList.Split(','))
            {
                string key = part.Trim();
                if (key == string.Empty)
                {
                    continue;
                }
                if (key.Length >= 2 && key[0] == '\'' && key[key.Length - 1] == '\'')
                {
                    key = key.Substring(1, key.Length - 2).Replace("''", "'");
                }
                keys.Add(key);
            }
            return keys;
        }

        public override void LoadEmptyData()
        {
            // Unlike LoadData, this query has no WHERE clause, does not clear the table first and
            // does not load the lookup tables.
            string queryString = "SELECT * FROM Dm_Pr_Project_Job_Map";

            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(queryString));
        }

        public override void LoadDataByID(object idvalue)
        {
            // IdField and its parameter name come from the base class, so the id value is always
            // passed as a parameter.
            string queryString = "SELECT * FROM Dm_Pr_Project_Job_Map WHERE " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField);

            if (DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(queryString);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Rebinds DataTable to the table just filled, in case it was null before this call.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet lacks it, so repeated loads reuse the
            // table already there.
            if (DataSet.Tables.IndexOf("Dm_Pr_Project") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Pr_Project", "SELECT * FROM Dm_Pr_Project", null);
            }

            if (DataSet.Tables.IndexOf("Dm_Pr_Project_Job") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Pr_Project_Job", "SELECT * FROM Dm_Pr_Project_Job", null);
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Row numbers start at 1 and count every row, validated or not, so the number in an
            // error matches the row's position in the table.
            int rowNum = 1;

            foreach (DataRow row in DataTable.Rows)
            {
                // Only added or modified rows are checked, and deleted rows are skipped.
                if (row.RowState != DataRowState.Unchanged && row.RowState != DataRowState.Deleted)
                {
                    // DBNull.ToString() returns an empty string, so a null value fails the same
                    // check as a blank one.
                    if (row["PR_PROJECT_ID"].ToString().Trim() == string.Empty)
                    {
                        // The first failing row throws, so checking stops there and the message
                        // names the column and row.
                        throw new GARRERIAException("Parameter_EmptyError", "PR_PROJECT_ID", rowNum, "Dm_Pr_Project_Job_Map");
                    }
                    
                    if (row["PR_PROJECT_JOB_ID"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException("Parameter_EmptyError", "PR_PROJECT_JOB_ID", rowNum, "Dm_Pr_Project_Job_Map");
                    }

                    if (row["PR_KEY"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException("Parameter_EmptyError", "PR_KEY", rowNum, "Dm_Pr_Project_Job_Map");
                    }
                }
                rowNum = rowNum + 1;
            }
        }

        #endregion
    }

    /// <summary>
    /// Static id constants with their localized display names, offered as a list and as a
    /// DataTable.
    /// </summary>
    public static class Machines_Type
    {
        public static string MACHINES = "MACHINES";
        public static string LOCATION = "LOCATION";

        /// <summary>
        /// Returns the two items in a fixed order, MACHINES then LOCATION. The resource key is the
        /// prefix followed directly by the id, for example "PR_ITEM.PR_PROJECT_TYPEMACHINES", and
        /// "Machines" is used as the default text.
        /// </summary>
        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            var result = new List<ItemCombobox>
            {
                new ItemCombobox(MACHINES, ftsmain.ResourceManager.GetLocalizedText("PR_ITEM.PR_PROJECT_TYPE" + MACHINES, "Machines")),
                new ItemCombobox(LOCATION, ftsmain.ResourceManager.GetLocalizedText("PR_ITEM.PR_PROJECT_TYPE" + LOCATION, "Location")),
            };
            return result;
        }

        /// <summary>
        /// Produces one row per item from GetAllStatus, with an id column and a name column, so it
        /// can serve as a lookup data source.
        /// </summary>
        public static DataTable DM_STATUS_MACHINES_TYPE(GARRERIAMain ftsmain)
        {
            var data = GetAllStatus(ftsmain);
            DataTable dt = new DataTable("DM_STATUS_MACHINES_TYPE");
            var colId = dt.Columns.Add("MACHINES_TYPE_ID");
            var colName = dt.Columns.Add("MACHINES_TYPE_NAME");
            foreach (var item in data)
            {
                DataRow dr = dt.NewRow();
                dr["MACHINES_TYPE_ID"] = item.Id;
                dr["MACHINES_TYPE_NAME"] = item.Name;
                dt.Rows.Add(dr);
            }

            return dt;
        }
    }
}
