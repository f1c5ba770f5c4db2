/*
 * Builds a three-level report data set (business partitions, their organisation units, and those
 * units' employees) and binds it to the inherited TransactionOutput report along with company
 * header values. Each full constructor runs LoadData, then SetDataSource, then SetParameter,
 * because the binding reads the tables LoadData has filled into dsreport. When fgdistinct is true,
 * the partition comes from GetOrganName; otherwise it comes from GetDepartmentName, filtered by
 * pr_key when that is non-empty. In both branches, the first partition row selects the
 * organisation codes. These are joined into a quoted list for the employee query, and two
 * DataRelations link the tables by BusPartion and then OrgCode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.MES
{
    public class Rpt_Hr_Vote_Create : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Holds BusPartionTbl, BusPartionNameTbl and EmployeeTbl once LoadData has run;
        /// SetDataSource hands this same instance to the base report.
        /// </summary>
        private DataSet dsreport = null;
        /// <summary>
        /// Chooses the LoadData branch; only the constructor taking a bool sets it, so the pr_key
        /// constructor always takes the else branch.
        /// </summary>
        private bool fgdistinct = false;
        private System.ComponentModel.IContainer components = null;
        string deptcode = string.Empty;
        string orgcode = string.Empty;
        /// <summary>
        /// Stays empty in the distinct constructor; in the other, a non-empty value is quoted into
        /// the partition filter.
        /// </summary>
        object prkey = string.Empty;
        public Rpt_Hr_Vote_Create()
        {
            InitializeComponent();
        }

        public Rpt_Hr_Vote_Create(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key) 
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();

            dsreport = new DataSet();

            prkey = pr_key;

            // LoadData must come first because SetDataSource binds dsreport and the tables must
            // already exist.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Vote_Create(GARRERIAMain ftsmain, string tablename, string filename, int numberblank, bool distinct)
            : base(ftsmain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            fgdistinct = distinct;
            dsreport = new DataSet();

            LoadData();
            SetDataSource();
            SetParameter();
        }

        public void LoadData()
        {
            if (fgdistinct)
            {
                string strSql = SQLHrTrainingRs.SQLString.GetOrganName;

                var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                this.GARRERIAMain.DbMain.LoadDataSet(cmd, dsreport, "BusPartionTbl");

                // The query must return at least one row; only the first row's BusPartion drives
                // the rest of the load.
                deptcode = dsreport.Tables["BusPartionTbl"].Rows[0]["BusPartion"].ToString();


                strSql = SQLHrTrainingRs.SQLString.GetDepartmentName;

                if (deptcode.ToString() != string.Empty)
                {
                    strSql = strSql + SQLHrTrainingRs.SQLSearch.PartionCode_Like;
                }

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                // The BusPartion parameter is added even when the filter fragment was not
                // appended, carrying the code taken from the first row.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "BusPartion", DbType.String, deptcode.ToString());
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, dsreport, "BusPartionNameTbl");
                foreach (DataRow dr in dsreport.Tables["BusPartionNameTbl"].Rows)
                {
                    // Builds a list separated by quote-comma-quote, with embedded single quotes
                    // doubled; for codes A and B this yields A','B',' with a three-character tail.
                    orgcode = orgcode + dr["OrgCode"].ToString().Replace("'", "''") + "','";
                }
                strSql = SQLHrTrainingRs.SQLString.GetEmployeeInfo;

                if (orgcode.ToString() != string.Empty)
                {
                    // Substring drops the trailing three characters, so A','B',' becomes A','B
                    // between the two fragments. It runs only when at least one code was found,
                    // because an empty string would make the length negative.
                    strSql = strSql + SQLHrTrainingRs.SQLSubQuery.OrgCode_InSubQuery + orgcode.ToString().Substring(0, orgcode.ToString().Length - 3) + SQLHrTrainingRs.SQLSearch.EmployeeNo_SubQuery;
                }


                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                this.GARRERIAMain.DbMain.LoadDataSet(cmd, dsreport, "EmployeeTbl");
            }
            else
            {
                string strSql = SQLHrTrainingRs.SQLString.GetDepartmentName;

                if (prkey.ToString() != string.Empty)
                {
                    // Doubling single quotes keeps prkey inside the SQL literal it is concatenated
                    // into.
                    strSql = strSql + SQLHrTrainingRs.SQLSearch.PartionCode_Like + prkey.ToString().Replace("'", "''") + "',";
                }

                var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                this.GARRERIAMain.DbMain.LoadDataSet(cmd, dsreport, "BusPartionTbl");

                deptcode = dsreport.Tables["BusPartionTbl"].Rows[0]["BusPartion"].ToString();


                strSql = SQLHrTrainingRs.SQLString.GetDepartmentName;

                if (deptcode.ToString() != string.Empty)
                {
                    strSql = strSql + SQLHrTrainingRs.SQLSearch.PartionCode_Like;
                }

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                this.GARRERIAMain.DbMain.AddInParameter(cmd, "BusPartion", DbType.String, deptcode.ToString());
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, dsreport, "BusPartionNameTbl");
                foreach (DataRow dr in dsreport.Tables["BusPartionNameTbl"].Rows)
                {
                    orgcode = orgcode + dr["OrgCode"].ToString().Replace("'", "''") + "','";
                }
                strSql = SQLHrTrainingRs.SQLString.GetEmployeeInfo;

                if (orgcode.ToString() != string.Empty)
                {
                    strSql = strSql + SQLHrTrainingRs.SQLSubQuery.OrgCode_InSubQuery + orgcode.ToString().Substring(0, orgcode.ToString().Length - 3) + SQLHrTrainingRs.SQLSearch.EmployeeNo_SubQuery;
                }


                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                this.GARRERIAMain.DbMain.LoadDataSet(cmd, dsreport, "EmployeeTbl");

            }
            // Adding a relation creates a unique constraint on the parent column and a foreign key
            // on the child column. Add throws if BusPartionTbl holds duplicate BusPartion values
            // or a child row has no matching parent.
            System.Data.DataRelation rel = new System.Data.DataRelation("BusPartionTbl", dsreport.Tables["BusPartionTbl"].Columns["BusPartion"], dsreport.Tables["BusPartionNameTbl"].Columns["BusPartion"]);
            dsreport.Relations.Add(rel);
            // Links employees to their organisation unit; OrgCode must be unique in
            // BusPartionNameTbl for this relation to be added.
            rel = new System.Data.DataRelation("BusPartionNameTbl", dsreport.Tables["BusPartionNameTbl"].Columns["OrgCode"], dsreport.Tables["EmployeeTbl"].Columns["OrgCode"]);
            dsreport.Relations.Add(rel);
        }

        public override void SetDataSource()
        {
            this.DataSource = dsreport;
            this.DataSet = dsreport;
            // tablename comes from the constructor through the base, so it should name one of the
            // three tables loaded above.
            this.DataMember = this.tablename;
        }

        /// <summary>
        /// Maps each report parameter name to a trimmed system variable. CompanyAddress reads
        /// CompanyAddress1, and any unlisted name yields an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            string retstr = string.Empty;
            switch (paraname)
            {
                case "CompanyName":
                    return this.GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
                case "CompanyAddress":
                    return this.GARRERIAMain.SystemVars["CompanyAddress1"].ToString().Trim();
                case "CompanyAddressAll":
                    return this.GARRERIAMain.SystemVars["CompanyAddressAll"].ToString().Trim();
                case "CompanyTel":
                    return this.GARRERIAMain.SystemVars["CompanyTel"].ToString().Trim();
                case "CompanyFax":
                    return this.GARRERIAMain.SystemVars["CompanyFax"].ToString().Trim();
                case "CompanyTaxid":
                    return this.GARRERIAMain.SystemVars["CompanyTaxid"].ToString().Trim();
            }
            return "";
        }

        /// <summary>
        /// Returns the same six names that GetParameter handles, in the same order.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList retval = new System.Collections.ArrayList();
            int index = retval.Add("CompanyName");
            int index2 = retval.Add("CompanyAddress");
            int index3 = retval.Add("CompanyAddressAll");
            int index4 = retval.Add("CompanyTel");
            int index5 = retval.Add("CompanyFax");
            int index6 = retval.Add("CompanyTaxid");
            return retval;
        }

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base report
        /// dispose its own resources.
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
