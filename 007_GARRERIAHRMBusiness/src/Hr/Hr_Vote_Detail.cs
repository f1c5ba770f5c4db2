/*
 * Reads rows into a DataSet table through the base ObjectBase machinery, filtered by the
 * Question_ID and Option_ID fields that callers set before loading. LoadData and LoadData2 build a
 * query from EncryptedStrings fragments, bind the IDs as parameters, fill DataSet under TableName,
 * point DataTable at the result and then call LoadOtherDm. LoadOtherDm adds the table that
 * Hr_Vote_Question uses as its own, unless NoDanhmuc is set. LoadFields describes eight columns
 * separately from the data, and the constructors run it and LoadData in differing orders.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Vote_Detail : ObjectBase
    {
        /// <summary>
        /// Both IDs start empty, and the constructors that load data do so before any caller can
        /// set them, so a construction-time LoadData runs with empty Option_ID and Question_ID.
        /// </summary>
        public string Question_ID = string.Empty;
        public string Option_ID = string.Empty;

        /// <summary>
        /// Rows are loaded only when isempty is false; the field list is built in every case, after
        /// any data.
        /// </summary>
        public Hr_Vote_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, EncryptedStrings.Get(4190015))
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Vote_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, EncryptedStrings.Get(4190015), nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Builds the fields first, then LoadData fills the caller's DataSet using the still-empty
        /// IDs.
        /// </summary>
        public Hr_Vote_Detail(GARRERIAMain ftsmain, DataSet ds, string employee_id) : base(ftsmain, ds, EncryptedStrings.Get(4190015))
        {
            LoadFields();
            LoadData();
        }

        public Hr_Vote_Detail(GARRERIAMain ftsmain, string employee_id, string type_cell) : base(ftsmain, EncryptedStrings.Get(4190015))
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Load các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any previous one, so calling LoadFields again does not pile up
            // duplicate entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            // Each entry comes from FieldManager for TableName with a string column key and a flag
            // that is true when the paired EncryptedNumbers value is nonzero; this key is also the
            // Option_ID parameter name in LoadData and LoadData2.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(4189922), DbType.String, EncryptedNumbers.Get(541168) != 0));
            // This key doubles as the Question_ID parameter name in LoadEmptyData and LoadData,
            // and it is the first field listed by Hr_Vote_Question.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(400542), DbType.String, EncryptedNumbers.Get(541176) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(4189941), DbType.String, EncryptedNumbers.Get(541184) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(11982), DbType.String, EncryptedNumbers.Get(541192) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(12435), DbType.String, EncryptedNumbers.Get(541200) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(215465), DbType.String, EncryptedNumbers.Get(541208) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(156569), DbType.String, EncryptedNumbers.Get(541216) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(400630), DbType.String, EncryptedNumbers.Get(541224) != 0));
            // ExcludedFieldList gets the same key as the last field added, so that column stays in
            // FieldCollection while also being named as excluded.
            ExcludedFieldList = EncryptedStrings.Get(400630);
        }

        /// <summary>
        /// Load cac du lieu danh muc
        /// </summary> 
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true nothing is added, leaving only the main table in DataSet.
            if (!NoDanhmuc)
            {
                // The table key is the one Hr_Vote_Question passes as its own table name; IndexOf
                // returns -1 when DataSet holds no table by that name, and the comparison with the
                // EncryptedNumbers value decides whether the load runs.
                if (DataSet.Tables.IndexOf(EncryptedStrings.Get(4180803)) < EncryptedNumbers.Get(541228))
                {
                    DataTable dataquestion = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, EncryptedStrings.Get(4180803), EncryptedStrings.Get(6729566), EncryptedStrings.Get(37454));
                }
            }
        }

        /// <summary>
        /// Refresh lai danh muc khi co sua doi danh muc        
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads without checking NoDanhmuc or whether the table is
            // already in DataSet.
            DataTable dataquestion = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, EncryptedStrings.Get(4180803), EncryptedStrings.Get(6729566), EncryptedStrings.Get(37454));
        }


        public override void LoadEmptyData()
        {
            // Only Question_ID is bound here; Option_ID plays no part in the empty load.
            string query = EncryptedStrings.Get(6729617);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, EncryptedStrings.Get(400542), DbType.String, EncryptedNumbers.Get(541232), Question_ID);
            // LoadDataSet fills DataSet under TableName, and DataTable is then re-read from
            // DataSet so it refers to that filled table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string query = EncryptedStrings.Get(6730175);
            // With Option_ID empty only the base query runs; with a value such as "A1", the
            // EncryptedStrings.Get(6730673) text is appended to the base text.
            if (!string.IsNullOrEmpty(Option_ID))
            {
                query = query + EncryptedStrings.Get(6730673);
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Both parameters are added whatever Option_ID holds, so the command carries the
            // Option_ID parameter even when the appended fragment is absent.
            GARRERIAMain.DbMain.AddInParameter(cmd, EncryptedStrings.Get(4189922), DbType.String, EncryptedNumbers.Get(541236), Option_ID);
            GARRERIAMain.DbMain.AddInParameter(cmd, EncryptedStrings.Get(400542), DbType.String, EncryptedNumbers.Get(541240), Question_ID);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        // tim theo option
        public void LoadData2()
        {
            // Not an override, so the base class does not call it; callers set Option_ID and
            // invoke it directly, and unlike LoadData it binds no Question_ID.
            string query = EncryptedStrings.Get(6730758);
            if (!string.IsNullOrEmpty(Option_ID))
            {
                query = query + EncryptedStrings.Get(6731166);
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Same parameter key and Option_ID value as LoadData, with no second parameter.
            GARRERIAMain.DbMain.AddInParameter(cmd, EncryptedStrings.Get(4189922), DbType.String, EncryptedNumbers.Get(541244), Option_ID);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
