/*
 * Loads the data behind the Hr_Candidates_Info_New_Temp object: lookup tables for its fields, and
 * candidate rows read from Hr_Candidates_Info_New_Hist. RefreshDm fills the shared DataSet with
 * lookup tables through the main object's TableManager. LoadData and LoadEmptyData query the
 * history table through DbMain into the DataSet table named by TableName, then point DataTable at
 * it. These candidate loads clear DataTable first, so a reload replaces earlier rows rather than
 * adding to them.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New_Temp : GARRERIA.Base.Classes.ObjectBase
    {

        public override void RefreshDm()
        {
            // The base refresh runs first, and this object's own lookups are then added to the
            // same DataSet.
            base.RefreshDm();

            // Each call puts a localized lookup table into DataSet under the given name and
            // returns it. Apart from CompanyInfo below, the returned locals are not used again
            // here, so what matters is that the table ends up in DataSet.
            System.Data.DataTable dt = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_Gender", "1", "");
            System.Data.DataTable dt_2 = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "MTSBasicScale", "1", "");
            System.Data.DataTable dt_3 = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_PaymentMode", "1", "");
            System.Data.DataTable dt_4 = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_IsMarry", "1", "");
            System.Data.DataTable dt_5 = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_bangcap_hn", "1", "");
            System.Data.DataTable dt_6 = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_BANKCODE", "1", "");
            System.Data.DataTable dt_7 = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "HR_TAXAUTHORITY", "1", "");
            string cond = "CompanyType='Ban'";
            // CompanyInfo is loaded through a filtered command, so only rows whose CompanyType is
            // 'Ban' are kept.
            System.Data.DataTable dt_8 = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadTableByCommand(DataSet, "CompanyInfo", "1", "", cond);
            // The table is fetched again from DataSet by name, so the key below is set on the
            // instance that DataSet holds.
            System.Data.DataTable dt_9 = DataSet.Tables["CompanyInfo"];

            System.Data.DataColumn[] Key = new System.Data.DataColumn[1];
            Key[0] = DataSet.Tables["CompanyInfo"].Columns["CompanyID"];
            // Keying on CompanyID lets rows be found with Rows.Find. Setting the key throws if the
            // loaded rows repeat a CompanyID or leave it null.
            dt_9.PrimaryKey = Key;

            System.Data.DataTable Hr_DM_TRANGTHAI_PHONGVAN = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "MTSEmployeePosition", "1", "");
            
            // The condition is reset so the CompanyType filter is not carried into the
            // MTSEmployees_SearchSalary load.
            cond = "";

            System.Data.DataTable MTSEmployees_Temp = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadTableByCommand(DataSet, "MTSEmployees_SearchSalary", "1", "", cond);

            System.Data.DataTable Hr_EmpJobs_New_Temp = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_Win_Cfg_Rpt_S_T", "1", "");

            System.Data.DataTable Hr_Cfg_Workflow_Obj = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_EmpJobs_Tax_Update", "1", "");
            System.Data.DataTable Hr_Cfg_Workflow_Main = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_BANKCODE", "1", "");
            System.Data.DataTable Assignment = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_bangcap_hn", "1", "");
            System.Data.DataTable WorkflowApplication = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_PrepayDayLocked_HN", "1", "1");
            System.Data.DataTable Send = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_workdate_org_cfg", "1", "1");

            System.Data.DataTable Stock_Delivery_Cfg_HR = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_Cfg_Workflow_Obj", "1", "1");
            System.Data.DataTable Stock_Delivery_Cfg_NV_HR = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_SocialRate", "1", "");
            System.Data.DataTable Stock_Delivery_To_Rpt_Cfg_HR = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "Hr_cfg_file_temp", "1", "");

        }

        public override void LoadData()
        {
            // A non-empty id selects the branch driven by the free-form Condittion text. A null id
            // also takes this branch, because null is not equal to "".
            if (CandidatesId != "")
            {
                if (DataTable != null)
                {
                    // Without clearing, rows from an earlier load would stay in the table that
                    // LoadDataSet fills again.
                    DataTable.Clear();
                }

                string sql = @"Select * 
                          From Hr_Candidates_Info_New_Hist 
                          Where {0}";

                // Condittion is inserted verbatim after WHERE, so it must be a complete SQL
                // condition. For example, "CandidatesId = 'C01'" yields "... Where CandidatesId =
                // 'C01'".
                sql = string.Format(sql, Condittion);

                System.Data.Common.DbCommand dbCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
                ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // DataTable is re-read by name so it refers to the table that LoadDataSet filled.
                DataTable = DataSet.Tables[TableName];

                // The CandidatesId key lets callers use Rows.Find. It fails if the condition
                // returned duplicate or null ids.
                DataTable.PrimaryKey = new System.Data.DataColumn[] { DataTable.Columns["CandidatesId"] };
            }
            else
            {
                // Here the id is empty, and it is still bound as a parameter rather than
                // concatenated into the SQL text.
                if (CandidatesId == string.Empty)
                {
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }

                    string sql = @"Select * 
                          From Hr_Candidates_Info_New_Hist 
                          Where CandidatesId = {max} Order By InputDate Desc";

                    // {max} becomes the provider-specific parameter name, which must match the
                    // "CandidatesId" parameter added on the next line.
                    sql = sql.Replace("{max}", ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("CandidatesId"));

                    System.Data.Common.DbCommand dbCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(dbCommand, "CandidatesId", System.Data.DbType.String, CandidatesId);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                    // Unlike the Condittion branch, no primary key is set on the result here.
                    DataTable = DataSet.Tables[TableName];
                }
                else
                {
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }

                    string sql = @"Select * 
                          From Hr_Candidates_Info_New_Hist ";

                    System.Data.Common.DbCommand dbCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
            }
        }

        public override void LoadEmptyData()
        {
            // Because 1 = 0 never holds, the query returns the history table's columns with zero
            // rows.
            string sql = @"Select * 
                          From Hr_Candidates_Info_New_Hist 
                          Where 1 = 0";

            System.Data.Common.DbCommand dbCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                // Clearing first means the result is a truly empty table even when rows were
                // loaded earlier.
                DataTable.Clear();
            }
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // LoadOtherDm runs only after DataTable refers to the freshly loaded empty table.
            LoadOtherDm();
        }
    }
}
