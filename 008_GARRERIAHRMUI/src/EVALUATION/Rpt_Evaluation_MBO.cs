/*
 * Builds the data for an MBO evaluation report and hands it to the TransactionOutput base. Each
 * full constructor runs the same sequence: create dsMain, LoadData fills it by running named
 * queries through GARRERIAMain.DbMain, SetDataSource points the base at it, and SetParameter
 * follows. With distinct set, LoadData loads grouped employee tables and runs one child query per
 * row; otherwise it loads a single record chosen by pr_key and job_tran_id. Relations are then
 * added between parent and child tables. GetParameter answers report parameter names from system
 * variables.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class Rpt_Evaluation_MBO : TransactionOutput
    {
        /// <summary>
        /// Holds every table LoadData fills and is the source SetDataSource publishes. It is
        /// created only in the two full constructors, so after the parameterless one it stays null.
        /// </summary>
        private DataSet dsMain;
        /// <summary>
        /// Chooses the grouped branch of LoadData. The pr_key constructor never sets it, so it
        /// keeps its default of false there and takes the single-record branch.
        /// </summary>
        private bool distinct;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read only in the single-record branch. The "9968" case passes it to Guid.Parse, so there
        /// it must be GUID text or a FormatException is thrown.
        /// </summary>
        private string prkey = string.Empty;
        /// <summary>
        /// Compared with the literals "2280" and "9968" to pick which single-record query set runs.
        /// </summary>
        private string job_tran_id = string.Empty;

        public Rpt_Evaluation_MBO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills and binds the report for one record identified by pr_key. LoadData must run before
        /// SetDataSource, because SetDataSource publishes whatever dsMain holds at that moment.
        /// </summary>
        public Rpt_Evaluation_MBO(GARRERIAMain garreriaMain, String tablename, String filename, int numberblank, String pr_key, string job_tran_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            dsMain = new DataSet();
            prkey = pr_key;
            this.job_tran_id = job_tran_id;
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Loads the grouped form when distinct is true. prkey stays empty here, which works only
        /// because the grouped branch never reads it.
        /// </summary>
        public Rpt_Evaluation_MBO(GARRERIAMain garreriaMain, String tablename, String filename, int numberblank, bool distinct, string job_tran_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            this.distinct = distinct;
            dsMain = new DataSet();
            this.job_tran_id = job_tran_id;
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Runs every query into dsMain under fixed table names, then links those tables. Each
        /// query is requested by passing its name string to GetSqlStringCommand. The first load
        /// always goes into the table named by tablename, which SetDataSource later uses as
        /// DataMember.
        /// </summary>
        public void LoadData()
        {
            String sqlCommand = String.Empty;
            DbCommand dbCommand = null;
            sqlCommand = "sql_Rpt_Evaluation_Mbo";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, tablename);
            // The grouped path loads a group table and a detail table, then runs one child query
            // for each row of each.
            if (distinct)
            {
                //Load data for report group employee
                sqlCommand = "sql_Rpt_Evaluation_Mbo_Group_Employee";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_Evaluation_Info_Emp_Group_Rpt");
                sqlCommand = "sql_Rpt_Evaluation_Mbo_Group_Employee_Detail";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_KPI_Emp_Rate_Rpt");
                if (dsMain.Tables["Mbo_Evaluation_Info_Emp_Group_Rpt"].Rows.Count > 0)
                {
                    // The command text is joined from seven pieces once, before the loop, and
                    // reused for every row; only the PR_KEY parameter changes between runs.
                    string[] arr_sql = new string[7];
                    arr_sql[0] = "sql_Rpt_Evaluation_Develop_And_Training_Emp_Group_Rpt";
                    arr_sql[1] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Develop_And_Training_From_Date_Where", "Tu ngay : {0}");
                    arr_sql[2] = "{0} {1} {2} 1=1 ";
                    arr_sql[3] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Develop_And_Training_To_Date_Where", "Den ngay : {0}");
                    arr_sql[4] = "{0} {1} {2} 1=1 ";
                    arr_sql[5] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Evaluation_Result_From_Date_Where", "Tu ngay : {0}");
                    arr_sql[6] = "Mbo_KPI_Emp_Rate_Rpt";
                    sqlCommand = String.Concat(arr_sql);
                    // Each pass loads into the same table name. For example, three group rows
                    // produce three queries, and all of their rows land in
                    // Mbo_Evaluation_Develop_And_Training_Emp_Group_Rpt.
                    foreach (DataRow groupRow in dsMain.Tables["Mbo_Evaluation_Info_Emp_Group_Rpt"].Rows)
                    {
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                        // PRO_KEY is converted to text and then parsed, so a null value (which
                        // becomes empty text) or any non-GUID value makes Guid.Parse throw.
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, Guid.Parse(groupRow["PRO_KEY"].ToString()));
                        GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_Evaluation_Develop_And_Training_Emp_Group_Rpt");
                    }
                }
                if (dsMain.Tables["Mbo_KPI_Emp_Rate_Rpt"].Rows.Count > 0)
                {
                    string[] arr_sql = new string[7];
                    arr_sql[0] = "sql_Rpt_Evaluation_Evaluation_Result_Emp_Group_Rpt";
                    arr_sql[1] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Develop_And_Training_From_Date_Where", "Tu ngay : {0}");
                    arr_sql[2] = "{0} {1} {2} 1=1 ";
                    arr_sql[3] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Develop_And_Training_To_Date_Where", "Den ngay : {0}");
                    arr_sql[4] = "{0} {1} {2} 1=1 ";
                    arr_sql[5] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Evaluation_Result_From_Date_Where", "Tu ngay : {0}");
                    arr_sql[6] = "Mbo_Evaluation_Info_Emp_Group_Rpt";
                    sqlCommand = String.Concat(arr_sql);
                    // Mirrors the group loop, but it is keyed by detail rows and fills the
                    // evaluation-result table.
                    foreach (DataRow detailRow in dsMain.Tables["Mbo_KPI_Emp_Rate_Rpt"].Rows)
                    {
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, Guid.Parse(detailRow["PRO_KEY"].ToString()));
                        GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_Evaluation_Evaluation_Result_Emp_Group_Rpt");
                    }
                }

                // Like the two blocks above, this step runs only when the detail query returned
                // rows.
                if (dsMain.Tables["Mbo_KPI_Emp_Rate_Rpt"].Rows.Count > 0)
                {
                sqlCommand = "sql_Rpt_Emp_Select_Mainback";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // Only the first detail row is used: its type, From_date and To_date become the
                // filters for the Mainback query.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Emp_Type", DbType.String, dsMain.Tables["Mbo_KPI_Emp_Rate_Rpt"].Rows[0]["type"].ToString());
                // The date goes through ToString and then Convert.ToDateTime, so the round trip
                // depends on the current culture parsing its own output.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "From_date", DbType.DateTime, Convert.ToDateTime(dsMain.Tables["Mbo_KPI_Emp_Rate_Rpt"].Rows[0]["From_date"].ToString()));
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "To_date", DbType.DateTime, Convert.ToDateTime(dsMain.Tables["Mbo_KPI_Emp_Rate_Rpt"].Rows[0]["To_date"].ToString()));
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_Emp_Select_Mainback_Rpt");
                }
            }
            else
            {
                // Names the table whose first row feeds the Mainback query further down. Only the
                // two job_tran_id cases below set it.
                String type = String.Empty;
                sqlCommand = "sql_Rpt_Evaluation_Mbo_Info";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                string jobTranId = job_tran_id;
                // Loads the info query into the group table, then runs the
                // development-and-training query for the same key. Rows[0] throws
                // IndexOutOfRangeException if the info query returned no rows.
                if (jobTranId == "2280")
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_key", DbType.Guid, prkey);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_Evaluation_Info_Emp_Group_Rpt");
                    type = "Mbo_Evaluation_Info_Emp_Group_Rpt";
                    DataRow rowType = dsMain.Tables["Mbo_Evaluation_Info_Emp_Group_Rpt"].Rows[0];
                    string[] arr_sql = new string[7];
                    arr_sql[0] = "sql_Rpt_Evaluation_Develop_And_Training_Emp_Group_Rpt";
                    arr_sql[1] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Develop_And_Training_From_Date_Where", "Tu ngay : {0}");
                    arr_sql[2] = "{0} {1} {2} 1=1 ";
                    arr_sql[3] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Develop_And_Training_To_Date_Where", "Den ngay : {0}");
                    arr_sql[4] = "{0} {1} {2} 1=1 ";
                    arr_sql[5] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Evaluation_Result_From_Date_Where", "Tu ngay : {0}");
                    arr_sql[6] = "Mbo_Evaluation_Info_Rpt";
                    sqlCommand = String.Concat(arr_sql);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_key", DbType.Guid, prkey);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_Evaluation_Develop_And_Training_Emp_Group_Rpt");
                }
                else if (jobTranId == "9968")
                {
                    // Runs the same info query as the branch above, but binds the key as PRO_KEY
                    // parsed to a Guid and loads the result into the KPI table instead of the
                    // group table.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRO_KEY", DbType.Guid, Guid.Parse(prkey));
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_KPI_Emp_Rate_Rpt");
                    type = "Mbo_KPI_Emp_Rate_Rpt";
                    DataRow rowType = dsMain.Tables["Mbo_KPI_Emp_Rate_Rpt"].Rows[0];
                    string[] arr_sql = new string[7];
                    arr_sql[0] = "sql_Rpt_Evaluation_Evaluation_Result_Emp_Group_Rpt";
                    arr_sql[1] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Develop_And_Training_From_Date_Where", "Tu ngay : {0}");
                    arr_sql[2] = "{0} {1} {2} 1=1 ";
                    arr_sql[3] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Develop_And_Training_To_Date_Where", "Den ngay : {0}");
                    arr_sql[4] = "{0} {1} {2} 1=1 ";
                    arr_sql[5] = GARRERIAMain.ResourceManager.GetLocalizedText("sql_Rpt_Evaluation_Result_From_Date_Where", "Tu ngay : {0}");
                    arr_sql[6] = "Mbo_Evaluation_Info_Rpt";
                    sqlCommand = String.Concat(arr_sql);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_key", DbType.Guid, prkey);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_Evaluation_Evaluation_Result_Emp_Group_Rpt");
                }
                // Shared by both single-record cases. It reads type, From_date and To_date from
                // the first row of the table named by type.
                sqlCommand = "sql_Rpt_Emp_Select_Mainback";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Emp_Type", DbType.String, dsMain.Tables[type].Rows[0]["type"].ToString());
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "From_date", DbType.DateTime, Convert.ToDateTime(dsMain.Tables[type].Rows[0]["From_date"].ToString()));
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "To_date", DbType.DateTime, Convert.ToDateTime(dsMain.Tables[type].Rows[0]["To_date"].ToString()));
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, "Mbo_Emp_Select_Mainback_Rpt");
            }
            // Tables that were never loaded come back as null, so each relation is added only when
            // both its parent and child tables exist.
            if (dsMain.Tables["Mbo_Evaluation_Info_Emp_Group_Rpt"] != null)
            {
                if (dsMain.Tables["Mbo_Evaluation_Develop_And_Training_Emp_Group_Rpt"] != null)
                {
                    // Passing true makes the relation create constraints: parent PRO_KEY values
                    // must be unique, and every child PR_KEY must match a parent. Data that breaks
                    // either rule, or key columns of different types, makes Relations.Add throw.
                    DataRelation relation_DandT = new DataRelation("mbo_d_and_t_por_emp",
                                                        dsMain.Tables["Mbo_Evaluation_Info_Emp_Group_Rpt"].Columns["PRO_KEY"], dsMain.Tables["Mbo_Evaluation_Develop_And_Training_Emp_Group_Rpt"].Columns["PR_KEY"], true);
                    dsMain.Relations.Add(relation_DandT);
                }
            }
            if (dsMain.Tables["Mbo_KPI_Emp_Rate_Rpt"] != null)
            {
                if (dsMain.Tables["Mbo_Evaluation_Evaluation_Result_Emp_Group_Rpt"] != null)
                {
                    // Links each KPI row to its evaluation-result rows, under the same constraint
                    // rules as the relation above.
                    DataRelation relation_Result = new DataRelation("mbo_result_por_emp",
                                                        dsMain.Tables["Mbo_KPI_Emp_Rate_Rpt"].Columns["PRO_KEY"], dsMain.Tables["Mbo_Evaluation_Evaluation_Result_Emp_Group_Rpt"].Columns["PR_KEY"], true);
                    dsMain.Relations.Add(relation_Result);
                }
            }
        }

        /// <summary>
        /// Sets DataSource and DataSet to the same dsMain, and uses the table loaded first in
        /// LoadData as the default member.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = dsMain;
            DataSet = dsMain;
            DataMember = tablename;
        }

        /// <summary>
        /// Maps each report parameter name to a trimmed system variable. emergency_en and any
        /// unknown name both return an empty string.
        /// </summary>
        protected override String GetParameter(String paraname)
        {
            switch (paraname)
            {
                case "report_title":
                    return GARRERIAMain.SystemVars.GetSystemVar("report_title").ToString().Trim();
                case "report_title_en":
                    // The English title is read from a system variable whose key differs from the
                    // parameter name.
                    return GARRERIAMain.SystemVars.GetSystemVar("report_title_en_Rpt_Emp_Gender_Distribution_Unit").ToString().Trim();
                case "name_company":
                    return GARRERIAMain.SystemVars.GetSystemVar("name_company").ToString().Trim();
                case "name_company_en":
                    return GARRERIAMain.SystemVars.GetSystemVar("name_company_en").ToString().Trim();
                case "gender":
                    return GARRERIAMain.SystemVars.GetSystemVar("gender_screen").ToString().Trim();
                case "gender_en":
                    return GARRERIAMain.SystemVars.GetSystemVar("gender_screen_en").ToString().Trim();
                case "emergency":
                    return GARRERIAMain.SystemVars.GetSystemVar("emergency_report").ToString().Trim();
                case "emergency_en":
                    return string.Empty;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists the seven parameter names the base asks GetParameter for. GetParameter also
        /// answers emergency_en, which this list does not include.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameters = new ArrayList();

            int index = parameters.Add("report_title");
            int indexEn = parameters.Add("report_title_en");
            int indexCompany = parameters.Add("name_company");
            int indexCompanyEn = parameters.Add("name_company_en");
            int gender_model = parameters.Add("gender");
            int gender_model_en = parameters.Add("gender_en");
            int emergency = parameters.Add("emergency");

            return parameters;
        }

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container that Dispose later releases. Every constructor calls
        /// this before any loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
