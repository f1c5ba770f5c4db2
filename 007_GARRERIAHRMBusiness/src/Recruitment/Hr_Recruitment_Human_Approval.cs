/*
 * Loads the human-approval rows for one recruitment job into an ObjectBase DataSet, limited to
 * rows whose status is the review, test or interview round. Callers set Rec_Job_Id and optionally
 * Round_Id, then call LoadData; the constructors run it only while both are still empty.
 * LoadEmptyData fetches the same column shape with no rows, then LoadOtherDm adds the approval and
 * recruitment round lookup tables unless NoDanhmuc is set. LoadFields lists the column metadata
 * that goes with those columns.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Recruitment_Human_Approval : ObjectBase
	{
        /// <summary>
        /// Bound as the Rec_Job_Id parameter. Empty sends DBNull, and since column = NULL is not
        /// true under standard SQL comparison, LoadData then returns no rows.
        /// </summary>
        public string Rec_Job_Id=string.Empty;
        /// <summary>
        /// Optional; when empty, LoadData does not filter by round at all.
        /// </summary>
        public string Round_Id=string.Empty;

        
        public Hr_Recruitment_Human_Approval(GARRERIAMain ftsmain) : base(ftsmain, "tb_HR_Recruitment_Human_Approval")
        {
            // Both filter fields are still empty here, so this first load binds a NULL job id.
            LoadData();
            LoadFields();
        }

        public Hr_Recruitment_Human_Approval(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "tb_HR_Recruitment_Human_Approval")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, but forwards NoDanhmuc to the base, which LoadOtherDm
        /// consults before adding lookup tables.
        /// </summary>
        public Hr_Recruitment_Human_Approval(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc) : base(ftsmain, "tb_HR_Recruitment_Human_Approval", NoDanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }
        
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_AUTO", System.Data.DbType.Boolean, false == true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_Job_Id", System.Data.DbType.Guid, false != false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_Job_Key", System.Data.DbType.String, false != false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Id", System.Data.DbType.String, false != false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Name", System.Data.DbType.String, false != false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Recruitment_Status", System.Data.DbType.Int32, false != false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_Round_Id", System.Data.DbType.Guid, false != false));
            // Rec_Round_Id and Rec_Round_id are both registered, one as Guid and one as String,
            // matching the two columns named in the SELECT.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_Round_id", System.Data.DbType.String, false != false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Approval_Position_ID", System.Data.DbType.String, false != false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Approval_Position_NAME", System.Data.DbType.String, false != false));
            this.ExcludedFieldList = "FR_AUTO";
        }

        public override void LoadData()
        {
            // The three status constants are concatenated into the IN list, so only rows in those
            // round states are read, whatever the job id.
            var strSql = "SELECT tb_HR_Recruitment_Human_Approval.FR_AUTO, tb_HR_Recruitment_Human_Approval.Rec_Job_Id"
                + ", tb_HR_Recruitment_Human_Approval.Rec_Job_Key, tb_HR_Recruitment_Human_Approval.Job_Id"
                + ", tb_HR_Recruitment_Human_Approval.Job_Name, tb_HR_Recruitment_Human_Approval.Hr_Recruitment_Status"
                + ", tb_HR_Recruitment_Human_Approval.Rec_Round_Id, tb_HR_Recruitment_Human_Approval.Rec_Round_id"
                + ", tb_HR_Recruitment_Human_Approval.Hr_Approval_Position_ID, tb_HR_Recruitment_Human_Approval.Hr_Approval_Position_NAME"
                + " FROM [tb_HR_Recruitment_Human_Approval]"
                + " WHERE [tb_HR_Recruitment_Human_Approval].[Hr_Recruitment_Status] IN (" + Rec_Round.REVIEW_ROUND
                + ", " + Rec_Round.TEST_ROUND
                + ", " + Rec_Round.INTERVIEW_ROUND
                + ") AND [tb_HR_Recruitment_Human_Approval].[Rec_Job_Id]=@Rec_Job_Id";
            // The round clause and its parameter are added under the same test; changing one
            // without the other leaves a placeholder unbound or a parameter unused.
            if (!string.IsNullOrEmpty(Round_Id))
            {
                strSql += " AND Rec_Round_Id=@Rec_Round_Id";
            }

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Rec_Job_Id", System.Data.DbType.String, string.IsNullOrEmpty(Rec_Job_Id) ? DBNull.Value : Rec_Job_Id);
            if (!string.IsNullOrEmpty(Round_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Rec_Round_Id", System.Data.DbType.String, Round_Id);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // Same column list and status filter as LoadData, but AND 1=0 returns no rows, giving
            // the table its schema only.
            var strSql = "SELECT tb_HR_Recruitment_Human_Approval.FR_AUTO, tb_HR_Recruitment_Human_Approval.Rec_Job_Id"
                + ", tb_HR_Recruitment_Human_Approval.Rec_Job_Key, tb_HR_Recruitment_Human_Approval.Job_Id"
                + ", tb_HR_Recruitment_Human_Approval.Job_Name, tb_HR_Recruitment_Human_Approval.Hr_Recruitment_Status"
                + ", tb_HR_Recruitment_Human_Approval.Rec_Round_Id, tb_HR_Recruitment_Human_Approval.Rec_Round_id"
                + ", tb_HR_Recruitment_Human_Approval.Hr_Approval_Position_ID, tb_HR_Recruitment_Human_Approval.Hr_Approval_Position_NAME"
                + " FROM [tb_HR_Recruitment_Human_Approval]"
                + " WHERE [tb_HR_Recruitment_Human_Approval].[Hr_Recruitment_Status] IN (" + Rec_Round.REVIEW_ROUND
                + ", " + Rec_Round.TEST_ROUND
                + ", " + Rec_Round.INTERVIEW_ROUND
                + ") AND 1=0";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Existing rows are cleared first, since a result with no rows adds none and would not
            // by itself remove earlier ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, this path also loads the lookup tables.
            LoadOtherDm();
        }
        
        public override void LoadOtherDm()
        {
            // Objects built with NoDanhmuc true skip both lookups.
            if (!NoDanhmuc)
            {
                // This checks for the object's own table name. After LoadData or LoadEmptyData
                // that table already exists in DataSet, so the localized load is skipped.
                if (DataSet.Tables.IndexOf("tb_HR_Recruitment_Human_Approval") < 0)
                {
                    System.Data.DataTable _tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "tb_HR_Recruitment_Human_Approval", "FR_AUTO", "FR_KEY");
                }

                if (DataSet.Tables.IndexOf("tb_HR_Recruitment_Round") < 0)
                {
                    // The round table is built by Rec_Round rather than queried here, and is added
                    // only when DataSet has no tb_HR_Recruitment_Round table yet.
                    DataSet.Tables.Add(Rec_Round.GetDataTable(GARRERIAMain));
                }
            }
        }


    }
}
