/*
 * Builds the data for a printed construction test report about one test record, chosen by the key
 * passed to the constructor. The constructor loads the header row and its detail rows into a
 * single DataSet, binds that DataSet to the base report output, then calls SetParameter. LoadData
 * fills the display-name columns that the SQL leaves blank. GetParameter answers named report
 * parameters from system variables or from the server clock, and GetPrarameterList gives the names
 * the report asks for.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    public class Rpt_Pr_Construction_Test : GARRERIA.Base.Forms.TransactionOutput
    {
        #region declare variable
        private object Pr_key;
        private DataSet ds;
        private System.ComponentModel.IContainer components=null;
        #endregion

        #region Contructor

        public Rpt_Pr_Construction_Test()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The order matters here: ds must exist before LoadData fills it, and LoadData must run
        /// before SetDataSource so the bound DataSet already holds rows. The tablename argument is
        /// both passed to the base and used as the header table's name inside ds.
        /// </summary>
        public Rpt_Pr_Construction_Test(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain,null,null,tablename,filename,numberblank)
        {
            this.Pr_key= pr_key;
            this.ds = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion

        #region Method

        private void LoadData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            // The empty-string aliases create blank columns that are filled in C# after loading.
            // The LEFT JOINs keep the test row even when a lookup has no match. The organization
            // is matched on the first six characters of PR_DETAIL_ID, so a detail ID "ABC123XYZ"
            // joins organization "ABC123".
            sql = @"select PR_CON.PR_KEY, PR_CON.CONSTRUCTION_ID,PR_CON.CLASSIFY_TEST, '' CLASSIFY_TEST_NAME ,PR_CON.ORGANIZATION_TEST,PR_CON.EMPLOYEE_TEST,PR_CON.OPINION_ORGANIZATION_TEST, PR_CON.EMPLOYEE_ID,PR_CON.EMPLOYEE_OUT,PR_CON.REPRESENTATIVE,PR_CON.COMMENTS,PR_CON.TYPE_ORG_TEST,PR_CON.RESULT_CONSTRUCTION_TEST, DM_CON.CONSTRUCTION_NAME,DM_CON.CONSTRUCTION_TYPE,'' CONSTRUCTION_TYPE_NAME,DM_CON.FORM_INVESTMENT,'' FORM_INVESTMENT_NAME,DM_CON.DATE_MAINTENANCE_FIRSTLY,DM_CON.CYCLE,DM_CON.DESCRIPTION,DM_CON.PR_DETAIL_ID,DM_CON.TIME_START, DM_PR.PR_DETAIL_NAME,DM_ORG.ORGANIZATION_NAME,HR_EMPLOYEE_INFO.EMPLOYEE_NAME from PR_CONSTRUCTION_TEST PR_CON " +
                    "LEFT JOIN DM_CONSTRUCTION DM_CON ON PR_CON.CONSTRUCTION_ID = DM_CON.CONSTRUCTION_ID " +
                    "LEFT JOIN DM_PR_DETAIL DM_PR ON DM_CON.PR_DETAIL_ID = DM_PR.PR_DETAIL_ID " +
                    "LEFT JOIN DM_ORGANIZATION DM_ORG ON LEFT(DM_PR.PR_DETAIL_ID, 6) = DM_ORG.ORGANIZATION_ID " +
                    "LEFT JOIN HR_EMPLOYEE_INFO ON PR_CON.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID " +
                    "WHERE PR_CON.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, Pr_key.ToString());
            // Clearing an existing table stops a repeated load from appending duplicate rows. On
            // the first call from the constructor, ds is new and the table is not there yet.
            if (ds.Tables[this.tablename] != null)
            {
                this.ds.Tables[this.tablename].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, this.tablename);

            // Only the first row gets its classification, construction type and investment form
            // names filled in. The query filters on PR_KEY, so this is the row for the requested
            // key.
            if (ds.Tables[this.tablename].Rows.Count > 0)
            {
                ds.Tables[this.tablename].Rows[0]["CLASSIFY_TEST_NAME"] = Classify_Test_Type.GetClassify_Test_Type(GARRERIAMain, ds.Tables[this.tablename].Rows[0]["CLASSIFY_TEST"].ToString());

                ds.Tables[this.tablename].Rows[0]["CONSTRUCTION_TYPE_NAME"] = Construction_Type.GetConstruction_Type(GARRERIAMain,ds.Tables[this.tablename].Rows[0]["CONSTRUCTION_TYPE"].ToString());

                ds.Tables[this.tablename].Rows[0]["FORM_INVESTMENT_NAME"] = Form_Investment.GetForm_Investment(GARRERIAMain, ds.Tables[this.tablename].Rows[0]["FORM_INVESTMENT"].ToString());

                //Load kết quả kiểm tra
                sql = @"select PR_CONSTRUCTION_TEST_DETAIL.*,DM_CATEGORIES_TEST.CATEGORIES_TEST_NAME,'' RESULT_NAME,'' CO,'' KHONG from PR_CONSTRUCTION_TEST_DETAIL " +
                    " LEFT JOIN DM_CATEGORIES_TEST ON PR_CONSTRUCTION_TEST_DETAIL.CATEGORIES_TEST_ID = DM_CATEGORIES_TEST.CATEGORIES_TEST_ID " +
                    " WHERE PR_CONSTRUCTION_TEST_DETAIL.FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY");

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Detail rows are linked through FR_KEY, which equals the header's PR_KEY. They
                // are loaded into a second table of the same DataSet.
                GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, ds.Tables[this.tablename].Rows[0]["PR_KEY"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "PR_CONSTRUCTION_TEST_DETAIL");

                if (ds.Tables["PR_CONSTRUCTION_TEST_DETAIL"].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["PR_CONSTRUCTION_TEST_DETAIL"].Rows)
                    {
                        // Any RESULT other than CO takes the KHONG branch, including an empty
                        // value or a database null, whose ToString is empty. Each detail row ends
                        // with an "X" in exactly one of the CO or KHONG columns.
                        if (dr["RESULT"].ToString() == Categories_Test_Result.CO)
                        {
                            dr["RESULT_NAME"] = Categories_Test_Result.GetCategories_Test_Result(this.GARRERIAMain, Categories_Test_Result.CO);
                            dr["CO"] = "X";

                        }
                        else 
                        {
                            dr["RESULT_NAME"] = Categories_Test_Result.GetCategories_Test_Result(this.GARRERIAMain, Categories_Test_Result.KHONG);
                            dr["KHONG"] = "X";
                        }

                        dr.EndEdit();
                    }
                }
            }

            
        }
        /// <summary>
        /// The DataSet holds both tables, and DataMember points the report at the header table.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = ds;
            this.DataMember = tablename;
        }
        #endregion
        #region Method

        /// <summary>
        /// Names not matched here return an empty string rather than failing.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "ORGANIZATION_ID":
                    return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
                case "DATE_SERVER":
                    return Functions.GetDateTimeServer(GARRERIAMain).ToString();
                case "DATE_SERVER_TEST":
                // Both names produce the same Vietnamese text date, with no zero padding: day 5
                // and month 3 give "Ngày 5 tháng 3 năm" followed by the year.
                case "DATE_SERVER_TEXT":
                    DateTime dt = Functions.GetDateTimeServer(GARRERIAMain);
                    return "Ngày " + dt.Day.ToString() + " tháng " + dt.Month.ToString() + " năm " + dt.Year.ToString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Danh sách các tham số
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetPrarameterList()
        {
            // DATE_SERVER_TEST is handled by GetParameter but is not in this list.
            ArrayList parameterNames = new ArrayList() { "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER", "ORGANIZATION_ID", "DATE_SERVER","DATE_SERVER_TEXT" };
            return parameterNames;
        }
        #endregion
        #region Dispose method
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
