/*
 * Builds the data set for a digital plan report and hands it to the report base class. The
 * constructor fills the data set through LoadData and then binds it and its parameters. LoadData
 * reads a project header into RPTGROUP, then its plan rows (RPTINIT), checked plan list rows
 * (RPTPROTASK) and same-month department plan rows (RPTASSJOBS). Each RPTASSJOBS row gets a status
 * code by comparing it with the project list row for the same employee. Two relations tie the
 * header key to RPTINIT and RPTPROTASK, and GetParameter supplies header values from system
 * variables.
 */
using System;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Rpt_Dg_Plan_Import : TransactionOutput
    {
        #region Contructor
        /// <summary>
        /// Project key to report on; LoadData overwrites it with the key of the header row it
        /// actually loaded.
        /// </summary>
        private string pr_key;
        /// <summary>
        /// Holds every table the report reads; it is the object assigned to DataSource.
        /// </summary>
        DataSet _ds;
        /// <summary>
        /// Reused for each query in LoadData, so it only refers to the most recent command.
        /// </summary>
        DbCommand _cmd;
        bool distinct;
        /// <summary>
        /// Container released in Dispose.
        /// </summary>
        private IContainer components;
        
        /// <summary>
        /// Loads the project given by pr_key; a null or empty key falls back to the latest project.
        /// LoadData must run before SetDataSource, because binding assigns the already filled _ds.
        /// </summary>
        public Rpt_Dg_Plan_Import(GARRERIAMain garreriaMain, string filename, int numberblank, string pr_key)
            :
            base(garreriaMain, null, null, "RPTGROUP", filename, numberblank)
        {
            this.pr_key = pr_key;
            this._ds = new DataSet();
            this.InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Leaves pr_key null, so LoadData always reads the latest project.
        /// </summary>
        public Rpt_Dg_Plan_Import(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            :
            base(garreriaMain, null, null, "RPTGROUP", filename, numberblank)
        {
            this.distinct = distinct;
            this._ds = new DataSet();
            this.InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }
        #endregion
        #region Funciton
        public void LoadData(DataTable data)
        {
            string strSQL = string.Empty;
            string strcreate_by_emp = "";
            DataRow dr = null;
            // A null or empty key goes to the latest project procedure, while any other key reads
            // that project; both fill RPTGROUP.
            if(pr_key!=null)
            {
                if(!string.IsNullOrEmpty(pr_key.ToString()))
                {
                   strSQL= "SPC_HRM_DIGITAL_PROJECT_READ";
                   _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                   GARRERIAMain.DbMain.AddInParameter(_cmd, "@pr_key", DbType.String, pr_key);
                   GARRERIAMain.DbMain.LoadDataSet(_cmd, _ds, "RPTGROUP");
                } else
                {
                    strSQL = "SPC_HRM_DIGITAL_PROJECT_READ_LATEST";
                    _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    GARRERIAMain.DbMain.LoadDataSet(_cmd, _ds, "RPTGROUP");
                }
            } else
            {
                strSQL = "SPC_HRM_DIGITAL_PROJECT_READ_LATEST";
                _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(_cmd, _ds, "RPTGROUP");
            }
            // Adopts the first header row's key so every later query filters on the loaded
            // project. If no header row comes back, dr stays null and pr_key keeps its null or
            // empty value.
            if (_ds.Tables[tablename].Rows.Count > 0)
            {
                dr = _ds.Tables[tablename].Rows[0];
                pr_key = dr["pr_key"].ToString();
            }
            // With no key, the always false "1=2" makes the plan query return no rows instead of
            // matching every row.
            string innerwhere = string.IsNullOrEmpty(pr_key) ? "1=2" : "tal.pr_key=@pr_key";
            // An APPROVED header shows all active rows. Any other status, or no header, also
            // requires status CHECKED; this suffix is appended to both plan queries below.
            strcreate_by_emp = dr != null && dr["pr_status"].ToString() == "APPROVED" ? " and (active = 1)" : " and (active = 1) and (status = 'CHECKED')";
          
            // Replaces the creator's employee id in the header row with the full name from the
            // first row the employee lookup returns.
            if (dr != null && !string.IsNullOrEmpty(dr["create_by_emp"].ToString()))
            {
                strSQL = "SPC_HRM_EMPLOYEE_READ_ID";
                _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(_cmd, "@emp_id", DbType.String, dr["create_by_emp"].ToString());
                dr["create_by_emp"] = GARRERIAMain.DbMain.LoadDataTable(_cmd, "emp_information").Rows[0]["emp_fullname_vn"];
            }

            // The extra filter follows the closing parenthesis, giving "where (tal.pr_key=@pr_key)
            // and (active = 1) ... order by emp_id".
            string[] strsArray = new string[5];
            strsArray[0] = "select tal.* from HRM_DIGITAL_PLAN tal with (nolock) where (";
            strsArray[1] = innerwhere;
            strsArray[2] = ")";
            strsArray[3] = strcreate_by_emp;
            strsArray[4] = " order by emp_id";
            
            string strSQLinit = string.Concat(strsArray);
            
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLinit);
            GARRERIAMain.DbMain.AddInParameter(_cmd, "@pr_key", DbType.String, pr_key);

            DataTable dtinit = GARRERIAMain.DbMain.LoadDataTable(_cmd, "RPTINIT");

            // Fills plan_period from the dates. A start "A" and end "B" give "A - B", a start only
            // gives "A - ...", an end only gives " - B", and neither gives "".
            foreach (DataRow ti in dtinit.Rows)
            {
                bool hasFrom = ti["start_date"].ToString() != "";
                bool hasTo = ti["end_date"].ToString() != "";
                if (hasFrom || hasTo)
                {
                    ti["plan_period"] = string.Concat(ti["start_date"].ToString(), " - ", hasTo ? ti["end_date"].ToString() : "...");
                }
                else
                {
                    ti["plan_period"] = "";
                }
            }

            // Adding a second table named RPTINIT to the data set would throw, so the table is
            // added only when that name is absent.
            if (!_ds.Tables.Contains("RPTINIT"))
            {
                _ds.Tables.Add(dtinit);
            }

            // Same key rule as the plan table, but for the plan list alias tlm; these rows must
            // also have status CHECKED.
            innerwhere = string.IsNullOrEmpty(pr_key) ? "1=2" : "tlm.pr_key=@pr_key";

            string[] strsArrays = new string[5];
            strsArrays[0] = "select tlm.* from HRM_DIGITAL_PLAN_LIST tlm with (nolock) where (";
            strsArrays[1] = innerwhere;
            strsArrays[2] = ") and (tlm.status ='CHECKED')";
            strsArrays[3] = strcreate_by_emp;
            strsArrays[4] = " order by emp_id";

            string strSQLs = string.Concat(strsArrays);

            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLs);
            GARRERIAMain.DbMain.AddInParameter(_cmd, "@pr_key", DbType.String, pr_key);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, _ds, "RPTPROTASK");

            // Gates the next two queries through the literal test "'<strplanwhere>' = ''". With a
            // header the test becomes '' = '', which is true. Without one it becomes '1=2' = '',
            // so no rows return.
            string strplanwhere = dr != null ? string.Empty : "1=2";

            string[] strsPlan = new string[9];
            // Selects the department's CHECKED plan list rows for the header's year and month,
            // regardless of project key.
            strsPlan[0] = "select tlm.* from HRM_DIGITAL_PLAN_LIST tlm with (nolock) where tlm.plan_year = ";
            strsPlan[1] = GARRERIAMain.DbMain.BuildParameterName("plan_year");
            strsPlan[2] = " and tlm.plan_month = ";
            strsPlan[3] = GARRERIAMain.DbMain.BuildParameterName("plan_month");
            strsPlan[4] = " and tlm.dept_id = ";
            strsPlan[5] = GARRERIAMain.DbMain.BuildParameterName("dept_id");
            strsPlan[6] = " and tlm.status = @status and '";
            strsPlan[7] = strplanwhere;
            strsPlan[8] = "' = '' order by tlm.emp_id";

            strSQL = string.Concat(strsPlan);
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Without a header these parameters are empty strings; the gate above already excludes
            // every row.
            GARRERIAMain.DbMain.AddInParameter(_cmd, "plan_year", DbType.String, dr != null ? dr["plan_year"].ToString() : string.Empty);
            GARRERIAMain.DbMain.AddInParameter(_cmd, "plan_month", DbType.String, dr != null ? dr["plan_month"].ToString() : string.Empty);
            GARRERIAMain.DbMain.AddInParameter(_cmd, "status", DbType.String, Job_Tran_Status.CHECKED);
            GARRERIAMain.DbMain.AddInParameter(_cmd, "dept_id", DbType.String, dr != null ? dr["dept_id"].ToString() : string.Empty);
            DataTable dtassessorjobs = GARRERIAMain.DbMain.LoadDataTable(_cmd, "RPTASSJOBS");

            // Project list rows for this key and plan year; they supply the per-employee status
            // compared below.
            strSQL = string.Concat("select * from HRM_DIGITAL_PROJECT_LIST with (nolock) where pr_key = @pr_key and plan_year = @plan_year and '", strplanwhere, "' = ''");
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(_cmd, "pr_key", DbType.String, pr_key);
            GARRERIAMain.DbMain.AddInParameter(_cmd, "plan_year", DbType.String, dr != null ? dr["plan_year"].ToString() : string.Empty);
            DataTable dtproject = GARRERIAMain.DbMain.LoadDataTable(_cmd, "RPTPROJECTLIST");

            // For each department plan row, takes the matching employee's project list row with
            // the lowest id. Both APPROVED gives plan_status 2, both CHECKED gives 1, and any
            // other pair gives 0. Each case copies hrm_status into tal_status, and rows with no
            // match are left unchanged.
            foreach (DataRow dt in dtassessorjobs.Rows)
            {
                // Quotes inside emp_id are doubled so the DataTable.Select filter string stays
                // well formed.
                DataRow[] drs = dtproject.Select(string.Concat("emp_id = '", dt["emp_id"].ToString().Replace("'", "''"), "'"), "id");

                if (drs.Length != 0)
                {
                    if (drs[0]["status"].ToString() == Job_Tran_Status.APPROVED)
                    {
                        if (dt["status"].ToString() == Job_Tran_Status.APPROVED)
                        {
                            dt["plan_status"] = 2;
                            dt["tal_status"] = drs[0]["hrm_status"];
                            continue;
                        }
                    }

                    if (drs[0]["status"].ToString() == Job_Tran_Status.CHECKED)
                    {
                        if (dt["status"].ToString() == Job_Tran_Status.CHECKED)
                        {
                            dt["plan_status"] = 1;
                            dt["tal_status"] = drs[0]["hrm_status"];
                            continue;
                        }
                    }
                    dt["plan_status"] = 0;
                    dt["tal_status"] = drs[0]["hrm_status"];
                }

            }
            // Same duplicate-name guard as RPTINIT.
            if (!_ds.Tables.Contains("RPTASSJOBS"))
            {
                _ds.Tables.Add(dtassessorjobs);
            }

            // These relations link the header key to the pr_key columns of the line and task tables.
            // They need RPTGROUP, RPTINIT and RPTPROTASK to be present in _ds at this point.
            DataRelation relHeader = new DataRelation("REL_LIST_HEADER",
                _ds.Tables["RPTGROUP"].Columns["pr_key"],
                _ds.Tables["RPTINIT"].Columns["pr_key"]);
            // DataRelation creates constraints by default, so RPTGROUP pr_key values must be
            // unique and every child pr_key must exist in RPTGROUP.
            DataRelation relTargetHeader = new DataRelation("REL_LIST_TARGET_HEADER",
                _ds.Tables["RPTGROUP"].Columns["pr_key"],
                _ds.Tables["RPTPROTASK"].Columns["pr_key"]);
            _ds.Relations.Add(relHeader);
            _ds.Relations.Add(relTargetHeader);
        }

        /// <summary>
        /// Binds the whole data set, with tablename choosing the report's main table.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = _ds;
            DataMember = tablename;
        }

        /// <summary>
        /// Resolves report parameter names mostly from trimmed system variables. "pr_key" returns
        /// the GROUP_ID variable, not the field, and any unlisted name yields "".
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "user_id":
                    return GARRERIAMain.SystemVars.GetSystemVar("user_id").ToString().Trim();
                case "company_name":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "emp_id":
                    return GARRERIAMain.SystemVars.GetSystemVar("emp_id").ToString().Trim();
                case "store":
                    return GARRERIAMain.SystemVars.GetSystemVar("STORE_ID").ToString().Trim();
                case "company_logo":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_LOGO").ToString().Trim();
                case "pr_key":
                    return GARRERIAMain.SystemVars.GetSystemVar("GROUP_ID").ToString().Trim();
                case "company_address":
                    return GARRERIAMain.SystemVars.GetSystemVar("company_address").ToString().Trim();
                // Builds today's date from localized words, for example day 5 of month 3 becomes
                // the DAY word, "5", the MONTH word, "3", then the YEAR word and the year.
                case "day_param":
                    return GARRERIAMain.MsgManager.Localize("DAY") + " " + DateTime.Today.Day.ToString() + " " + GARRERIAMain.MsgManager.Localize("MONTH") + " " + DateTime.Today.Month.ToString() + " " + GARRERIAMain.MsgManager.Localize("YEAR") + " " + DateTime.Today.Year.ToString();
            }
            return "";
        }

        /// <summary>
        /// Names the ten parameters the report asks for. report_title and report_footer have no
        /// case in GetParameter, so this class returns "" for them.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList par = new System.Collections.ArrayList();
            par.Add("user_id");
            par.Add("company_name");
            par.Add("emp_id");
            par.Add("company_address");
            par.Add("store");
            par.Add("company_logo");
            par.Add("pr_key");
            par.Add("report_title");
            par.Add("day_param");
            par.Add("report_footer");
            return par;
        }

        /// <summary>
        /// Releases the component container only on explicit disposal, then lets the base class
        /// dispose.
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

        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
