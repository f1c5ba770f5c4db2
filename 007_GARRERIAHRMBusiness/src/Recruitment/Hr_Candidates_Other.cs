/*
 * Loads, and when none exists creates, the single extra-documents record for one candidate from
 * the HR candidates-other table. A constructor stores the candidate id, runs LoadData to query the
 * rows, then LoadFields to describe the columns. LoadData fills the shared DataSet under TableName
 * and, when the query returns nothing, adds a row through AddNew stamped with the same id. With no
 * id, no query runs and the table stays as the base class left it.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
namespace GARRERIA.HRMBusiness.Recruitment
{
    /// <summary>
    /// Hr_Candidates_Other
    /// </summary>
    public class Hr_Candidates_Other : ObjectBase
    {
        /// <summary>
        /// Key that LoadData filters on and AddNew writes into new rows; empty means no record is
        /// loaded.
        /// </summary>
        private string _mCandidates_id = string.Empty;

        public Hr_Candidates_Other(GARRERIAMain ftsmain) : base(ftsmain, DefaultValue.TABLENAME_HR_CANDIDATES_OTHER)
        {
            // With no id set, LoadData skips its query, so only the field list is built.
            LoadData();
            LoadFields();
        }

        public Hr_Candidates_Other(GARRERIAMain ftsmain, string candidates_id) : base(ftsmain, DefaultValue.TABLENAME_HR_CANDIDATES_OTHER)
        {
            // The id must be assigned before LoadData, because the query and any new row both read
            // it.
            _mCandidates_id = candidates_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Mã ứng viên
        /// </summary>
        public string Candidates_id { get => _mCandidates_id; set => _mCandidates_id = value; }

        public override void LoadFields()
        {
            // Rebuilt on each call. Most columns hold file references as strings; the last three
            // are Int32.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Candidates_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Alternative_cv_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Applied_job_description_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Introduction_letter_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Other_certificate_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Household_registration_book_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Residence_former_residence_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Citizen_identification_card_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bank_account_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tax_number_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Personal_health_insurance_number_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Recommend_letter_bank_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Psychotest_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Health_check_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Identity_card_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Passport_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tax_code_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "City_province_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_corporate_numberic", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_active_flag", DbType.Int32, false));
        }
        public override void SetRole()
        {
        }

        public override void LoadData()
        {
            // The catch rethrows with a bare throw, so callers see the original exception and
            // stack trace.
            try
            {
                DbCommand dbCommand = DefaultValue.MSSQLCONNECTION.GetSqlStringCommand(DefaultValue.SQLQUERY_TEXT);
                string sql = string.Empty;
                // The query runs only when Library.DefaultValue does not report the id as the
                // empty-string default.
                if (!Library.DefaultValue(_mCandidates_id,string.Empty))
                {
                    // Single quotes in the id are doubled, as SQL string literals need, before it
                    // is placed into the query template with PARAM_WHERE.
                    sql = DefaultValue.SQL_HR_CANDIDATES_OTHER_GET_DATA.InjectFrom(
                        DefaultValue.PARAM_CANDIDATES_ID,_mCandidates_id?.Replace("'", "''"),
                        DefaultValue.PARAM_WHERE);

                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    // Clearing first keeps a reload from piling new rows on top of those from an
                    // earlier load.
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }

                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];

                    // When the candidate has no row yet, one is added with the id filled in. After
                    // a load with an id, the table therefore holds at least one row.
                    if (DataTable.Rows.Count == 0)
                    {
                        DataRow newRow = AddNew();
                    }
                    // Hook for loading extra data. It is empty in this class.
                    LoadOtherDm();
                }
                
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            // Ties the new row to the current candidate. EndEdit then commits the pending edit on
            // the row.
            newRow[DefaultValue.PARAM_CANDIDATES_ID] = _mCandidates_id;
            newRow.EndEdit();
            return newRow;
        }

        /// <summary>
        /// Called at the end of LoadData. It does nothing here.
        /// </summary>
        public override void LoadOtherDm()
        {
        }
        public override void RefreshDm()
        {
        }
    }
}
