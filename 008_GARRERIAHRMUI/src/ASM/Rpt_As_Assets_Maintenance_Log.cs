/*
 * Builds the data for a maintenance-log report and hands it to the TransactionOutput base as
 * DataSource and DataMember. A caller either passes a ready DataSet, which is used as is, or
 * passes a key list and a date range. In the second case SetNewData loads the rows through a
 * parameterized report query filtered to the Finish status. Both full constructors run SetNewData,
 * then SetDataSource, then SetParameter, so the data is in place before it is bound. GetParameter
 * answers the report's named parameters from system variables, today's date, employee lookups and
 * the employee name taken from the first loaded row.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;


namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_As_Assets_Maintenance_Log : GARRERIA.Base.Forms.TransactionOutput
    {
        #region Parameter

        private DataSet myDataSet;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Passed to the query's Pr_Key parameter as one string; when empty, no query is run.
        /// </summary>
        private string mStrPr_KeyList = string.Empty;
        /// <summary>
        /// Holds the first result row's employee_name and stays empty when no rows come back or no
        /// query ran.
        /// </summary>
        private string employee_name = string.Empty;
        /// <summary>
        /// Both bounds default to construction time and are replaced only by the key-list
        /// constructor.
        /// </summary>
        private DateTime dayStart = DateTime.Now;
        private DateTime dayEnd = DateTime.Now;
        #endregion
        public Rpt_As_Assets_Maintenance_Log()
        {
            InitializeComponent();
        }

        public Rpt_As_Assets_Maintenance_Log(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataSet dataset)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();

            // The passed DataSet must contain a table named tablename, since SetNewData reads it
            // by that name.
            SetNewData(dataset);

            SetDataSource();

            SetParameter();
        }

        public Rpt_As_Assets_Maintenance_Log(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,string list_pr_key,DateTime dayStart,DateTime dayEnd)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            //*** Init value
            mStrPr_KeyList = list_pr_key;
            // Created here so SetDataSource still binds an object when the key list is empty and
            // no query runs.
            myDataSet = new DataSet();
            this.dayStart = dayStart;
            this.dayEnd = dayEnd;
            InitializeComponent();
            SetNewData(null);
            SetDataSource();
            SetParameter();
        }

        private void SetNewData(DataSet dataset)
        {
            string sqlCommand = string.Empty;
            System.Data.Common.DbCommand objcommand = null;


            // A supplied DataSet wins, and the key list and dates are not used.
            if (dataset != null)
            {
                myDataSet = dataset;
            DataTable = myDataSet.Tables[tablename];
            }
            else
            {
                // With an empty key list nothing is loaded and DataTable keeps its previous value.
                if (mStrPr_KeyList != string.Empty)
                {
                    myDataSet = new DataSet();
                    sqlCommand = SQLString.GetReport(SQLKey.Rpt_Maintenance_Log);

                    //Select:
                    objcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    // The query receives Finish as the status and the stored date range, so only
                    // records matching those filters return.
                    GARRERIAMain.DbMain.AddInParameter(objcommand, "Status", DbType.String, Hr_Maintenance_Status.Finish);
                    GARRERIAMain.DbMain.AddInParameter(objcommand, "Dt_Start", DbType.DateTime, this.dayStart);
                    GARRERIAMain.DbMain.AddInParameter(objcommand, "Dt_End", DbType.DateTime, this.dayEnd);
                    // All keys travel as a single string parameter rather than one parameter per
                    // key.
                    GARRERIAMain.DbMain.AddInParameter(objcommand, "Pr_Key", DbType.String, mStrPr_KeyList);
                    //
                    GARRERIAMain.DbMain.LoadDataSet(objcommand, myDataSet, tablename);

                    DataTable = myDataSet.Tables[tablename];
                    // Guard so an empty result does not index row 0.
                    if (DataTable.Rows.Count > 0)
                    {
                        employee_name = DataTable.Rows[0]["employee_name"].ToString();

                    }
                }
            }
        }

        public override void SetDataSource()
        {
            DataSource = myDataSet;
            DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "report_name":
                    return GARRERIAMain.SystemVars["report_name"].ToString().Trim();
                case "report_username":
                    return GARRERIAMain.SystemVars["USER_NAME"].ToString().Trim();
                case "report_userid":
                    return GARRERIAMain.SystemVars["USER_ID"].ToString().Trim();
                case "report_des1":
                    return GARRERIAMain.SystemVars["report_des1"].ToString().Trim();
                case "report_des2":
                    return GARRERIAMain.SystemVars["report_des2"].ToString().Trim();
                case "report_des3":
                    return GARRERIAMain.SystemVars["REPORT_DES3"].ToString().Trim();
                case "report_des4":
                    return GARRERIAMain.SystemVars["REPORT_DES4"].ToString().Trim();
                case "report_date":
                    // Joins localized labels with the day, month and year; day 5 and month 3
                    // render as 05 and 03, and the year is padded to four digits.
                    return
                        GARRERIAMain.MsgManager.Localize("700076") + " " + DateTime.Today.Day.ToString("00") + " " +
                        GARRERIAMain.MsgManager.Localize("700077") + " " + DateTime.Today.Month.ToString("00") + " " +
                        GARRERIAMain.MsgManager.Localize("700078") + " " + DateTime.Today.Year.ToString("0000");
                case "report_deptname":
                    // Returns the name looked up for the logged-in user's EMPLOYEE_ID system
                    // variable.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim());
                case "report_jobtitle":
                    // The position is looked up for the same employee as of today.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim(), DateTime.Today);
                case "employee_name":
                    // Filled by SetNewData; a caller-supplied DataSet leaves it empty.
                    return employee_name;
                default:
                    // Any name without a case returns an empty string rather than failing.
                    return "";
            }
        }

        /// <summary>
        /// Names the base requests values for; report_des5 and report_des6 have no case in
        /// GetParameter and so resolve to an empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameters = new ArrayList();
            parameters.Add("report_name");
            parameters.Add("report_username");
            parameters.Add("report_des1");
            parameters.Add("report_des2");
            parameters.Add("report_userid");
            parameters.Add("report_des3");
            parameters.Add("report_des4");
            parameters.Add("report_des5");
            parameters.Add("report_date");
            parameters.Add("report_des6");
            parameters.Add("report_deptname");
            parameters.Add("report_jobtitle");
            parameters.Add("employee_name");


            return parameters;
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent only on explicit disposal, then
        /// lets the base release its own resources.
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
            components = new System.ComponentModel.Container();
        }
    }
}
