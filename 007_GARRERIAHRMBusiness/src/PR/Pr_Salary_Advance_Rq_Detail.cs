/*
 * Loads rows of the PR_SALARY_ADVANCE_RQ_DETAIL table into the shared DataSet using SQL text from
 * SQLData, and registers each column with the field security manager. Every constructor calls
 * LoadFields last; LoadData runs before it unless isempty is true. LoadEmptyData runs a separate
 * statement and then calls LoadOtherDm. LoadDataByFrKey reuses the LoadData statement, narrowed by
 * the public fr_key field, so callers set fr_key before calling it. Each load first clears any
 * existing DataTable, then refills it under TableName.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Global;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Salary_Advance_Rq_Detail : ObjectBase
    {
 
        /// <summary>
        /// Filter value read only by LoadDataByFrKey; while it stays empty, that method appends no
        /// WHERE clause.
        /// </summary>
        public string fr_key = String.Empty;

        /// <summary>
        /// hàm tạo mặc định
        /// </summary>
        /// <param name="ftsmain"></param>
        public Pr_Salary_Advance_Rq_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, Table.PR_SALARY_ADVANCE_RQ_DETAIL)
        {
            // LoadData runs before LoadFields, so by the time the field list is built the
            // DataTable already holds the loaded rows.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// hàm tạo để add tất cả các bảng vô dataset
        /// </summary>
        /// <param name="ftsmain"></param>
        public Pr_Salary_Advance_Rq_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Table.PR_SALARY_ADVANCE_RQ_DETAIL)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// hàm tạo có tùy chọn không load danh mục
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        /// <param name="nodanhmuc"></param>
        public Pr_Salary_Advance_Rq_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Table.PR_SALARY_ADVANCE_RQ_DETAIL, nodanhmuc)
        {
            // Same as the isempty constructor, except nodanhmuc is forwarded to the base
            // constructor.
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// load toàn bộ các field của bảng vào danh sách để check security
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call. For each field, the GetFileLevel
            // result is stored in the shared FieldManager.IsMultiOrgValue, and that same value,
            // compared with true, is passed to GetFieldInfo. After this method, IsMultiOrgValue
            // therefore holds the value for FORM_TYPE_ID, the last field added.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_ADVANCE_RQ_DETAIL.SAR_DET_ID, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_ADVANCE_RQ_DETAIL.SAR_DET_ID))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_ADVANCE_RQ_DETAIL.FR_KEY, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_ADVANCE_RQ_DETAIL.FR_KEY))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_ADVANCE_RQ_DETAIL.SA_TRANSFER_STATUS, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_ADVANCE_RQ_DETAIL.SA_TRANSFER_STATUS))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_ADVANCE_RQ_DETAIL.STATUS_REMARKS, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_ADVANCE_RQ_DETAIL.STATUS_REMARKS))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_ADVANCE_RQ_DETAIL.SA_ERR_TYPE, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_ADVANCE_RQ_DETAIL.SA_ERR_TYPE))));
            // ORDER_ID is the only field registered as Int32; every other field here is String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_ADVANCE_RQ_DETAIL.ORDER_ID, System.Data.DbType.Int32, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_ADVANCE_RQ_DETAIL.ORDER_ID))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_ADVANCE_RQ_DETAIL.FORM_TYPE_ID, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_ADVANCE_RQ_DETAIL.FORM_TYPE_ID))));


        }

        /// <summary>
        /// load dữ liệu rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            string stmt = SQLData.Pr_Salary_Advance_Rq_Detail;

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);

            // Clearing first lets the refill start from an empty table instead of adding to rows
            // from an earlier load.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];





            // Only this load path calls LoadOtherDm; LoadData and LoadDataByFrKey do not.
            LoadOtherDm();

        }

        /// <summary>
        /// load dữ liệu có sẵn trong bảng tạm
        /// </summary>
        public override void LoadData()
        {
            // LoadDataByFrKey extends this same statement, so a change here also changes what that
            // method runs.
            string stmt = SQLData.Pr_Salary_Advance_Rq_Detail_Load;

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);

            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public void LoadDataByFrKey()
        {
            string stmt = SQLData.Pr_Salary_Advance_Rq_Detail_Load;
            if (fr_key != string.Empty)
            {
                stmt += "where FR_KEY=@FR_KEY";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);

            if (DataTable != null)
                DataTable.Clear();
            // The key value reaches the database only through this parameter, never through the
            // SQL text itself.
            GARRERIAMain.DbMain.AddInParameter(cmd, PR_SALARY_ADVANCE_RQ_DETAIL.FR_KEY, System.Data.DbType.String, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
