/*
 * Reads candidate history rows from the GARRERIA_HR_CANDIDATES_HISTORY table into a shared
 * DataSet, either for one candidate or for all candidates, and lets callers add and save rows. The
 * candidate id in pCandidates_ID drives everything: the constructors set it before loading,
 * LoadData picks its query from it, and AddNew copies it into each new row. UpdateData first
 * writes one audit log entry for each added, modified or invalid row and then passes the save on
 * to the base class. SetRole binds the CRUD permission for this table.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

using GARRERIA.Global;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Security;
using MIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunction;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;

namespace GARRERIA.HRMBusiness.Recruitment
{
    /// <summary>
    /// Lịch sử ứng viên
    /// </summary>
    public class Hr_Candidates_History : ObjectBase
    {
        /// <summary>
        /// Controls the load. An empty string loads every row ordered by CANDIDATES_ID. The
        /// Guid.Empty string loads every row with no ordering. Any other value loads only that
        /// candidate's rows.
        /// </summary>
        public string pCandidates_ID = string.Empty;

        /// <summary>
        /// With isempty true, LoadData is skipped and only the field list is built. With false,
        /// pCandidates_ID is still empty at this point, so every row in the table is loaded.
        /// </summary>
        public Hr_Candidates_History(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "GARRERIA_HR_CANDIDATES_HISTORY")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// The id is stored before LoadData so that the query is filtered to this candidate.
        /// </summary>
        public Hr_Candidates_History(GARRERIAMain ftsmain, string CANDIDATES_ID)
            : base(ftsmain, "GARRERIA_HR_CANDIDATES_HISTORY")
        {
            pCandidates_ID = CANDIDATES_ID;
            LoadData();

            LoadFields();
        }

        /// <summary>
        /// Fills the caller's DataSet. Unlike the other constructors, LoadFields runs before
        /// LoadData here.
        /// </summary>
        public Hr_Candidates_History(GARRERIAMain ftsmain, DataSet ds, string CANDIDATES_ID)
            : base(ftsmain, ds, "GARRERIA_HR_CANDIDATES_HISTORY")
        {
            pCandidates_ID = CANDIDATES_ID;
            LoadFields();
            LoadData();
        }

        #region Properties
        public string CANDIDATES_ID {
            get {
                return pCandidates_ID;
            }
            set {
                pCandidates_ID = value;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it again replaces the
        /// list rather than adding to it. Each entry pairs a column with the DbType that
        /// FieldManager should use for it.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "U_ID", DbType.Guid, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANDIDATES_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE_TIME", DbType.Single, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_USER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDITED_BY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDITED_DATE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDITED_DATE_TIME", DbType.Single, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDITED_USER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDERINDEX", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE1", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE2", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE3", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE4", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE5", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE6", DbType.AnsiString, false));
        }

        public override void SetRole()
        {
            mMIRORIAFunction = new MIRORIAFunction(MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_HISTORY);
        }

        public override void LoadData()
        {
            DbCommand dbCommand = null;
            string CommandText = string.Empty;
            // For example, "" gives the full ordered table and
            // "00000000-0000-0000-0000-000000000000" gives the full unordered table. A real id
            // gives a parameterized filter.
            if (pCandidates_ID.Length > 0)
            {
                if (!pCandidates_ID.Equals(Guid.Empty.ToString()))
                {
                    // The parameter name is built through BuildParameterName so its prefix matches
                    // the provider. The id is then bound as a Guid parameter instead of being
                    // pasted into the SQL.
                    CommandText = String.Format("Select * from {0} where {1} = {2}", TableName, "CANDIDATES_ID", GARRERIAMain.BuildParameterName("CANDIDATES_ID"));
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(CommandText);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "CANDIDATES_ID", DbType.Guid, pCandidates_ID);
                }
                else
                {
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand("Select * from " + TableName);
                }
            }
            else
            {
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand("Select * from " + TableName + " order by CANDIDATES_ID");
            }

            // Clears the current rows before reloading, so rows from an earlier load are not kept
            // next to the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // The table reference is read again because LoadDataSet creates the table in the
            // DataSet on the first load.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // The condition 1=2 never matches, so only the column layout is loaded. This gives an
            // empty table ready for AddNew.
            string sql = "select * from " + TableName + " where 1=2 order by CANDIDATES_ID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // Ties the new row to the candidate this instance was built for. EndEdit then commits
            // the pending edit on the row.
            dr["CANDIDATES_ID"] = pCandidates_ID;
            dr.EndEdit();
            return dr;
        }

        public override void UpdateData()
        {
            // AuditLog reads each row's RowState, so it runs before the base save, while the
            // pending changes are still marked.
            AuditLog();
            base.UpdateData();
        }

        #region Auditlog
        /// <summary>
        /// Writes one log entry per row: Added gives ADD, Modified gives EDIT, and any row that
        /// fails IsValidRow gives DELETE. Valid rows that are Unchanged produce no entry.
        /// </summary>
        private void AuditLog()
        {
            if(DataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (IsValidRow(dr))
                    {
                        if (dr.RowState == DataRowState.Added)
                        {
                            // The details are passed as alternating name and value strings. The
                            // Field label comes from a language lookup.
                            Logging.Log(GARRERIAMain, ActionType.ADD, new string[] { "Table", DataTable.TableName, "PrimaryKey", "CANDIDATES_ID", "PrimaryKeyValue", dr["CANDIDATES_ID"].ToString(), "Field", dataFind.LanguageFind(5040), "User_ID", GARRERIAMain.UserInfo.UserID, "ClientMachineName", GARRERIAMain.UserInfo.ClientMachineName }, false);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT, new string[] { "Table", DataTable.TableName, "PrimaryKey", "CANDIDATES_ID", "PrimaryKeyValue", dr["CANDIDATES_ID"].ToString(), "Field", dataFind.LanguageFind(5040), "User_ID", GARRERIAMain.UserInfo.UserID, "ClientMachineName", GARRERIAMain.UserInfo.ClientMachineName }, false);
                        }
                    }
                    else
                    {
                        // Reads the Original version of CANDIDATES_ID, which stays readable on a
                        // row marked deleted even though the current version does not.
                        Logging.Log(GARRERIAMain, ActionType.DELETE, new string[] { "Table", DataTable.TableName, "PrimaryKey", "CANDIDATES_ID", "PrimaryKeyValue", dr["CANDIDATES_ID", DataRowVersion.Original].ToString(), "Field", dataFind.LanguageFind(5040), "User_ID", GARRERIAMain.UserInfo.UserID, "ClientMachineName", GARRERIAMain.UserInfo.ClientMachineName }, false);
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
