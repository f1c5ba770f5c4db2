/*
 * Builds a printable report of asset rotation rows from the view v_Rpt_Hr_Asset_Rotation_Print,
 * either for one record key or as a distinct set holding the newest record per group. Each data
 * constructor loads rows into a private DataSet, binds that DataSet and the table name as the
 * report's source, then calls the inherited SetParameter. Header values are supplied by name
 * through GetParameter, mostly read from the application's SystemVars, while GetPrarameterList
 * declares which names the report asks for.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;


namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_Hr_Asset_Rotation_Print : TransactionOutput
    {
        /// <summary>
        /// Record key for the single-record query; it stays null when the report is built with the
        /// distinct constructor.
        /// </summary>
        private string pr_key = null;
        private DataSet ds = null;
        /// <summary>
        /// When true, LoadData runs the grouped query that keeps one row per group instead of
        /// filtering by key.
        /// </summary>
        private bool Distinct = false;
        private System.ComponentModel.IContainer components = null;

        public Rpt_Hr_Asset_Rotation_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Data members are set before InitializeComponent, and LoadData runs before SetDataSource,
        /// so the binding points at a DataSet that already holds the table named by tablename.
        /// </summary>
        public Rpt_Hr_Asset_Rotation_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.ds = new DataSet();


            InitializeComponent();
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// pr_key stays null here, so only the Distinct branch of LoadData can load rows; with
        /// distinct false, no query runs and the DataSet is bound with no table in it.
        /// </summary>
        public Rpt_Hr_Asset_Rotation_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.Distinct = distinct;
            this.ds = new DataSet();
            InitializeComponent();
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        public void LoadData()
        {
            string sqlCommand = string.Empty;
            System.Data.Common.DbCommand cmd = null;
            // Both branches fill the same DataSet table, named by tablename, and also expose it
            // through the inherited DataTable property.
            if (this.pr_key != null)
            {
                sqlCommand = "Select * from v_Rpt_Hr_Asset_Rotation_Print where pr_Key = @pr_key";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_Key", DbType.String, this.pr_key);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, this.tablename);

                this.DataTable = ds.Tables[this.tablename];
            }
            if (this.Distinct)
            {
                // The subquery groups rows by every listed column and keeps the largest pr_Key of
                // each group, so rows that match on all of those columns collapse into the one
                // with the highest key; ISNULL puts rows whose ASC_date_return is null into one
                // group together instead of splitting them.
                sqlCommand = "Select *  From v_Rpt_Hr_Asset_Rotation_Print where pr_Key in(select max(pr_Key) from v_Rpt_Hr_Asset_Rotation_Print group by asa_key, transaction_date,asa_date_received, Asa_state_return, Asa_barcode, Asa_key,Asa_date_return,asa_number,Employee_Code,Employee_Name, Position_Code, Position_Name, Department_Code, Department_Name, Departure_Code, Departure_Name, Area_Code, Area_Name, Department2_Type_Code, Department2_Type_Name, Department2_Description, Person_Category_Code, Person_Category_Name, Isdummy, Employee_Status_Code, Employee_Status_Name, Cost_Type_Code,Cost_Type_Name, Ass_Code, Ass_Name, Ass_Serial, Ass_Model, Ass_Catalog, (ISNULL(ASC_date_return,'20000101')))";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, this.tablename);

                this.DataTable = ds.Tables[this.tablename];
            }
        }

        /// <summary>
        /// The report reads its rows from the table named tablename inside ds, which LoadData
        /// filled.
        /// </summary>
        public override void SetDataSource()
        {

            this.DataSource = ds;
            this.DataMember = this.tablename;
        }
        /// <summary>
        /// Maps each report parameter name to its text; names with no case here, such as
        /// p_Report_Department_Key and p_Report_Date, fall through to an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "p_Report_Name":
                    return ((object)this.GARRERIAMain.SystemVars["p_Report_Name"]).ToString().Trim();
                case "p_Report_Company":
                    return ((object)this.GARRERIAMain.SystemVars["p_CompanyName"]).ToString().Trim();
                case "p_Report_Address":
                    return ((object)this.GARRERIAMain.SystemVars["p_CompanyAddress"]).ToString().Trim();
                case "p_Report_Code":
                    return ((object)this.GARRERIAMain.SystemVars["p_Company_Code"]).ToString().Trim();
                case "p_Report_Period":
                    return ((object)this.GARRERIAMain.SystemVars["p_Report_Period"]).ToString().Trim();
                case "p_Report_FilterBy":
                    return ((object)this.GARRERIAMain.SystemVars["p_Report_FilterBy"]).ToString().Trim();
                case "p_Report_Division_Key":
                    return ((object)this.GARRERIAMain.SystemVars["p_Division_Key"]).ToString().Trim();
                case "p_Report_ToDate":
                    // Builds a localized date from today's parts, each separated by a space: for
                    // day 5 and month 3 the result reads "<MSG_00226> 5 <MSG_00227> 3 <MSG_00228>
                    // <year>". Only slots 0 to 10 are filled, and string.Concat adds nothing for
                    // the null slots left at the end.
                    string[] temp_ForDate10 = new string[15];
                    temp_ForDate10[0] = this.GARRERIAMain.MsgManager.Localize("MSG_00226");
                    temp_ForDate10[1] = " ";
                    temp_ForDate10[2] = System.DateTime.Today.Day.ToString();
                    temp_ForDate10[3] = " ";
                    temp_ForDate10[4] = this.GARRERIAMain.MsgManager.Localize("MSG_00227");
                    temp_ForDate10[5] = " ";
                    temp_ForDate10[6] = System.DateTime.Today.Month.ToString();
                    temp_ForDate10[7] = " ";
                    temp_ForDate10[8] = this.GARRERIAMain.MsgManager.Localize("MSG_00228");
                    temp_ForDate10[9] = " ";
                    temp_ForDate10[10] = System.DateTime.Today.Year.ToString();
                    return string.Concat(temp_ForDate10);
                // Passes the employee key from SystemVars to GetEmployee_Name and returns that
                // name.
                case "p_Report_Asset_Name":
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, ((object)this.GARRERIAMain.SystemVars["p_Report_Employee_Key"]).ToString().Trim());
                case "p_Report_Position_Name":
                    // The position is looked up for the same employee key, as of today's date.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, ((object)this.GARRERIAMain.SystemVars["p_Report_Employee_Key"]).ToString().Trim(), System.DateTime.Today);
            }

            return "";
        }

        /// <summary>
        /// Lists the parameter names the report requests; each name is resolved through
        /// GetParameter, and the indexes returned by Add are not used.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList alistPrarameter = new System.Collections.ArrayList();
            int prr0 = alistPrarameter.Add("p_Report_Name");
            int prr1 = alistPrarameter.Add("p_Report_Company");
            int prr4 = alistPrarameter.Add("p_Report_Period");
            int prr5 = alistPrarameter.Add("p_Report_FilterBy");
            int prr7 = alistPrarameter.Add("p_Report_Address");
            int prr8 = alistPrarameter.Add("p_Report_Code");
            int prr9 = alistPrarameter.Add("p_Report_Division_Key");
            int prr10 = alistPrarameter.Add("p_Report_Department_Key");
            int prr11 = alistPrarameter.Add("p_Report_ToDate");
            int prr12 = alistPrarameter.Add("p_Report_Date");
            int prr15 = alistPrarameter.Add("p_Report_Asset_Name");
            int prr20 = alistPrarameter.Add("p_Report_Position_Name");

            return alistPrarameter;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

}
