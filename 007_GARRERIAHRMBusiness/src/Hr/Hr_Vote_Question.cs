/*
 * Loads rows, optionally filtered by Group_Id, into a DataSet through ObjectBase and attaches two
 * lookup tables to the same DataSet. LoadData builds the query from EncryptedStrings fragments,
 * splices Group_Id into the text when it is set, fills DataSet under TableName and calls
 * LoadOtherDm; LoadEmptyData does the same with no filter. LoadOtherDm adds the table keyed like
 * Hr_Vote_Group_Question and a second table from Hr_Type_Question.Dm_Type_Vote, each only when its
 * index check allows. This class's table key is the lookup that Hr_Vote_Detail loads.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Vote_Question : ObjectBase
    {
        public bool IsManager;
        public string Question_ID = string.Empty;
        /// <summary>
        /// Set before calling LoadData to filter; the constructors that load run with it still
        /// empty, so they get the unfiltered query.
        /// </summary>
        public string Group_Id = string.Empty;
        // Tham số ngang chức danh
        public string PositionId = string.Empty;
        public Hr_Vote_Question(GARRERIAMain ftsmain) : base(ftsmain, EncryptedStrings.Get(4180803))
        {
            LoadData();
            LoadFields();
        }
        public Hr_Vote_Question(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, EncryptedStrings.Get(4180803))
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Builds fields only; no rows are loaded into the supplied DataSet.
        /// </summary>
        public Hr_Vote_Question(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, EncryptedStrings.Get(4180803))
        {
            LoadFields();
        }

        public Hr_Vote_Question(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, EncryptedStrings.Get(4180803))
        {
            LoadFields();
        }

        // Load danh sách các trường dữ liệu
        public override void LoadFields()
        {
            // Rebuilt on each call; the first key is the Question_ID parameter name in
            // Hr_Vote_Detail, and the last is also assigned to ExcludedFieldList below, so it
            // stays in the list while being named as excluded.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(400542), DbType.String, EncryptedNumbers.Get(541292) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(3903781), DbType.String, EncryptedNumbers.Get(541300) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(4180601), DbType.String, EncryptedNumbers.Get(541308) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(400630), DbType.String, EncryptedNumbers.Get(541316) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(11982), DbType.String, EncryptedNumbers.Get(541324) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(12435), DbType.String, EncryptedNumbers.Get(541332) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(215465), DbType.String, EncryptedNumbers.Get(541340) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(156569), DbType.String, EncryptedNumbers.Get(541348) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(400565), DbType.String, EncryptedNumbers.Get(541356) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(6731253), DbType.String, EncryptedNumbers.Get(541364) != 0));
            ExcludedFieldList = EncryptedStrings.Get(6731253);
        }
        /// <summary>
        /// Load cac du lieu danh muc
        /// </summary> 
        public override void LoadOtherDm()
        {
            // Runs after every LoadData and LoadEmptyData and, unlike Hr_Vote_Detail, has no
            // NoDanhmuc check; IndexOf returns -1 for an absent name, and the comparison with the
            // EncryptedNumbers value decides each load.
            if (DataSet.Tables.IndexOf(EncryptedStrings.Get(4182068)) < EncryptedNumbers.Get(541368))
            {
                DataTable dataquestion_nhom = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, EncryptedStrings.Get(4182068), EncryptedStrings.Get(4182113), EncryptedStrings.Get(31517));
            }
            // Checked separately from the first table, so either lookup can be added without the
            // other.
            if (DataSet.Tables.IndexOf(EncryptedStrings.Get(6731274)) < EncryptedNumbers.Get(541372))
            {
                // Load kiểu hình thức thi
                DataSet.Tables.Add(Hr_Type_Question.Dm_Type_Vote(GARRERIAMain));
            }
        }
        public override void LoadEmptyData()
        {
            // No parameters are bound, unlike Hr_Vote_Detail's empty load, which binds
            // Question_ID.
            string query = EncryptedStrings.Get(6731305);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string query = EncryptedStrings.Get(6731799);
            if (!string.IsNullOrEmpty(Group_Id))
            {
                // Group_Id goes into the query text itself, between the appended fragment and the
                // closing fragment, with each single quote doubled; for example O'N becomes O''N
                // in the SQL.
                query = query + EncryptedStrings.Get(6732351) + Group_Id.Replace("'", "''") + EncryptedStrings.Get(71643);
            }
            // No parameters are added, since the filter value is already part of the text.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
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
