/*
 * Loads the rows for a report into a DataSet it owns and binds the report to the table named
 * tablename inside it. The rows come from a table the caller passes in, or from a stored SQL
 * string, which may be filtered by the key in pr_key. Each data-loading constructor runs
 * ExportdataDb, then SetDataSource, then SetParameter, and these share _ds, tablename and pr_key.
 * GetParameter fills each report parameter from system variables, today's date or an employee
 * lookup, and GetPrarameterList lists the parameter names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_As_Assets_Maintenance_Due : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Key bound into the filtered query; it stays null unless the key constructor sets it.
        /// </summary>
        private object pr_key = null;
        private DataSet _ds = null;
        private DataTable _tbl = null;
        private IContainer components = null;
        /// <summary>
        /// Only initializes components, so no data is loaded and _ds stays null.
        /// </summary>
        public Rpt_As_Assets_Maintenance_Due()
        {
            InitializeComponent();
        }
        public Rpt_As_Assets_Maintenance_Due(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tbl)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The DataSet must exist before ExportdataDb copies into it or loads into it.
            _ds = new DataSet();
            _tbl = tbl;
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The table must be in _ds under tablename before SetDataSource points DataMember at
            // it. If tbl is null here, pr_key is still null, so no branch in ExportdataDb runs and
            // _ds stays empty.
            ExportdataDb(_tbl);
            SetDataSource();
            SetParameter();
        }
        public Rpt_As_Assets_Maintenance_Due(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            _ds = new DataSet();
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Passes the table from TableHolder; if that is null, pr_key decides which query runs.
            ExportdataDb(TableHolder.Table);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// The parameter hides the _tbl field, so the assignments below change only the local
        /// variable, and the report reads its rows from _ds.
        /// </summary>
        private void ExportdataDb(DataTable _tbl)
        {
            string sqlString = string.Empty;
            DbCommand dbCommand = CommandHolder.PendingCommand;
            // Runs the unfiltered query when no table is given and pr_key is string.Empty.
            if ((_tbl == null) && (pr_key == (object)string.Empty))
            {
                sqlString = StringTable.Get(1453344);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _ds, tablename);
                _tbl = (DataTable)_ds.Tables[tablename];
            }
            else if ((_tbl == null) && (pr_key != null))
            {
                // Runs the same kind of load, with pr_key bound as an input parameter of the
                // command.
                sqlString = StringTable.Get(1453449);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(419554), (DbType)IntConstants.Get(473288), pr_key);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _ds, tablename);
                _tbl = (DataTable)_ds.Tables[tablename];
            }
            else if (_tbl != null)
            {
                // Adds a copy so that renaming it and attaching it to _ds leaves the caller's
                // table unchanged and free of this DataSet.
                DataTable tblCopy = _tbl.Copy();
                tblCopy.TableName = tablename;
                _ds.Tables.Add(tblCopy);
            }
        }
        public override void SetDataSource()
        {
            // If ExportdataDb loaded nothing, DataMember names a table that is not in _ds.
            this.DataSource = _ds;
            this.DataMember = tablename;
        }
        /// <summary>
        /// Several parameter names read a system variable stored under a different key. Any other
        /// name returns an empty string, and that includes the one listed name that has no branch
        /// here.
        /// </summary>
        protected override string GetParameter(String paraname)
        {
            if (paraname == StringTable.Get(19123))
                return GARRERIAMain.SystemVars[StringTable.Get(19123)].ToString().Trim();
            if (paraname == StringTable.Get(19148))
                return GARRERIAMain.SystemVars[StringTable.Get(19399)].ToString().Trim();
            if (paraname == StringTable.Get(36343))
                return GARRERIAMain.SystemVars[StringTable.Get(36343)].ToString().Trim();
            if (paraname == StringTable.Get(36352))
                return GARRERIAMain.SystemVars[StringTable.Get(36352)].ToString().Trim();
            if (paraname == StringTable.Get(19179))
                return GARRERIAMain.SystemVars[StringTable.Get(19414)].ToString().Trim();
            if (paraname == StringTable.Get(19206))
                return GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
            if (paraname == StringTable.Get(19275))
                return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
            if (paraname == StringTable.Get(19252))
            {
                // Joins localized labels with today's day, month and year, using one separator
                // throughout. The numbers come from ToString without padding, so day 5 becomes
                // "5", not "05".
                String[] bd_arr = new string[]
                {
                    GARRERIAMain.MsgManager.Localize(StringTable.Get(19532)),
                    StringTable.Get(4915),
                    DateTime.Today.Day.ToString(),
                    StringTable.Get(4915),
                    GARRERIAMain.MsgManager.Localize(StringTable.Get(19547)),
                    StringTable.Get(4915),
                    DateTime.Today.Month.ToString(),
                    StringTable.Get(4915),
                    GARRERIAMain.MsgManager.Localize(StringTable.Get(19566)),
                    StringTable.Get(4915),
                    DateTime.Today.Year.ToString()
                };
                return string.Concat(bd_arr);
            }
            // The name and position lookups use the same system variable, and the position is
            // taken as of today.
            if (paraname == StringTable.Get(36318))
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars[StringTable.Get(36402)].ToString().Trim());
            if (paraname == StringTable.Get(36369))
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars[StringTable.Get(36402)].ToString().Trim(), DateTime.Today);
            return "";
        }
        /// <summary>
        /// The list holds eleven names, which must stay in step with the branches in GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList alist = new ArrayList();
            alist.Add(StringTable.Get(19123));
            alist.Add(StringTable.Get(19148));
            alist.Add(StringTable.Get(36343));
            alist.Add(StringTable.Get(36352));
            alist.Add(StringTable.Get(19179));
            alist.Add(StringTable.Get(19206));
            alist.Add(StringTable.Get(19275));
            alist.Add(StringTable.Get(19229));
            alist.Add(StringTable.Get(19252));
            alist.Add(StringTable.Get(36318));
            alist.Add(StringTable.Get(36369));
            return alist;
        }
        protected override void Dispose(bool disposing)
        {
            // Containers are disposed only on an explicit dispose, not when finalizing. The base
            // class is disposed in both cases.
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
            this.components = new System.ComponentModel.Container();
        }
    }
}
