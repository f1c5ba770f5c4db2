/*
 * Loads, fills in and saves the detail rows of the T1217984 table for one candidate, one employee
 * or both, on top of the ObjectBase data layer. Constructors store the IDs first and then call
 * LoadData and LoadFields. LoadData picks a query based on which IDs are non-empty, loads the main
 * table, and calls LoadOtherDm for the side tables. It then adds a detail row for each row of the
 * T1212344 table that has no matching detail row yet. UpdateData recomputes the T1211352 flag on
 * added or modified rows before the base save. Is_Hr_Employee_Manager and both IDs are read during
 * loading, so they must hold their final values before LoadData runs.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using System.Collections.Generic;
using GARRERIA.Tools;


namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Candidates_Document_Detail : ObjectBase
    {
  
        /// <summary>
        /// When true, LoadOtherDm skips loading the employee and candidate side tables; it is read
        /// only during loading, so it must be set before LoadData is called to have any effect.
        /// </summary>
        private bool _Is_Hr_Employee_Manager = false;

        public Hr_Candidates_Document_Detail(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIAConstant.T1217984)
        {
            // LoadData runs with both IDs still empty here, so it takes its last branch and uses
            // the T1212112 query with no parameters.
            LoadData();
            LoadFields();
        }

        public Hr_Candidates_Document_Detail(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIAConstant.T1217984)
        {
            // Passing true leaves the main table unloaded, so only the field list is prepared.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// The caller's DataSet is used as it is and LoadData is not called, so no side tables are
        /// loaded and no rows are filled in here.
        /// </summary>
        public Hr_Candidates_Document_Detail(Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIAConstant.T1217984)
        {
            LoadFields();
        }

        public Hr_Candidates_Document_Detail(Base.Systems.GARRERIAMain ftsmain, string candidates_id)
            :
            base(ftsmain, GARRERIAConstant.T1217984)
        {
            // The ID is stored before LoadData because LoadData chooses its query and fill-in
            // behaviour from whether this string is non-empty.
            _Candidates_ID = candidates_id;
            LoadData();
            LoadFields();
        }

        public Hr_Candidates_Document_Detail(Base.Systems.GARRERIAMain ftsmain, string candidates_id, String employee_id)
            :
            base(ftsmain, GARRERIAConstant.T1217984)
        {
            // Both IDs are set before loading, so LoadData takes its first branch and also
            // rewrites the ID columns on any rows it loads.
            _Candidates_ID = candidates_id;
            _Employee_ID = employee_id;
            LoadData();
            LoadFields();
        }

        #region Public Properties



        private String _Candidates_ID = string.Empty;
        public String Candidates_ID
        {
            get { return _Candidates_ID; }
            // The setter only stores the value; the loaded rows do not change until LoadData is
            // called again.
            set
            {
                _Candidates_ID = value;
            }
        }

        private String _Employee_ID = string.Empty;
        public String Employee_ID
        {
            get { return _Employee_ID; }
            // The setter only stores the value, yet a non-empty value here changes which query
            // LoadData runs and which side table LoadOtherDm loads.
            set
            {
                _Employee_ID = value;
            }
        }

        public bool Is_Hr_Employee_Manager
        {
            get { return _Is_Hr_Employee_Manager; }
            set
            {
                _Is_Hr_Employee_Manager = value;
            }
        }

        #endregion Public Properties

        #region method

        /// <summary>
        /// Rebuilds the field list from scratch on every call, so calling it again does not add
        /// duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T7285, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T500906, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T36984, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T1211252, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T1211275, DbType.String, false));
            // The T1211290, T1211321, T1211352 and T1211375 columns are registered as Int16, which
            // matches the Convert.ToInt16 calls and the 0/1 values that UpdateData and LoadData
            // write into them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T1211290, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T1211321, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T1211352, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T12311, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T440027, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T334419, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.T1211375, DbType.Int16, false));
            ExcludedFieldList = GARRERIAConstant.T1211398;
        }

        /// <summary>
        /// Loads the detail rows for the current IDs, then adds rows for the T1212344 entries that
        /// are missing.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                DbCommand dbcommand;
                string strQuery = string.Empty;
                if (_Employee_ID.Length > 0 && _Candidates_ID.Length > 0)
                {
                    // The same query shape, built from T1211443 and the table-qualified employee
                    // and candidate field lists, takes both the T36984 and T500906 parameters.
                    strQuery = string.Format(GARRERIAConstant.T1211443, GARRERIAMain.GetSqlSelectAllFieldInTable(GARRERIAConstant.T36984),
                        GARRERIAConstant.T1211755, GARRERIAMain.GetSqlSelectAllFieldInTable(GARRERIAConstant.T500906));
                    dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
                    GARRERIAMain.DbMain.AddInParameter(dbcommand, GARRERIAConstant.T36984, DbType.String, _Employee_ID);
                    GARRERIAMain.DbMain.AddInParameter(dbcommand, GARRERIAConstant.T500906, DbType.String, _Candidates_ID);
                }
                else if (_Candidates_ID.Length > 0)
                {
                    strQuery = string.Format(GARRERIAConstant.T1211796, GARRERIAMain.GetSqlSelectAllFieldInTable(GARRERIAConstant.T500906));
                    dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
                    GARRERIAMain.DbMain.AddInParameter(dbcommand, GARRERIAConstant.T500906, DbType.String, _Candidates_ID);
                }
                else if (_Employee_ID.Length > 0)
                {
                    // This is the same query and parameter set as the first branch, so the T500906
                    // parameter is bound to the empty Candidates_ID here.
                    strQuery = string.Format(GARRERIAConstant.T1211443, GARRERIAMain.GetSqlSelectAllFieldInTable(GARRERIAConstant.T36984),
                        GARRERIAConstant.T1211755, GARRERIAMain.GetSqlSelectAllFieldInTable(GARRERIAConstant.T500906));
                    dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
                    GARRERIAMain.DbMain.AddInParameter(dbcommand, GARRERIAConstant.T36984, DbType.String, _Employee_ID);
                    GARRERIAMain.DbMain.AddInParameter(dbcommand, GARRERIAConstant.T500906, DbType.String, _Candidates_ID);
                }
                else
                {
                    strQuery = String.Empty;
                    strQuery = GARRERIAConstant.T1212112;
                    dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
                }
                // Clearing first makes a reload replace the earlier rows rather than add to them.
                if (DataTable != null)
                    DataTable.Clear();

                GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
                // AcceptChanges marks the loaded rows Unchanged, so only the rows added or edited
                // below reach the Added or Modified states that UpdateData acts on.
                AcceptChanges();

                if (DataTable.Rows.Count == 0)
                {
                    // Rows are filled in only when at least one ID is set, which keeps a load with
                    // no IDs empty.
                    if (_Candidates_ID.Length > 0 || _Employee_ID.Length > 0)
                    {

                        if (DataSet.Tables.IndexOf(GARRERIAConstant.T1212344) > -1 && DataSet.Tables[GARRERIAConstant.T1212344].Rows.Count > 0)
                        {
                            #region fill hr_candidates_document to hr_candidates_document_detail

                            // Example: with three T1212344 rows and no stored detail rows, this
                            // adds three new rows. Each copies T1211252, takes T1212367 as
                            // T1211275 and T32194 as T1211290, and sets T1211375 to 1.
                            foreach (DataRow drCandidatesDocument in DataSet.Tables[GARRERIAConstant.T1212344].Rows)
                            {
                                DataRow newRow = AddNew();
                                newRow[GARRERIAConstant.T500906] = _Candidates_ID;
                                newRow[GARRERIAConstant.T36984] = _Employee_ID;
                                newRow[GARRERIAConstant.T1211252] = drCandidatesDocument[GARRERIAConstant.T1211252];
                                newRow[GARRERIAConstant.T1211275] = drCandidatesDocument[GARRERIAConstant.T1212367];
                                newRow[GARRERIAConstant.T1211290] = drCandidatesDocument[GARRERIAConstant.T32194];
                                newRow[GARRERIAConstant.T1211375] = 1;
                                newRow.EndEdit();
                            }
                            #endregion//

                        }

                    }
                }
                else
                {
                    if (DataTable.Rows.Count > 0)
                    {
                        // The ID rewrite runs only when both IDs are set.
                        if (_Employee_ID.Length > 0 && _Candidates_ID.Length > 0)
                        {

                            #region set ID,and Employee_ID(In case Have data in Hr_Candidates_Document)

                            foreach (DataRow drRaceInfo in DataTable.Rows)
                            {
                                bool isEdit = false;
                                // Each ID column is compared as a string and rewritten only when
                                // it differs, so the row is marked Modified only when a value
                                // actually changed.
                                if (drRaceInfo[GARRERIAConstant.T500906].ToString() != _Candidates_ID)
                                {
                                    drRaceInfo[GARRERIAConstant.T500906] = _Candidates_ID;
                                    isEdit = true;
                                }

                                if (drRaceInfo[GARRERIAConstant.T36984].ToString() != _Employee_ID)
                                {
                                    drRaceInfo[GARRERIAConstant.T36984] = _Employee_ID;
                                    isEdit = true;
                                }

                                if (isEdit)
                                    drRaceInfo.EndEdit();
                            }


                            #endregion
                        }

                        #region fill missing hr_candidates_document to hr_candidates_document_detail

                        // The DataTable's DefaultView is reused as the lookup, so after the loop
                        // it still carries the last RowFilter that was set.
                        DataView dv = DataTable.DefaultView;
                        // This reads the T1212344 table without checking that it exists; it is
                        // normally present because LoadOtherDm loaded it earlier.
                        foreach (DataRow drRaceInfo in DataSet.Tables[GARRERIAConstant.T1212344].Rows)
                        {

                            dv.RowFilter = String.Format(GARRERIAConstant.T1212394,

                              drRaceInfo[GARRERIAConstant.T1211252].ToString(),
                              GARRERIAConstant.T71643);

                            // A count of zero means no existing detail row matched this entry's
                            // T1211252 value under the filter, so a new row is added with the same
                            // values as in the empty-table case.
                            if (dv.Count == 0)
                            {
                                DataRow newRow = AddNew();
                                newRow[GARRERIAConstant.T500906] = _Candidates_ID;
                                newRow[GARRERIAConstant.T36984] = _Employee_ID;
                                newRow[GARRERIAConstant.T1211252] = drRaceInfo[GARRERIAConstant.T1211252];
                                newRow[GARRERIAConstant.T1211275] = drRaceInfo[GARRERIAConstant.T1212367];
                                newRow[GARRERIAConstant.T1211290] = drRaceInfo[GARRERIAConstant.T32194];
                                newRow[GARRERIAConstant.T1211375] = 1;
                                newRow.EndEdit();
                            }
                        }
                        #endregion
                    }

                }
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace, so errors reach the caller
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// Runs the same parameterless T1212112 query as LoadData's no-ID branch but adds no rows
        /// and does not call AcceptChanges.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strQuery = GARRERIAConstant.T1212112;
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Loads side tables into the shared DataSet only when a table of that name is missing, so
        /// repeated loads reuse tables that were already fetched.
        /// </summary>
        public override void LoadOtherDm()
        {
            try
            {
                if (DataSet.Tables.IndexOf(GARRERIAConstant.T1212344) < 0)
                {
                    string strquery = GARRERIAConstant.T1212425;
                    DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strquery);

                    GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, GARRERIAConstant.T1212344);
                }

                // Managers get only the T1212344 table; the employee and candidate side tables are
                // loaded only for other users.
                if (!Is_Hr_Employee_Manager)
                {
                    if (DataSet.Tables.IndexOf(GARRERIAConstant.T105930) < 0)
                    {
                        // When an employee ID is set, the method loads the T105930 table and then
                        // returns, so the candidate table T1214984 is not loaded in that case.
                        if (Employee_ID != string.Empty)
                        {
                            string strquery = GARRERIAConstant.T1212520;
                            strquery = string.Format(strquery, GARRERIAConstant.T1214914, GARRERIAMain.GetSqlSelectAllFieldInTable(GARRERIAConstant.T36984));
                            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strquery);

                            GARRERIAMain.DbMain.AddInParameter(dbcommand, GARRERIAConstant.T36984, DbType.String, Employee_ID);
                            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, GARRERIAConstant.T105930);

                            foreach (DataRow drLanguage in DataSet.Tables[GARRERIAConstant.T105930].Rows)
                            {
                                // Non-empty T32115 values are replaced by the localized text for
                                // the key built from T1214957 and the raw value; empty values are
                                // left as they are.
                                if (drLanguage[GARRERIAConstant.T32115].ToString() != string.Empty)
                                    drLanguage[GARRERIAConstant.T32115] = GARRERIAMain.MsgManager
                                    .Localize(string.Format
                                    (GARRERIAConstant.T1214957, drLanguage[GARRERIAConstant.T32115]));
                                drLanguage.EndEdit();
                            }
                            return;
                        }
                    }

                    // This is reached only when Employee_ID is empty or T105930 was already
                    // present.
                    if (DataSet.Tables.IndexOf(GARRERIAConstant.T1214984) < 0)
                    {
                        if (Candidates_ID != string.Empty)
                        {
                            string strquery = GARRERIAConstant.T1215021;
                            strquery = string.Format(strquery, GARRERIAMain.GetSqlSelectAllFieldInTable(GARRERIAConstant.T500906),
                                GARRERIAConstant.T1217887);

                            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strquery);
                            GARRERIAMain.DbMain.AddInParameter(dbcommand, GARRERIAConstant.T500906, DbType.String, Candidates_ID);
                            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, GARRERIAConstant.T1214984);

                            foreach (DataRow drLanguage in DataSet.Tables[GARRERIAConstant.T1214984].Rows)
                            {
                                if (drLanguage[GARRERIAConstant.T32115].ToString() != string.Empty)
                                    drLanguage[GARRERIAConstant.T32115] = GARRERIAMain.MsgManager
                                    .Localize(string.Format
                                    (GARRERIAConstant.T1214957, drLanguage[GARRERIAConstant.T32115]));
                                drLanguage.EndEdit();
                            }
                        }
                    }
                }

            }
            catch
            { }
        }

        public override void RefreshDm()
        {
            // Passes the T1212344 table and the T5553 and T13907 constants to
            // TableManager.LoadLocalizedTable; the table it returns is only held in a local
            // variable.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable
                (DataSet, GARRERIAConstant.T1212344,
                 GARRERIAConstant.T5553, GARRERIAConstant.T13907);
        }

        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_DOCUMENT_DETAIL;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_CANDIDATES_DOCUMENT_DETAIL;
            // This line runs after the if/else, so GARRERIAFunction is always set to
            // HR_CANDIDATES_DOCUMENT_DETAIL, even when the new security check is used.
            GARRERIAFunction = GARRERIAFunctionCollection.HR_CANDIDATES_DOCUMENT_DETAIL;
        }

        #endregion

        /// <summary>
        /// Sets the T1211352 flag on each added or modified row, then saves through the base class.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                foreach (DataRow drRaceInfo in DataTable.Rows)
                {

                    if (drRaceInfo.RowState == DataRowState.Added ||
                          drRaceInfo.RowState == DataRowState.Modified)
                    {
                        // Convert.ToInt16 throws on a DBNull or non-numeric value, and that
                        // exception is rethrown to the caller before anything is saved.
                        if (Convert.ToInt16(drRaceInfo[GARRERIAConstant.T1211321]) > 6)
                        {
                            // The flag becomes 1 only when T1211321 is greater than 6 and T1211290
                            // does not exceed it. Example: T1211321 = 8 with T1211290 = 5 gives 1,
                            // T1211290 = 9 gives 0, and T1211321 = 6 gives 0 whatever the value of
                            // T1211290.
                            if (Convert.ToInt16(drRaceInfo[GARRERIAConstant.T1211290]) <= Convert.ToInt16(drRaceInfo[GARRERIAConstant.T1211321]))
                            {
                                drRaceInfo[GARRERIAConstant.T1211352] = 1;
                                drRaceInfo.EndEdit();
                            }
                            else
                            {
                                drRaceInfo[GARRERIAConstant.T1211352] = 0;
                                drRaceInfo.EndEdit();
                            }
                        }
                        else
                        {
                            drRaceInfo[GARRERIAConstant.T1211352] = 0;
                            drRaceInfo.EndEdit();
                        }
                    }

                }

                // The base save runs only after every added or modified row has had its flag
                // recomputed.
                base.UpdateData();
            }
            catch (System.Exception)
            {
                throw;
            }

        }
    }
}
