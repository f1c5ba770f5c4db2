/*
 * Builds a printable report whose data source is a DataSet holding one table, filled either from a
 * DataTable the caller passes in or from a parameterized SQL query over a record key and a date
 * range. Both full constructors run the same sequence: prepare the data set, InitializeComponent,
 * LoadDataTable, SetDataSource, then SetParameter. The data set therefore holds its table before
 * the report is bound to it. GetParameter and GetPrarameterList give the base report its header
 * values by name, drawn from system variables, today's date and employee lookups.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
namespace GARRERIA.HRMUI.EVALUATION
{
    public class Rpt_Em_KPI_On_Period : Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Record key for the query. It is set only by the second full constructor, and
        /// LoadDataTable queries only when it is non-null.
        /// </summary>
        private object pr_key;
        /// <summary>
        /// Bound as the report's DataSource. Both full constructors create it, but the
        /// parameterless constructor leaves it null.
        /// </summary>
        private DataSet dataSet = null;
        private DataTable dataTable = null;

        private string list_employee = string.Empty;
        /// <summary>
        /// These default to today and are overwritten only by the second full constructor. They
        /// become the start and end values bound into the query.
        /// </summary>
        private DateTime start_date = DateTime.Today, end_date = DateTime.Today;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only creates the component container and binds no data; dataSet stays null.
        /// </summary>
        public Rpt_Em_KPI_On_Period()
        {
            InitializeComponent();
        }
        public Rpt_Em_KPI_On_Period(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, System.Data.DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dataSet = new DataSet();
            // The table passed in here is copied into the data set under the report's table name,
            // since LoadDataTable only queries when it is null and pr_key is set.
            dataTable = datatable;
            if (dataTable != null)
            {
                // A copy is added instead of the caller's table, because a DataTable can belong to
                // only one DataSet, and adding one that already has an owner throws.
                DataTable copy = dataTable.Copy();
                copy.TableName = tablename;
                dataSet.Tables.Add(copy);
            }
            InitializeComponent();
            // Passing the caller's table means that when it is non-null, LoadDataTable skips the
            // query and the copy added above is the only data.
            LoadDataTable(dataTable);
            SetDataSource();
            SetParameter();
        }
        public Rpt_Em_KPI_On_Period(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, System.Data.DataTable datatable, string tablename, string filename, int numberblank, object pr_key, string list_employee, DateTime start_date, DateTime end_date)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // These fields must be assigned before LoadDataTable runs, because it reads pr_key and
            // both dates when it builds and binds the query.
            this.pr_key = pr_key;
            this.list_employee = list_employee;
            this.start_date = start_date;
            this.end_date = end_date;
            dataSet = new DataSet();
            InitializeComponent();
            LoadDataTable(Resources.TableHolder.Table);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Runs the query only when no input table is given and a key is present; in every other
        /// case the data set is left as it is.
        /// </summary>
        private void LoadDataTable(DataTable dtReportInput)
        {
            string select = string.Empty;
            System.Data.Common.DbCommand command = Resources.CommandHolder.PendingCommand;
            if (dtReportInput == null)
            {
                if (this.pr_key != null)
                {
                    // The SQL is assembled from fragments that alternate between literal text and
                    // provider-specific parameter names from BuildParameterName. The start and end
                    // parameter names each appear twice in the text.
                    string[] sqlArray = Resources.StringArrayFactory.CreateStringArray(Resources.IntConstants.Get(469676));
                    sqlArray[Resources.IntConstants.Get(469680)] = Resources.StringTable.Get(1273212);
                    sqlArray[Resources.IntConstants.Get(469684)] = base.GARRERIAMain.BuildParameterName(Resources.StringTable.Get(1210));
                    sqlArray[Resources.IntConstants.Get(469688)] = Resources.StringTable.Get(1274736);
                    sqlArray[Resources.IntConstants.Get(469692)] = base.GARRERIAMain.BuildParameterName(Resources.StringTable.Get(1231));
                    sqlArray[Resources.IntConstants.Get(469696)] = Resources.StringTable.Get(1274781);
                    sqlArray[Resources.IntConstants.Get(469700)] = base.GARRERIAMain.BuildParameterName(Resources.StringTable.Get(4996));
                    sqlArray[Resources.IntConstants.Get(469704)] = Resources.StringTable.Get(1274828);
                    sqlArray[Resources.IntConstants.Get(469708)] = base.GARRERIAMain.BuildParameterName(Resources.StringTable.Get(1210));
                    sqlArray[Resources.IntConstants.Get(469712)] = Resources.StringTable.Get(1274869);
                    sqlArray[Resources.IntConstants.Get(469716)] = base.GARRERIAMain.BuildParameterName(Resources.StringTable.Get(1231));
                    sqlArray[Resources.IntConstants.Get(469720)] = Resources.StringTable.Get(1274906);

                    select = Resources.StringConcatenator.Concatenate(sqlArray);
                    command = base.GARRERIAMain.DbMain.GetSqlStringCommand(select);
                    // The names given to AddInParameter use the same string keys as the
                    // placeholders above: 4996 for pr_key, 1210 for start_date and 1231 for
                    // end_date. Each is bound once even where the text refers to it twice.
                    // Renaming one side only would leave a placeholder unbound.
                    base.GARRERIAMain.DbMain.AddInParameter(command, Resources.StringTable.Get(4996), (DbType)Resources.IntConstants.Get(469724), pr_key);
                    base.GARRERIAMain.DbMain.AddInParameter(command, Resources.StringTable.Get(1210), (DbType)Resources.IntConstants.Get(469728), this.start_date);
                    base.GARRERIAMain.DbMain.AddInParameter(command, Resources.StringTable.Get(1231), (DbType)Resources.IntConstants.Get(469732), this.end_date);
                    // Rows are loaded into the data set under the table name from key 153556.
                    // SetDataSource selects base.tablename as DataMember, so the report finds
                    // these rows only if the two names match.
                    base.GARRERIAMain.DbMain.LoadDataSet(command, dataSet, Resources.StringTable.Get(153556));

                }
            }
        }

        public override void SetDataSource()
        {
            // DataMember chooses which table of the data set the report reads.
            base.DataSource = this.dataSet;
            base.DataMember = base.tablename;

        }

        /// <summary>
        /// Each branch is checked in turn and the first match returns. Several branches read a
        /// system variable stored under a different key from the parameter name. Values are
        /// trimmed, and a name that matches no branch returns the empty string.
        /// </summary>
        protected override String GetParameter(String paraname)
        {
            if (paraname == Resources.StringTable.Get(19123)) return ((object)base.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19123))).ToString().Trim();
            if (paraname == Resources.StringTable.Get(19148)) return ((object)base.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19399))).ToString().Trim();
            if (paraname == Resources.StringTable.Get(19179)) return ((object)base.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19414))).ToString().Trim();
            if (paraname == Resources.StringTable.Get(19206)) return ((object)base.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19439))).ToString().Trim();
            if (paraname == Resources.StringTable.Get(36343)) return ((object)base.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(36343))).ToString().Trim();
            if (paraname == Resources.StringTable.Get(36352)) return ((object)base.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(36352))).ToString().Trim();
            if (paraname == Resources.StringTable.Get(19275)) return ((object)base.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19446))).ToString().Trim();

            // Builds one date line in this order: a localized label, a separator, today's day, a
            // separator, a second label, a separator, the month, a separator, a third label, a
            // separator, then the year. The day and month share one format string and the year
            // uses another.
            if (paraname == Resources.StringTable.Get(19252))
            {
                string[] paraNameArray = Resources.StringArrayFactory.CreateStringArray(Resources.IntConstants.Get(469768));
                paraNameArray[Resources.IntConstants.Get(469772)] = base.GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(19532));
                paraNameArray[Resources.IntConstants.Get(469776)] = Resources.StringTable.Get(4915);
                paraNameArray[Resources.IntConstants.Get(469780)] = System.DateTime.Today.Day.ToString(Resources.StringTable.Get(29728));
                paraNameArray[Resources.IntConstants.Get(469784)] = Resources.StringTable.Get(4915);
                paraNameArray[Resources.IntConstants.Get(469788)] = base.GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(19547));
                paraNameArray[Resources.IntConstants.Get(469792)] = Resources.StringTable.Get(4915);
                paraNameArray[Resources.IntConstants.Get(469796)] = System.DateTime.Today.Month.ToString(Resources.StringTable.Get(29728));
                paraNameArray[Resources.IntConstants.Get(469800)] = Resources.StringTable.Get(4915);
                paraNameArray[Resources.IntConstants.Get(469804)] = base.GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(19566));
                paraNameArray[Resources.IntConstants.Get(469808)] = Resources.StringTable.Get(4915);
                paraNameArray[Resources.IntConstants.Get(469812)] = System.DateTime.Today.Year.ToString(Resources.StringTable.Get(78811));
                return Resources.StringConcatenator.Concatenate(paraNameArray);
            }

            // Name and current position both use the employee id from the same system variable,
            // and the position is looked up as of today.
            if (paraname == Resources.StringTable.Get(36318)) return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(base.GARRERIAMain, ((object)base.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(36402))).ToString().Trim());
            if (paraname == Resources.StringTable.Get(36369)) return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(base.GARRERIAMain, ((object)base.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(36402))).ToString().Trim(), DateTime.Today);
            return "";
        }

        /// <summary>
        /// Lists twelve parameter names for the base report to request. Two of them, keys 19229 and
        /// 19322, have no branch in GetParameter and so resolve to the empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList prarameterList = new ArrayList();
            prarameterList.Add(Resources.StringTable.Get(19123));
            prarameterList.Add(Resources.StringTable.Get(19148));
            prarameterList.Add(Resources.StringTable.Get(36343));
            prarameterList.Add(Resources.StringTable.Get(36352));
            prarameterList.Add(Resources.StringTable.Get(19179));
            prarameterList.Add(Resources.StringTable.Get(19206));
            prarameterList.Add(Resources.StringTable.Get(19275));
            prarameterList.Add(Resources.StringTable.Get(19229));
            prarameterList.Add(Resources.StringTable.Get(19252));
            prarameterList.Add(Resources.StringTable.Get(19322));
            prarameterList.Add(Resources.StringTable.Get(36318));
            prarameterList.Add(Resources.StringTable.Get(36369));
            return prarameterList;
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent only on an explicit dispose, then
        /// always passes the call on to the base class.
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

        /// <summary>
        /// Creates the container that Dispose later releases; no other components are added to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
