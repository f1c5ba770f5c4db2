/*
 * Builds a DevExpress report over a dataset loaded from the database, and answers the report's
 * named parameters from the application's system variables. Each full constructor creates an empty
 * dataset, runs Prepare to fill it, binds it through SetDataSource, then calls SetParameter.
 * Prepare runs a query only when it receives no table and a key is held. It runs one parameterized
 * statement with that key and loads the rows into a named table. SetDataSource reuses that table
 * name as the DataMember. GetPrarameterList names the parameters and GetParameter supplies each
 * value, falling back to an empty string.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraReports.UI;
using StringTable = global::Lookups.StringTable;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_HrPosition_Salary_Point_Changes : TransactionOutput
    {
        /// <summary>
        /// Bound as the Int32 query parameter in Prepare. Only the key-taking constructor sets it;
        /// otherwise it stays null and no query runs.
        /// </summary>
        private object prKey;
        /// <summary>
        /// Target of LoadDataSet and the report's DataSource, so it must exist before Prepare runs.
        /// </summary>
        private DataSet dsReport;
        /// <summary>
        /// Keeps the table passed to the table-taking constructor; Prepare gets it and runs no
        /// query when it is non-null.
        /// </summary>
        private DataTable tblContract;
        private IContainer components;

        #region INITIALIZE, PREPARE
        public Rpt_HrPosition_Salary_Point_Changes()
        {
            InitializeComponent();
        }
        /// <summary>
        /// In this path prKey is never set, so Prepare loads no rows whatever table is passed, and
        /// dsReport is bound as created.
        /// </summary>
        public Rpt_HrPosition_Salary_Point_Changes(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dsReport = new DataSet();
            tblContract = tblcontract;
            InitializeComponent();
            Prepare(tblContract);
            SetDataSource();
            SetParameter();
        }

        public Rpt_HrPosition_Salary_Point_Changes(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            prKey = pr_key;
            dsReport = new DataSet();
            InitializeComponent();
            // Prepare queries only if this table is null and prKey is non-null.
            Prepare(global::Lookups.TableHolder.Table);
            SetDataSource();
            SetParameter();
        }
        private void Prepare(DataTable tblcontract)
        {
            string sqlCommand = string.Empty;
            DbCommand dbcommand = global::Lookups.CommandHolder.PendingCommand;
            if (tblcontract == null)
            {
                if (prKey != null)
                {
                    // The statement text is joined around a provider-specific parameter name, so
                    // the key goes in as a bound parameter rather than being spliced into the SQL.
                    sqlCommand = StringTable.Get(2227617) + GARRERIAMain.BuildParameterName(StringTable.Get(4761)) + StringTable.Get(2228205);
                    dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbcommand, StringTable.Get(4761), DbType.Int32, prKey);

                    // This table name must match the DataMember set in SetDataSource, or the
                    // report binds to no rows.
                    GARRERIAMain.DbMain.LoadDataSet(dbcommand, dsReport, StringTable.Get(1484712));
                }
            }
        }
        public override void SetDataSource()
        {
            DataSource = dsReport;
            DataMember = StringTable.Get(1484712);
        }
        #endregion
        #region SetParameter
        protected override string GetParameter(string paraname)
        {
            // Some names read the system variable under the same key, others under a different
            // key; every returned value is trimmed.
            if (paraname == StringTable.Get(19123))
                return GARRERIAMain.SystemVars[StringTable.Get(19123)].ToString().Trim();

            if (paraname == StringTable.Get(19148))
                return GARRERIAMain.SystemVars[StringTable.Get(19399)].ToString().Trim();

            if (paraname == StringTable.Get(19179))
                return GARRERIAMain.SystemVars[StringTable.Get(19414)].ToString().Trim();

            if (paraname == StringTable.Get(19206))
                return GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();

            if (paraname == StringTable.Get(36343))
                return GARRERIAMain.SystemVars[StringTable.Get(36343)].ToString().Trim();

            if (paraname == StringTable.Get(36352))
                return GARRERIAMain.SystemVars[StringTable.Get(36352)].ToString().Trim();

            if (paraname == StringTable.Get(19275))
                return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();

            // Joins three localized labels with today's day, month and year, each piece separated
            // by the same string, with day and month sharing one format string and year using
            // another.
            if (paraname == StringTable.Get(19252))
                return GARRERIAMain.MsgManager.Localize(StringTable.Get(19532)) + StringTable.Get(4915) + DateTime.Today.Day.ToString(StringTable.Get(29728)) + StringTable.Get(4915)
                    + GARRERIAMain.MsgManager.Localize(StringTable.Get(19547)) + StringTable.Get(4915) + DateTime.Today.Month.ToString(StringTable.Get(29728)) + StringTable.Get(4915)
                    + GARRERIAMain.MsgManager.Localize(StringTable.Get(19566)) + StringTable.Get(4915) + DateTime.Today.Year.ToString(StringTable.Get(78811));

            // This branch and the next both use the same system variable as the employee lookup
            // value; the position is taken as of today.
            if (paraname == StringTable.Get(36318))
                return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars[StringTable.Get(36402)].ToString().Trim());

            if (paraname == StringTable.Get(36369))
                return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars[StringTable.Get(36402)].ToString().Trim(), DateTime.Today);

            // Any name without a branch gets an empty string, including two names that
            // GetPrarameterList returns.
            return "";
        }
        /// <summary>
        /// Returns twelve parameter names; ten of them have a matching branch in GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            var listStr = new ArrayList();

            listStr.Add(StringTable.Get(19123));
            listStr.Add(StringTable.Get(19148));
            listStr.Add(StringTable.Get(36343));
            listStr.Add(StringTable.Get(36352));
            listStr.Add(StringTable.Get(19179));
            listStr.Add(StringTable.Get(19206));
            listStr.Add(StringTable.Get(19275));
            listStr.Add(StringTable.Get(19229));
            listStr.Add(StringTable.Get(19252));
            listStr.Add(StringTable.Get(19322));
            listStr.Add(StringTable.Get(36318));
            listStr.Add(StringTable.Get(36369));
            return listStr;
        }
        #endregion
        #region Destructor
        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal, while base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
