/*
 * Builds a retirement-age HR report on a DevExpress report base. Each constructor loads rows into
 * a private DataSet by running one of two stored SQL texts, then binds the report and fills its
 * parameters. The data source is either a table supplied by the caller or a key; when the table is
 * non-null, no query runs. GetParameter turns each report parameter name into text, mostly trimmed
 * system variables, and GetPrarameterList lists the system-variable keys the report declares. In
 * each constructor the DataSet must exist before LoadData fills it, and loading comes before
 * binding and parameter setup.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts.Native;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness;
using DevExpress.XtraEditors;


namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Retirement_Age : TransactionOutput
    {
        /// <summary>
        /// Key that LoadData uses to pick and filter its query; it stays null when the table-based
        /// constructor is used.
        /// </summary>
        private object prKey = null;
        /// <summary>
        /// Holds the loaded rows under base.tablename; the overriding SetDataSource binds this
        /// DataSet.
        /// </summary>
        private DataSet ds;
        private DataTable tbl;
        private System.ComponentModel.IContainer components = null;


        public Rpt_Retirement_Age()
        {
            // Required to support the Visual Designer
            InitializeComponent();
        }

        public Rpt_Retirement_Age(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tbl)
            : base((GARRERIAMain)garreriaMain, null, null, tablename, filename, numberblank)
        {
            ds = new DataSet();
            this.tbl = tbl;
            // Required to support the Visual Designer
            InitializeComponent();
            // A non-null table skips both query branches in LoadData, so no rows are read from the
            // database.
            LoadData(this.tbl);

            // Called through base, so the base-class SetDataSource runs here rather than the
            // override in this class.
            base.SetDataSource();
            SetParameter();
        }

        public Rpt_Retirement_Age(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base((GARRERIAMain)garreriaMain, null, null, tablename, filename, numberblank)
        {
            prKey = pr_key;
            ds = new DataSet();
            // Required to support the Visual Designer
            InitializeComponent();
            // this.tbl is never assigned in this constructor and is still null, so LoadData
            // chooses its query from prKey alone.
            LoadData(this.tbl);

            base.SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// A query runs only when no table is given. Report_526 runs when prKey is string.Empty,
        /// and Report_529 filtered by prKey runs for any other non-null key. A null key loads
        /// nothing. Results are reached through ds, because dataTable is only a local copy of the
        /// reference.
        /// </summary>
        private void LoadData(DataTable dataTable)
        {
            string sqlString = string.Empty;
            System.Data.Common.DbCommand cmd = null;

            if (dataTable == null)
            {
                // object == compares references, so this branch matches only when prKey is the
                // very instance string.Empty.
                if (prKey == (object)string.Empty)
                {

                    sqlString = Def_Reports.Report_526;
                    cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    base.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, base.tablename);
                    dataTable = ds.Tables[base.tablename];
                    // Returning early stops the key-filtered branch below, which would also match
                    // an empty key, from running and reloading the same table.
                    return;
                }

            }

            if (dataTable == null && prKey != null)
            {

                // prKey.ToString() is substituted into the Report_529 text by string.Format before
                // the command is built.
                sqlString = string.Format(Def_Reports.Report_529, prKey.ToString());
                cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);

                base.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, base.tablename);
                dataTable = ds.Tables[base.tablename];

            }
        }

        /// <summary>
        /// Assign to the Report Instance Data Banding
        /// </summary>
        public override void SetDataSource()
        {
            // Binds the whole DataSet and selects the table loaded under base.tablename as the
            // member the report iterates.
            base.DataSource = ds;
            base.DataMember = base.tablename;
        }

        /// <summary>
        /// Maps each report parameter name to display text. Most cases read a system variable by
        /// its key and trim it, and an unknown name yields an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "param_bunit":
                    {
                        return base.GARRERIAMain.SystemVars[Def_Reports.Hr_Report_Param_Bunit_Name].ToString().Trim();
                    }
                case "param_bunitname":
                    {
                        return base.GARRERIAMain.SystemVars[Def_Reports.Hr_Report_Param_Bunit_Fullname].ToString().Trim();
                    }
                case "param_ngayden":
                    {
                        return base.GARRERIAMain.SystemVars[Def_Reports.Hr_Report_Param_Fromdate].ToString().Trim();
                    }
                case "param_ngaytu":
                    {
                        return base.GARRERIAMain.SystemVars[Def_Reports.Hr_Report_Param_Todate].ToString().Trim();
                    }
                case "param_kygiaotu":
                    {
                        return base.GARRERIAMain.SystemVars[Def_Reports.Hr_Report_Param_Kygiaodoan_FromDate].ToString().Trim();
                    }
                case "param_kygiaoden":
                    {
                        return base.GARRERIAMain.SystemVars[Def_Reports.Hr_Report_Param_Kygiaodoan_ToDate].ToString().Trim();
                    }
                case "param_emp_name":
                    {
                        // Both employee cases look up by the employee key held in the system
                        // variables. The position case asks for the position current as of today.
                        return Hr_Employee_Info_View.GetEmployee_Name(base.GARRERIAMain, base.GARRERIAMain.SystemVars[Def_Reports.Hr_Report_Param_Emp_Pk].ToString().Trim());
                    }
                case "param_emp_pos":
                    {
                        return Hr_Employee_Position.GetEmployee_PositionCurrent(base.GARRERIAMain, base.GARRERIAMain.SystemVars[Def_Reports.Hr_Report_Param_Emp_Pk].ToString().Trim(), DateTime.Today);
                    }
                case "factorydirector":
                    {
                        // Eleven parts are joined with no separator: director label, day, month
                        // label, month, year label and year, with a dot between each pair. For day
                        // 5 of month 3, the result reads label.5.monthlabel.3.yearlabel.year.
                        string[] StringReturn = new string[11];
                        StringReturn[0] = base.GARRERIAMain.MsgManager[Def_Reports_ShareMessages.FACTORY_DIRECTOR];
                        StringReturn[1] = ".";
                        StringReturn[2] = DateTime.Today.Day.ToString();
                        StringReturn[3] = ".";
                        StringReturn[4] = base.GARRERIAMain.MsgManager[Def_Reports_ShareMessages.RPT_MONTH];
                        StringReturn[5] = ".";
                        StringReturn[6] = DateTime.Today.Month.ToString();
                        StringReturn[7] = ".";
                        StringReturn[8] = base.GARRERIAMain.MsgManager[Def_Reports_ShareMessages.RPT_YEAR];
                        StringReturn[9] = ".";
                        StringReturn[10] = DateTime.Today.Year.ToString();
                        return String.Concat(StringReturn);
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Returns the eleven system-variable keys this report declares, in a fixed order.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList alstRetVal = new ArrayList();
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Bunit_Name);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Bunit_Fullname);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Period_Name);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Period_Fullname);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Fromdate);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Todate);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Emp_Pk);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Emp_Id);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Emp_Fullname);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Kygiaodoan_FromDate);
            alstRetVal.Add(Def_Reports.Hr_Report_Param_Kygiaodoan_ToDate);
            return alstRetVal;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, while the base class
            // is disposed in every case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Creates the component container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
