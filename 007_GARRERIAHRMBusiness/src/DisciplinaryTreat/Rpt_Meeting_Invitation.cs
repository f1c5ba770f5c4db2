/*
 * Builds the data for a printable meeting invitation about a disciplinary action. Each constructor
 * takes either an action key and employee id, or no key. It then calls LoadData, SetDataSource and
 * SetParameter in that order. LoadData fills the shared data set with the action row, found by key
 * or, when there is no key, by the logged-in user's employee id. It then writes the employee's
 * name and department and a list of meeting attendees into that first row. SetDataSource hands the
 * data set to the base report, and GetParameter returns company details and a localized dated
 * heading for the names in GetPrarameterList.
 */
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;

    public partial class Rpt_Meeting_Invitation : TransactionOutput
    {
        /// <summary>
        /// Action key to look up; after LoadData finds a row it holds that row's
        /// Disciplinary_Action as a string.
        /// </summary>
        private object _objID_Key;
        private DataSet _dsData;
        /// <summary>
        /// Reused in turn for the action, attendee-list and meeting queries; the employee query
        /// builds its own command.
        /// </summary>
        private DbCommand _dbCommand;
        private bool _bIsCancel;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Employee whose HRM_EMPLOYEE row supplies name and department; LoadData replaces it with
        /// the logged-in user's id when no action key is set.
        /// </summary>
        private string _EmployeeId = string.Empty;
        public string mOrganizationFilter = "";

        public Rpt_Meeting_Invitation()
        {
            this.InitializeComponent();
        }

        public Rpt_Meeting_Invitation(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key, string Employee_Id) :
           base(garreriaMain, null, null, pr_codes.btn_Fn_INPUT, filename, numberblank)
        {
            _objID_Key = pr_key;
            _EmployeeId = Employee_Id;
            // The data set is created before LoadData because LoadData fills it in place rather
            // than returning a new one.
            _dsData = new DataSet();
            this.InitializeComponent();

            this.LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }

        public Rpt_Meeting_Invitation(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct) :
           base(garreriaMain, null, null, pr_codes.btn_Fn_INPUT, filename, numberblank)
        {
            _bIsCancel = distinct;
            _dsData = new DataSet();
            this.InitializeComponent();

            // No key is set in this constructor, so LoadData searches by the current user's
            // employee id.
            this.LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }

        public void LoadData(DataTable data)
        {
            string query = string.Empty;
            DataRow newRow = null;

            // A key whose text is empty is treated the same as a null key.
            if (_objID_Key != null && !string.IsNullOrEmpty(_objID_Key.ToString()))
            {
                query = "SELECT * FROM HRM_DISCIPLINARY_ACTION WHERE Disciplinary_Action = @Disciplinary_Action";
                _dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                this.GARRERIAMain.DbMain.AddInParameter(_dbCommand, "Disciplinary_Action", DbType.String, _objID_Key);
            }
            else
            {
                _EmployeeId = this.GARRERIAMain.UserInfo.EmployeeId;
                query = "SELECT distinct * FROM HRM_DISCIPLINARY_ACTION where Employee_Id = @Employee_Id";
                _dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                this.GARRERIAMain.DbMain.AddInParameter(_dbCommand, "Employee_Id", DbType.String, _EmployeeId);
            }

            this.GARRERIAMain.DbMain.LoadDataSet(_dbCommand, _dsData, tn_report_info);

            // When no action row matches, the method returns with the table empty, because every
            // later query needs that row's key.
            if (_dsData.Tables[tn_report_info].Rows.Count > 0)
            {
                newRow = _dsData.Tables[tn_report_info].Rows[0];
                _objID_Key = newRow["Disciplinary_Action"].ToString();
            }
            else
            {
                return;
            }

            query = "select * from HRM_EMPLOYEE where Employee_Id = @Employee_Id";
            DbCommand empCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(empCommand, "Employee_Id", DbType.String, _EmployeeId);
            DataTable emp_dt = this.GARRERIAMain.DbMain.LoadDataTable(empCommand, "Susspension_table");
            if (emp_dt.Rows.Count > 0)
            {
                DataRow emp_dr = emp_dt.Rows[0];

                // The loaded table must already have Employee_Name, Department_Name and EmailCC
                // columns, since assigning a column a DataRow does not have throws.
                newRow["Employee_Name"] = emp_dr["Employee_Name"];
                newRow["Department_Name"] = emp_dr["Department_Name"];
            }

            query = "select * from HRM_DISCIPLINARY_ACTION_EMP_LIST where Disciplinary_Action = @Disciplinary_Action";
            _dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);

            this.GARRERIAMain.DbMain.AddInParameter(_dbCommand, "Disciplinary_Action", DbType.String, newRow["Disciplinary_Action"].ToString());
            DataTable list_dt = this.GARRERIAMain.DbMain.LoadDataTable(_dbCommand, "Susspension_table");
            if (list_dt.Rows.Count > 0)
            {
                // Only the first listed employee is used, and that name overwrites the one just
                // taken from HRM_EMPLOYEE.
                DataRow dr = list_dt.Rows[0];

                newRow["Employee_Name"] = dr["Employee_Name"];
            }

            query = "select * from VHR_DISCIPLINARY_ACTION_MEETING_EMPLOYEE where Disciplinary_Action = @Disciplinary_Action order by Meeting_Date desc";
            _dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);

            this.GARRERIAMain.DbMain.AddInParameter(_dbCommand, "Disciplinary_Action", DbType.String, newRow["Disciplinary_Action"].ToString());
            DataTable udt = this.GARRERIAMain.DbMain.LoadDataTable(_dbCommand, "Susspension_table");

            string EmailCC = string.Empty;
            // Rows come newest meeting first and are joined with an HTML line break; for rows
            // A/D1/u1 then B/D2/u2 the text is A(D1)(CC. u1)<br>B(D2)(CC.u2). With no rows EmailCC
            // stays empty.
            foreach (DataRow item in udt.Rows)
            {
                if (string.IsNullOrEmpty(EmailCC))
                {
                    EmailCC = string.Format("{0}({1})(CC. {2})", item["Employee_Name"], item["Department_Name"], item["UserName"]);
                }
                else
                {
                    EmailCC += string.Format("<br>{0}({1})(CC.{2})", item["Employee_Name"], item["Department_Name"], item["UserName"]);
                }
            }

            newRow["EmailCC"] = EmailCC;
        }

        #region Function report

        public override void SetDataSource()
        {
            this.DataSource = _dsData;
            this.DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            if (_dsData.Tables[tablename].Rows.Count > 0)
            {
                DataRow row = _dsData.Tables[tablename].Rows[0];
            }

            // Each name returns a trimmed system setting; a name matching no branch falls through
            // to an empty string.
            if (paraname == "Company_Name")
            {
                return GARRERIAMain.SystemVars["Company_Name"].ToString().Trim();
            }
            else if (paraname == "Company_Address")
            {
                return GARRERIAMain.SystemVars["Company_Full_Address"].ToString().Trim();
            }
            else if (paraname == "Company_Telephone")
            {
                return GARRERIAMain.SystemVars["Telephone"].ToString().Trim();
            }
            else if (paraname == "Company_Logo")
            {
                return GARRERIAMain.SystemVars["Company_Logo"].ToString().Trim();
            }
            else if (paraname == "Company_Email")
            {
                return GARRERIAMain.SystemVars["Email"].ToString().Trim();
            }
            
            else if (paraname == "HRM_Dept_FullName")
            {
                // Eleven parts are joined: on day 5 of month 3 the text is the department word, "
                // 5 ", the month word, " 3 ", the year word, a space and the year, with numbers
                // not zero-padded.
                string[] result = new string[11];

                result[0] = GARRERIAMain.MsgManager.Localize("MSG_HRM_DEPT");
                result[1] = " ";
                result[2] = DateTime.Today.Day.ToString();
                result[3] = " ";
                result[4] = GARRERIAMain.MsgManager.Localize("MSG_MONTH");
                result[5] = " ";
                result[6] = DateTime.Today.Month.ToString();
                result[7] = " ";
                result[8] = GARRERIAMain.MsgManager.Localize("MSG_YEAR");
                result[9] = " ";
                result[10] = DateTime.Today.Year.ToString();

                return string.Concat(result);
            }

            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // The names added here match the branches in GetParameter; a name added without a
            // matching branch would get an empty string.
            ArrayList param = new ArrayList();
            int paramNameIndex = 0;

            paramNameIndex = param.Add("Company_Name");
            paramNameIndex = param.Add("Company_Address");
            paramNameIndex = param.Add("Company_Telephone");
            paramNameIndex = param.Add("Company_Logo");
            paramNameIndex = param.Add("Company_Email");
            paramNameIndex = param.Add("HRM_Dept_FullName");

            return param;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base class
        /// release its own resources.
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
        #endregion

        /// <summary>
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
