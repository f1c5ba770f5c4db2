using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Summary description for Rpt_Pr_Employee_Salary_Lock.
    /// </summary>
    public class Rpt_Pr_Employee_Salary_Lock : TransactionOutput
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private DateTime M_Fromdate = DateTime.Today;
        private DateTime M_Todate = DateTime.Today;
        private string cpayroll_key = string.Empty;
        /// <summary>
        /// Khởi tạo dataset mặc định để chống lỗi khi chưa set dataSource
        /// </summary>
        private DataSet _ds = new DataSet(); 
        public Rpt_Pr_Employee_Salary_Lock()
        {
            InitializeComponent();
        }
        public Rpt_Pr_Employee_Salary_Lock(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string pr_key )
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            cpayroll_key = pr_key;
            // Data must be loaded before SetParameter, since GetParameter reads the first row of
            // the loaded table.
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public override void SetDataSource()
        {
            
            DataSource = _ds;
            this.DataMember = tablename;
        }
        public override void RunReport()
        {
            try
            {
                LoadData();
                SetDataSource();
                SetParameter();
            }
            catch (Exception exc)
            {
                // Failures are passed to the background exception handler, so RunReport returns
                // normally even when loading fails.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exc);
            }
        }
        public void LoadData()
        {
            
            string sqlCommand = PR_Salary_SqlString._LockPrintSalary;
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@payroll", DbType.String, cpayroll_key);
            // Rows are loaded into the same dataset each run and are not cleared first, so calling
            // RunReport again adds to the table already held.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, _ds, tablename);
        }
        protected override string GetParameter(string paraname)
        {
            // Reads the first row, if any, before any parameter is matched; an empty result set
            // leaves it null.
            DataRow dtrow = _ds.Tables[tablename].Rows.Count > 0 ? _ds.Tables[tablename].Rows[0] : null;
            string user = string.Empty;
            // A missing or null "User_Name" session value is swallowed, so "Username" prints as an
            // empty string instead of failing the report.
            try
            {
                user = GARRERIAMain.SystemVars["User_Name"].ToString();
            }
            catch { }
            switch (paraname)
            {
                // Apart from "Username", each value must be present in SystemVars; a missing key
                // fails instead of printing a blank.
                case "Prn_Empl_Name":
                    return GARRERIAMain.SystemVars["Prn_Empl_Name"].ToString().Trim();
                case "Prn_Empl_ID":
                    return GARRERIAMain.SystemVars["Prn_Empl_ID"].ToString().Trim();
                case "Prn_Job_Title":
                    return GARRERIAMain.SystemVars["Prn_Job_Title"].ToString().Trim();
                case "Prn_Job_Title_Key":
                    return GARRERIAMain.SystemVars["Prn_Job_Title_Key"].ToString().Trim();
                case "Ctitlename":
                    return GARRERIAMain.SystemVars["Ctitlename"].ToString().Trim();
                // "username" and "Username" are separate names with separate sources: the
                // lower-case one reads the "username" session value and is trimmed, the other
                // reads "User_Name" and is not.
                case "username":
                    return GARRERIAMain.SystemVars["username"].ToString().Trim();
                case "Username":
                    return user;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Hàm tuyền tham số. Ý tưởng xử lý Multi Language
        /// </summary>
        /// <returns>
        /// Tuyền ngược Arrayslit tăng tính linh động vì mỗi câu giá trị
        /// của tên tham số là một loại (IsString, IsNunber.....)
        /// </returns>
        public override ArrayList GetPrarameterList()
        {
            // Every name listed here is resolved through GetParameter, so a new name needs a
            // matching case there or it prints as an empty string.
            ArrayList al = new ArrayList();
            al.Add("Ctitlename");
            al.Add("Prn_Empl_Name");
            al.Add("Prn_Empl_ID");
            al.Add("Prn_Job_Title");
            al.Add("Prn_Job_Title_Key");
            al.Add("username");
            al.Add("Username");
            return al;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
