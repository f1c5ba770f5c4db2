/*
 * Builds a report data source by running a stored procedure for a list of employees and a year. It
 * then fills report parameters from system variables and today's date. The constructor and
 * RunReport follow the same order: load into rptdata, bind it as DataSource, then set the
 * parameters. GetPrarameterList names the parameters, and GetParameter returns a string value for
 * each name.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Forms;
using System.Data.Common;


namespace GARRERIA.HRMUI.PIT
{
    #region DevEpress

   public class Rpt_Pr_Pit_Proxy : TransactionOutput
    {
        /// <summary>
        /// Created on the first LoadData call and reused by later calls, such as from RunReport, so
        /// the report stays bound to the same DataSet object.
        /// </summary>
        DataSet rptdata = null;
        private short year = 0;
        private IContainer components = null;
        /// <summary>
        /// Passed unchanged to the procedure as one string parameter, so a whole list of employees
        /// travels in a single value.
        /// </summary>
        string list_employee_id = string.Empty;
        #region constructor
        public Rpt_Pr_Pit_Proxy()
        {
            InitializeComponent();
        }
        /// <summary>
        /// LoadData must run before SetDataSource, because rptdata is null until LoadData creates
        /// it.
        /// </summary>
        public Rpt_Pr_Pit_Proxy(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string list_employee_id,short yeardata) 
                     : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.list_employee_id = list_employee_id;
            this.year = yeardata;
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion
        #region data
        public  override void SetDataSource()
        {
            this.DataSource = rptdata;
            // DataMember picks a table of rptdata by the name given to the constructor, while
            // LoadData puts the rows in the table PKRS_Draft_Proxy.
            this.DataMember = tablename;
        }
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public void LoadData()
        {
            if (rptdata == null)
            {
                 rptdata = new DataSet("Head");
            }
            string strSql = string.Empty;
            // The five parts join into "EXEC Pkg_Pr_Custom.Proc_Pr_Pit_Proxy p1,p2,0". The
            // parameter markers come from BuildParameterName, and the trailing 0 is a literal
            // third argument.
            string[] list_Temp = new string[5];
            list_Temp[0] = "EXEC Pkg_Pr_Custom.Proc_Pr_Pit_Proxy ";
            list_Temp[1] = GARRERIAMain.BuildParameterName("pCompany_Code");
            list_Temp[2] = ",";
            list_Temp[3] = GARRERIAMain.BuildParameterName("pList_Employee_Id");
            list_Temp[4] = ",0";
            strSql = string.Concat(list_Temp);
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "pCompany_Code", System.Data.DbType.AnsiString, year);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "pList_Employee_Id", System.Data.DbType.String, list_employee_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, rptdata, "PKRS_Draft_Proxy");
            DataTable dt = rptdata.Tables["PKRS_Draft_Proxy"];
            DataTable tbl = dt;
            // Setting the key throws if the result holds duplicate or null Employee_Id values, so
            // the procedure must return one row per employee.
            tbl.PrimaryKey = new DataColumn[] { dt.Columns["Employee_Id"] };
            foreach (DataRow r in dt.Rows)
            {
                // Overwrites Custom_Group_Code with the upper-cased name, so "Nguyen Van An"
                // becomes "NGUYEN VAN AN". EndEdit then commits each row's change.
                r["Custom_Group_Code"] = r["Employee_Name"].ToString().ToUpper();
                r.EndEdit();
            }
        }
        #endregion
        #region GetPara
        protected override string GetParameter(string paraname)
        {
            // Each known name maps to a trimmed system variable, pNotaryMonth is built from
            // today's date, and any other name returns an empty string.
            if (paraname == "pYear")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("pYear").ToString().Trim();
            }
            if (paraname == "pSignator1")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("PRSPRO_RECEIVED").ToString().Trim();
            }
            if (paraname == "pNotaryDay")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("PRSPRO_CENTER_DAY").ToString().Trim();
            }
            if (paraname == "pSignator")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("PRSPRO_CENTER").ToString().Trim();
            }
            if (paraname == "pNotaryPosition")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("NK_VBTUNGAYTHUA_CHUCDANH").ToString().Trim();
            }
            if (paraname == "pNotaryMonth")
            {
                // Three localized labels alternate with today's day, month and year, each joined
                // by a space. On day 5 of month 3, this gives label1 + " 5 " + label2 + " 3 " +
                // label3 + " " + year.
                string[] list_Temp = new string[6];
                list_Temp[0] = GARRERIAMain.MsgManager.Localize("S100401157");
                list_Temp[1] = @" " + DateTime.Today.Day.ToString();
                list_Temp[2] = @" " + GARRERIAMain.MsgManager.Localize("S100401158");
                list_Temp[3] = @" " + DateTime.Today.Month.ToString();
                list_Temp[4] = @" " + GARRERIAMain.MsgManager.Localize("S100401159");
                list_Temp[5] = @" " + DateTime.Today.Year.ToString();
                return string.Concat(list_Temp);
            }
            return "";
        }
        #endregion
        #region get paralist
        public override ArrayList GetPrarameterList()
        {
            // Lists the same six names GetParameter answers; the indexes returned by Add are not
            // used.
            ArrayList lstPara = new ArrayList();
            int a = lstPara.Add("pYear");
            int b = lstPara.Add("pSignator1");
            int c = lstPara.Add("pSignator");
            int d = lstPara.Add("pNotaryPosition");
            int e = lstPara.Add("pNotaryDay");
            int f = lstPara.Add("pNotaryMonth");
            return lstPara;
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
    #endregion
}
