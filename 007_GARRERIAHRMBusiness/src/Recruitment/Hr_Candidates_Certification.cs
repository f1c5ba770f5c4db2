/*
 * Loads, creates and numbers certification rows for job candidates, and keeps related lookup
 * tables in the same DataSet. A candidate id, set through the constructor or the Candidates_id
 * property, decides which rows LoadData fetches and is written into each row made by AddNew.
 * AddNew asks NextOrders for the next sequence number, which comes from a database query, not from
 * the rows in memory. LoadOtherDm fills the lookup tables only when they are absent, and RefreshDm
 * always reloads them. Setting Candidates_id does not reload anything, so LoadData must be called
 * again for the new id to take effect.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    using System;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    using GARRERIA.ShareBusiness;

    public class Hr_Candidates_Certification : ObjectBase{

        /// <summary>
        /// An empty value makes LoadData use the shared template query instead of filtering by
        /// candidate.
        /// </summary>
        string mCandidates_id = string.Empty;
        public Hr_Candidates_Certification(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Candidates_Certification"){
            LoadData();
            LoadFields();
        }
        public Hr_Candidates_Certification(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Candidates_Certification") {
            if (!isempty){
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// The id is stored before LoadData runs, so the first load is already limited to this
        /// candidate's rows.
        /// </summary>
        public Hr_Candidates_Certification(GARRERIAMain ftsmain, string candidates_id) : base(ftsmain, "Hr_Candidates_Certification"){
            mCandidates_id = candidates_id;
            LoadData();
            LoadFields();
        }

        public String Candidates_id {
            get {
                return mCandidates_id;
            }
            // Only the stored id changes here. Rows already loaded stay as they are until LoadData
            // runs again.
            set {
                mCandidates_id = value;
            }
        }
        public override void LoadFields() {
            // The list is rebuilt on each call, so repeated calls do not stack duplicate field
            // entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "candidates_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "certification_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "certification_level", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "certification_score", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "certification_unit", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "expiry_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "current_status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Orders", DbType.Int32, false));
        }

        public override void SetRole() {
            // Assigns this table's CRUD entry from MIRORIAFunctionCollection to the inherited
            // mMIRORIAFunction.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_CERTIFICATION;
        }

        public override void LoadData() {
            try {
                DbCommand Command = null;
                string SqlString = string.Empty;

                if (mCandidates_id != string.Empty) {
                    // Besides every column, the query selects a computed column named type that
                    // reads 0 where the stored type is null.
                    SqlString = "SELECT *, isnull(type,0)type FROM  Hr_Candidates_Certification Where candidates_id = @candidates_id";
                    Command = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                    GARRERIAMain.DbMain.AddInParameter(Command, "candidates_id", DbType.String, mCandidates_id);
                } else {
                    // With no candidate id, the SQL comes from the StringConstants.TL_T template
                    // filled with the table name and the argument "64".
                    SqlString = string.Format(StringConstants.TL_T, TableName, "64");
                    Command = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                }
                // Clearing first makes a reload replace the earlier rows instead of appending to
                // them.
                if (DataTable != null) { DataTable.Clear(); }
                // Unlike LoadEmptyData, this method does not call LoadOtherDm, so the lookup
                // tables come from that method or from RefreshDm.
                GARRERIAMain.DbMain.LoadDataSet(Command, DataSet, TableName);
                //gan tagble cho datatable
                DataTable = DataSet.Tables[TableName];
            }
            catch (Exception) {
                throw;
            }
        }
        /// <summary>
        /// Load co dieu kien
        /// </summary>
        public override void LoadEmptyData() {
            // Uses the same template as LoadData, with "%s" as its second argument, and does not
            // clear rows that were already loaded.
            string SqlString = string.Format(StringConstants.TL_T, TableName, "%s");
            DbCommand Command = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
            GARRERIAMain.DbMain.LoadDataSet(Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override DataRow AddNew() {
            DataRow ndr = base.AddNew();
            // The row takes the current candidate id, so set it before adding rows.
            ndr["candidates_id"] = mCandidates_id;
            // NextOrders queries the database for this candidate, so the number reflects saved
            // rows only.
            ndr["orders"] = NextOrders(GARRERIAMain, mCandidates_id);
            // EndEdit commits the values just set on the new row.
            ndr.EndEdit();
            return ndr;
        }
        public override void LoadOtherDm() {
            // The IndexOf check skips a lookup table already in the DataSet, so repeated calls
            // cost no extra queries.
            if (DataSet.Tables.IndexOf("DM_CandidateCertificationName") < 0) {
                DataTable DM_CandidateCertificationName = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CandidateCertificationName", "dm_candidatecertificationname", " 1=1 ");
            }
            if (DataSet.Tables.IndexOf("Dm_Certification_Type") < 0) {
                DataTable Dm_Certification_Type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Certification_Type", "dm_certification_type", " 1=1 ");
            }
            if (DataSet.Tables.IndexOf("Dm_LevelRareness") < 0) {
                DataTable dm_levelrareness = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_LevelRareness", "dm_levelrareness", " 1=1 ");
            }
        }
        public override void RefreshDm() {
            // All three lookup tables are reloaded without any existence check, so fresh values
            // are picked up.
            DataTable DM_CandidateCertificationName = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CandidateCertificationName", "dm_candidatecertificationname", " 1=1 ");
            DataTable Dm_Certification_Type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Certification_Type", "dm_certification_type", " 1=1 ");
            DataTable dm_levelrareness = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_LevelRareness", "dm_levelrareness", " 1=1 ");
        }
        #region Utility Functions
        private int NextOrders(GARRERIAMain garreriaMain,string CandidatesID) {
            //lay orders cao nhat cua doi tuong
            string SqlString = string.Format(StringConstants.Q_MO_CAO_NHAT_O8, garreriaMain.BuildParameterName("candidates_id"), "8");
            DbCommand Command = garreriaMain.DbMain.GetSqlStringCommand(SqlString);
            garreriaMain.DbMain.AddInParameter(Command, "candidates_id", DbType.String, CandidatesID);
            DataTable DT = garreriaMain.DbMain.LoadDataTable(Command, TableName);
            // If the first row's Orders is 3, this returns 4. When the query returns no rows,
            // numbering starts at 1.
            if (DT.Rows.Count > 0) { 
                return Convert.ToInt32(DT.Rows[0]["Orders"]) + 1;
            }
            return 1;
        }
        #endregion
    }
}
