/*
 * Builds the data for a printed leave report. It loads leave rows chosen by a decision key, by a
 * list of keys or as a full list, then runs a summary stored procedure for the employees in those
 * rows and fills one DataSet that the report binds to. Each constructor that takes the main object
 * runs the same steps in order: create the DataSet, InitializeComponent, GetData, SetDataSource,
 * then SetParameter. All data is therefore loaded once, during construction. GetData also loads
 * the first leave row's positions and department history, tags each position with a status code,
 * and links the summary and leave tables through a DataRelation.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public class Rpt_Hr_Employee_Leave_About_Print : TransactionOutput

    {
        /// <summary>
        /// Decision key used to select leave rows. GetData overwrites it with the PR_KEY of the
        /// first loaded row, and that value then filters the department query.
        /// </summary>
        private object pr_key;
        private DataSet ds;
        private DbCommand _dbCommand;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Stored by the constructor that takes an employee id; GetData does not read it.
        /// </summary>
        private string _employee_id = string.Empty;
        /// <summary>
        /// Defaults to an empty string rather than null. So when no table is passed and pr_key is
        /// null, GetData takes the list branch unless the caller passes null here.
        /// </summary>
        private object _list_pr_key = string.Empty;
        /// <summary>
        /// When true and no table is passed, GetData loads the full list, overriding the key-based
        /// choices.
        /// </summary>
        private bool _distinct;
        DataTable tbl_Hr_Employee_Leave_About;

        /// <summary>
        /// Sent as the OrganizationFilter parameter of the summary procedure. GetData is private
        /// and runs only from the constructors, so changing this after construction does not change
        /// the loaded data.
        /// </summary>
        public string mOrganizationFilter = "A.Employee_ID = B.ID";


        public Rpt_Hr_Employee_Leave_About_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's table in the field and passes it to GetData. Every query branch in
        /// GetData requires a null table, so none of them is selected here.
        /// </summary>
        public Rpt_Hr_Employee_Leave_About_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tbl_Hr_Employee_Leave_About)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            ds = new DataSet();
            this.tbl_Hr_Employee_Leave_About = tbl_Hr_Employee_Leave_About;
            InitializeComponent();

            // Must run before SetDataSource, which binds the DataSet that GetData fills.
            GetData(this.tbl_Hr_Employee_Leave_About);

            SetDataSource();
            SetParameter();
        }
        public Rpt_Hr_Employee_Leave_About_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key, string employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {

            this.pr_key = pr_key;
            this._employee_id = employee_id;
            ds = new DataSet();
            InitializeComponent();

            // Passing null lets GetData pick the single-decision query, because pr_key was set
            // just above.
            GetData(null);

            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Employee_Leave_About_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            ds = new DataSet();
            InitializeComponent();

            GetData(null);

            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Employee_Leave_About_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this._distinct = distinct;
            ds = new DataSet();
            InitializeComponent();

            GetData(null);

            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Employee_Leave_About_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object list_pr_key, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {

            this._list_pr_key = list_pr_key;
            ds = new DataSet();
            InitializeComponent();

            GetData(null);

            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Fills ds in a fixed order: leave rows under tablename, the summary rows, sub-employee
        /// names, keys, positions, and finally the relation. Later steps read drTemp and pr_key as
        /// set by the first query, so the order matters.
        /// </summary>
        private void GetData(DataTable tbl_Hr_Employee_Leave_About)
        {
            DataRow drTemp = null;

            string SQLString = string.Empty;
            // Computed once so that both the query text and the matching DECISION_ID parameter
            // follow the same branch.
            bool byPrKey = tbl_Hr_Employee_Leave_About == null && pr_key != null;
            if (byPrKey)
                SQLString = "SELECT * FROM Hr_Employee_Leave_About WHERE " + Hr_Employee_Leave_About_Table.DECISION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Employee_Leave_About_Table.DECISION_ID);
            else if (_list_pr_key != null && tbl_Hr_Employee_Leave_About == null)
                SQLString = SqlProcedure.Hr_Employee_Leave_About_Get + GARRERIA.Base.Utilities.Functions.PopulateString(_list_pr_key.ToString());
            // Checked after the other branches, so a distinct request replaces whatever query they
            // chose.
            if (tbl_Hr_Employee_Leave_About == null && _distinct == true)
                SQLString = SqlProcedure.Hr_Employee_Leave_About_Get_List;

            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
            if (byPrKey)
                GARRERIAMain.DbMain.AddInParameter(_dbCommand, Hr_Employee_Leave_About_Table.DECISION_ID, DbType.String, pr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, ds, tablename);
            // Rebinds the parameter, not the field, to the table just loaded. From here on the
            // method works on the loaded rows, while the field keeps the caller's table.
            tbl_Hr_Employee_Leave_About = ds.Tables[tablename];
            if (ds.Tables[tablename].Rows.Count > 0)
            {
                drTemp = ds.Tables[tablename].Rows[0];
                // The first row's PR_KEY becomes the decision key later passed to the department
                // query.
                pr_key = drTemp[Hr_Employee_Leave_Table.PR_KEY].ToString();
            }

            // Comma-joins the non-empty IDs of the loaded rows; null and empty IDs are skipped.
            // For example, IDs A, null, B give "A,B". The result is passed to the procedure as
            // @EmployeeListID.
            string EmployeeListID = string.Join(",", from dr2 in tbl_Hr_Employee_Leave_About.AsEnumerable()
                                                     select dr2.Field<string>(Hr_Employee_Leave_Table.ID) into emid
                                                     where !string.IsNullOrEmpty(emid)
                                                     select emid);
            // First day of the MONTH_START month in the working year. For example, a MONTH_START
            // of 4 gives the first of April of that year.
            DateTime reportDate = new DateTime(GARRERIAMain.WorkingYear, Convert.ToInt16(GARRERIAMain.SystemVars["MONTH_START"]), 01);

            // With no leave row the report date stands in for the leave date, so the summary
            // query still runs.
            SQLString = "EXEC Hr_Rpt_Employee_Leave @ReportDate = '" + reportDate.ToString(GARRERIA.Base.Constant.DateTimeFormat)
                + "', @LeaveDate = '" + (drTemp != null ? Convert.ToDateTime(drTemp["LEAVE_DATE"]) : reportDate).ToString(GARRERIA.Base.Constant.DateTimeFormat)
                + "', @DayStart = " + GARRERIAMain.BuildParameterName("DayStart")
                + ", @DayEnd = " + GARRERIAMain.BuildParameterName("DayEnd")
                + ", @OrganizationFilter = " + GARRERIAMain.DbMain.BuildParameterName("OrganizationFilter")
                + ", @EmployeeListID = " + GARRERIA.Base.Utilities.Functions.PopulateString(EmployeeListID.ToString());
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
            // The year bounds go in as Date parameters, while both dates in the EXEC text are
            // formatted inline.
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, "DayStart", DbType.Date, GARRERIAMain.DayStartOfCurrentYear);
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, "DayEnd", DbType.Date, GARRERIAMain.DayEndOfCurrentYear);
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, "OrganizationFilter", DbType.String, mOrganizationFilter);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, ds, DatabaseTable.Hr_Employee_Leave_About.ToString());

            DataTable tbl_Hr_Employee_Leave_About_Temp = ds.Tables[DatabaseTable.Hr_Employee_Leave_About.ToString()];
            // Keyed on ID so it can act as the parent side of the relation added at the end.
            tbl_Hr_Employee_Leave_About_Temp.PrimaryKey = new DataColumn[] { ds.Tables[DatabaseTable.Hr_Employee_Leave_About.ToString()].Columns[Hr_Employee_Leave_About_Table.ID] };

            foreach (DataRow dr in tbl_Hr_Employee_Leave_About.Rows)
            {
                // Only values longer than 11 characters after trimming are parsed into
                // sub-employee names; shorter ones leave SUB_EMPLOYEE_NAME unchanged.
                if (dr[Hr_Employee_Leave_Table.TOTAL_TIME].ToString().Trim().Length > 11)
                    dr["SUB_EMPLOYEE_NAME"] = GetSubEmployee(dr[Hr_Employee_Leave_Table.TOTAL_TIME].ToString());
            }

            // Marks the name edits as original values, so the bound DataSet has no pending
            // changes.
            ds.AcceptChanges();

            DataTable tbl_Hr_Employee_Leave = ds.Tables[tablename];
            // Composite key of ID and PR_KEY, since the same ID can appear under several
            // decisions.
            tbl_Hr_Employee_Leave.PrimaryKey = new DataColumn[] { ds.Tables[tablename].Columns[Hr_Employee_Leave_Table.ID], ds.Tables[tablename].Columns[Hr_Employee_Leave_Table.PR_KEY] };

            // With no leave row, the position and department queries get an always-false
            // condition, so they return empty tables that still carry their columns.
            string strWhere = drTemp != null ? string.Empty : " AND 1 = 0";

            // Returns the first row's positions that are already in effect, for the same employee,
            // kind and leave ID, oldest first.
            SQLString = "SELECT * FROM Hr_Employee_Position WHERE EMPLOYEE_ID = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Employee_Leave_Table.EMPLOYEE_ID)
                + " AND KIND = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Employee_Leave_Table.KIND)
                + " AND LEAVE_ID = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Employee_Leave_Table.ID)
                + " AND EFFECTED_DATE <= GETDATE()" + strWhere + " ORDER BY EFFECTED_DATE";
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, Hr_Employee_Leave_Table.EMPLOYEE_ID, DbType.String, drTemp != null ? drTemp[Hr_Employee_Leave_Table.EMPLOYEE_ID].ToString() : string.Empty);
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, Hr_Employee_Leave_Table.KIND, DbType.String, drTemp != null ? drTemp[Hr_Employee_Leave_Table.KIND].ToString() : string.Empty);
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, Hr_Employee_Leave_Table.ID, DbType.String, drTemp != null ? drTemp[Hr_Employee_Leave_Table.ID].ToString() : string.Empty);
            DataTable dtPosition = GARRERIAMain.DbMain.LoadDataTable(_dbCommand, DatabaseTable.Hr_Employee_Position.ToString());

            SQLString = "SELECT * FROM Hr_Employee_Department_View WHERE DECISION_ID = @DECISION_ID" + strWhere + " AND EMPLOYEE_ID = @EMPLOYEE_ID";
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
            // pr_key here is the first row's PR_KEY string, or the constructor value when no row
            // was loaded.
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, Hr_Employee_Leave_About_Table.DECISION_ID, DbType.Int32, pr_key);
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, Hr_Employee_Leave_Table.EMPLOYEE_ID, DbType.String, drTemp != null ? drTemp[Hr_Employee_Leave_Table.EMPLOYEE_ID].ToString() : string.Empty);

            DataTable dtDepartment = GARRERIAMain.DbMain.LoadDataTable(_dbCommand, DatabaseTable.Hr_Employee_Department_View.ToString());

            foreach (DataRow dr in dtPosition.Rows)
            {
                // Finds department rows for the same position, newest effective date first, so
                // index 0 is the latest one.
                var drDepartment = dtDepartment.Select(Hr_Employee_Department_View_Table.POSITION_ID + " = '" + dr["POSITION_ID"].ToString() + "'", "EFFECTED_DATE DESC");
                if (drDepartment.Length != 0)
                {
                    // The code is -1 when both the latest department row and the position are
                    // APPROVED, -2 when both are CHECKED, and -3 otherwise. Positions with no
                    // matching department row keep their original values.
                    if (drDepartment[0][Hr_KindContract_Table.PRODECURECODE].ToString().Equals(Job_Tran_Status.APPROVED))
                    {
                        if (dr[Hr_KindContract_Table.PRODECURECODE].ToString().Equals(Job_Tran_Status.APPROVED))
                        {
                            dr[SystemStrings.COLUMN_CODE] = -1;
                            dr[SystemStrings.COLUMN_NAME] = drDepartment[0][Hr_Department_Table.DESCRIPTION];
                            continue;
                        }
                    }
                    if (drDepartment[0][Hr_KindContract_Table.PRODECURECODE].ToString().Equals(Job_Tran_Status.CHECKED))
                    {
                        if (dr[Hr_KindContract_Table.PRODECURECODE].ToString().Equals(Job_Tran_Status.CHECKED))
                        {
                            dr[SystemStrings.COLUMN_CODE] = -2;
                            dr[SystemStrings.COLUMN_NAME] = drDepartment[0][Hr_Department_Table.DESCRIPTION];
                            continue;
                        }
                    }
                    dr[SystemStrings.COLUMN_CODE] = -3;
                    dr[SystemStrings.COLUMN_NAME] = drDepartment[0][Hr_Department_Table.DESCRIPTION];
                }
            }

            // Adds the position table only once, so it can be reached from the report's DataSet.
            if (!ds.Tables.Contains(DatabaseTable.Hr_Employee_Position.ToString()))
                ds.Tables.Add(dtPosition);

            // Links each summary row, as parent, to the leave rows with the same ID. Adding it
            // relies on ID being unique in the summary table, as its primary key requires.
            DataRelation dataRelation = new DataRelation(SystemStrings.RELATION_NAME, ds.Tables[DatabaseTable.Hr_Employee_Leave_About.ToString()].Columns[Hr_Employee_Leave_About_Table.ID],
                        ds.Tables[tablename].Columns[Hr_Employee_Leave_About_Table.ID]);
            ds.Relations.Add(dataRelation);
        }

        /// <summary>
        /// Reads the employee info table into ds on first use and reuses it on later calls. Returns
        /// the names of the IDs found, joined by commas; IDs not found are skipped and an empty
        /// input gives "".
        /// </summary>
        public string GetSubEmployee(string sub_employee_id)
        {
            if (ds.Tables.IndexOf(DatabaseTable.Hr_Employee_Info_View.ToString()) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(ds, DatabaseTable.Hr_Employee_Info_View.ToString(), Hr_Employee_Info_View_Table.TABLE_NAME, SystemProperty.CurrentOrganization);
            }

            // Rows.Find needs a primary key, so the first column is set as the key before any
            // lookup.
            ds.Tables[DatabaseTable.Hr_Employee_Info_View.ToString()].PrimaryKey = new DataColumn[] { ds.Tables[DatabaseTable.Hr_Employee_Info_View.ToString()].Columns[0] };

            string employee_name = "";

            string[] list_sub_employee_id = sub_employee_id.Split('-');
            // Steps by three, so only elements 0, 3, 6 and so on are treated as IDs. For example,
            // "E1-x-y-E2-z-w" looks up E1 and E2.
            for (int i = 0; i < list_sub_employee_id.Length; i = i + 3)
            {
                var employeeId = list_sub_employee_id[i];
                DataRow dr = ds.Tables[DatabaseTable.Hr_Employee_Info_View.ToString()].Rows.Find(employeeId);
                if (dr != null)
                {
                    employee_name = employee_name + "," + dr[Hr_Employee_Info_View_Table.NAME].ToString();
                }
            }

            // Removes the leading comma added before the first name.
            if (employee_name.Length > 1)
            {
                employee_name = employee_name.Substring(1);
            }

            return employee_name;
        }

        public override void SetDataSource()
        {
            // The report binds to the whole DataSet with tablename as its main member; the other
            // tables stay reachable through it, including by the relation.
            this.DataSource = ds;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Maps each report parameter name to a trimmed system variable or a computed value. Any
        /// name not listed, such as Tax_Code or ReportTitle, gets an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "CompanyName": return ((object)GARRERIAMain.SystemVars["CompanyName"]).ToString().Trim();
                case "CompanyAddress": return ((object)GARRERIAMain.SystemVars["Address"]).ToString().Trim();
                case "CompanyID": return ((object)GARRERIAMain.SystemVars["CompanyID"]).ToString().Trim();
                case "ReportYear": return ((object)GARRERIAMain.SystemVars["ReportYear"]).ToString().Trim();
                case "ReportMonth": return ((object)GARRERIAMain.SystemVars["Month"]).ToString().Trim();
                case "Company_Status": return ((object)GARRERIAMain.SystemVars["Status"]).ToString().Trim();
                case "ReportUnit": return ((object)GARRERIAMain.SystemVars["Unit"]).ToString().Trim();
                case "PrintDate":
                    // Built from localized day, month and year labels followed by today's day,
                    // month and year numbers.
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + DateTime.Today.Day.ToString()
                        + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + DateTime.Today.Month.ToString()
                        + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + DateTime.Today.Year.ToString();
                case "Representative": return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, ((object)GARRERIAMain.SystemVars["RepresentativeID"]).ToString().Trim());
                // Looks up the representative's position as of today, using the same
                // RepresentativeID as the Representative case.
                case "PositionOfRepresentative": return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, ((object)GARRERIAMain.SystemVars["RepresentativeID"]).ToString().Trim(), DateTime.Today);
                default: return "";
            }
        }

        /// <summary>
        /// Lists the parameter names the report requests; GetParameter resolves each of them.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList lstStr = new ArrayList();

            int rp_ComapanyName = lstStr.Add("CompanyName");
            int rp_ComapanyAddress = lstStr.Add("CompanyAddress");
            int rp_ComapanyID = lstStr.Add("CompanyID");
            int rp_ReportYear = lstStr.Add("ReportYear");
            int rp_ReportMonth = lstStr.Add("ReportMonth");
            int rp_Company_Status = lstStr.Add("Company_Status");
            int rp_ReportUnit = lstStr.Add("ReportUnit");
            int rp_Tax_Code = lstStr.Add("Tax_Code");
            int rp_PrintDate = lstStr.Add("PrintDate");
            int rp_ReportTitle = lstStr.Add("ReportTitle");
            int rp_Representative = lstStr.Add("Representative");
            int rp_PositionOfRepresentative = lstStr.Add("PositionOfRepresentative");

            return lstStr;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
