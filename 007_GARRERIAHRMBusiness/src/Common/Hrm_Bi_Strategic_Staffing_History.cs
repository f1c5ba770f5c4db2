/*
 * Loads rows of the Hrm_Bi_Strategic_Staffing_History table into the base object's DataSet and
 * describes its columns. The first constructor runs LoadData then LoadFields; the second skips
 * LoadData when isempty is true. LoadData, LoadEmptyData and LoadDataByStep each build SQL through
 * Hrm_Bi_Strategic_Staffing_HistoryMap, clear any existing DataTable, fill base.DataSet under
 * TableName and repoint base.DataTable at that table. The job_date range applies only when
 * Day_Start and Day_End are set before LoadData runs, so the load done in a constructor is never
 * filtered.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>
	/// Summary description for Hrm_Bi_Strategic_Staffing_History.
	/// </summary>
    public class Hrm_Bi_Strategic_Staffing_History : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Lower job_date bound for LoadData. Left at its default (year 1, the same year as
        /// DateTime.MinValue), it disables the range filter.
        /// </summary>
        public DateTime Day_Start;
        /// <summary>
        /// Upper job_date bound. Both bounds need a year other than 1 for LoadData to filter.
        /// </summary>
        public DateTime Day_End;
        public string fr_key_step = string.Empty;
        /// <summary>
        /// Day_Start and Day_End are still default here, so LoadData fetches every row before the
        /// field list is built.
        /// </summary>
        public Hrm_Bi_Strategic_Staffing_History(GARRERIAMain ftsmain) : base(ftsmain, "Hrm_Bi_Strategic_Staffing_History")
        {
            LoadData();
            LoadFields();
        }
        public Hrm_Bi_Strategic_Staffing_History(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, "Hrm_Bi_Strategic_Staffing_History")
        {
            // When isempty is true no rows are fetched and only the field metadata is set up.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region Public Method Override

        /// <summary>
        /// Builds a new list on each call, replacing any earlier one, with fifteen columns looked
        /// up by table name, column name and DbType.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "fr_key_department", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "fr_key_department_pare", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "code_level", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ord_level", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "fr_key_position", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "fr_key_job", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "fr_id_cv_master", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "job_date", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "job_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "comment", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "application_user", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "insert_time", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "last_update", DbType.DateTime, false));
            // ID stays in FieldCollection but is also the only name placed in ExcludedFieldList.
            ExcludedFieldList = "ID";
        }

        public override void LoadEmptyData()
        {
            // Selects by ID "0", so the table gets its columns and holds rows only if a record
            // with ID 0 exists.
            string strSQL = Hrm_Bi_Strategic_Staffing_HistoryMap.Hrm_Bi_Strategic_Staffing_History_SelectBy_ID(base.TableName, "0");

            if (base.DataTable != null)
            {
                // Clearing first keeps the refill from adding rows on top of those already held
                // under the same table name.
                base.DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];

            // Only the empty-data path calls LoadOtherDm, after DataTable has been reassigned.
            LoadOtherDm();
        }


        public override void LoadData()
        {
            string strSQL = Hrm_Bi_Strategic_Staffing_HistoryMap.Hrm_Bi_Strategic_Staffing_History_SelectAll(base.TableName, "insert_time");
            // Uses & so both years are always checked; if only one bound is set, the condition
            // fails and all rows load unfiltered.
            if (Day_Start.Year != DateTime.MinValue.Year & Day_End.Year != DateTime.MinValue.Year)
            {
                string[] item_active = new string[5];
                item_active[0] = strSQL;
                item_active[1] = " WHERE job_date ";
                item_active[2] = " >= ";
                item_active[3] = GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start);
                item_active[4] = " AND job_date <= ";
                // Yields the select text, then " WHERE job_date >= " with the formatted start and
                // " AND job_date <= " with the formatted end, so both bounds are inclusive.
                strSQL = item_active[0] + item_active[1] + item_active[2]+ item_active[3] + item_active[4]+ GARRERIA.Base.Utilities.Functions.ParseDate(Day_End);
            }
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            // Reassigning picks up the table that LoadDataSet filled under TableName.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        public void LoadDataByStep()
        {
            // Only records with the CANCEL step status are loaded, ordered by insert_time. As in
            // LoadData, the table is cleared first.
            string strSQL = Hrm_Bi_Strategic_Staffing_HistoryMap.Hrm_Bi_Strategic_Staffing_History_SelectByfr_key_step(base.TableName, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL, "insert_time");
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            // Same clear, fill and reassign sequence as LoadData, applied to the step query.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];

        }

        #endregion
    }
}
