/*
 * Supplies a report's data and parameters on top of TransactionOutput. The constructor loads the
 * rows, binds them and then sets parameters, in that order, because SetDataSource binds whatever
 * `data` holds at that moment. LoadData takes the shared DataSetHolder dataset when one exists,
 * and otherwise queries the database, filtered by `list_pr_key` or unfiltered. GetParameter turns
 * parameter names into values taken from system variables, today's date and employee lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using Resources;

namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_As_Assets_Maintenance_Plan : TransactionOutput
    {
        /// <summary>
        /// Key strings that LoadData parses with Guid.Parse, so any entry that is not a Guid throws
        /// FormatException.
        /// </summary>
        private List<string> list_pr_key;
        /// <summary>
        /// The dataset bound as DataSource; LoadData replaces it with the shared dataset or with a
        /// freshly filled one.
        /// </summary>
        private DataSet data;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This constructor runs no load, so `data` and `list_pr_key` stay null.
        /// </summary>
        public Rpt_As_Assets_Maintenance_Plan()
        {
            InitializeComponent();
        }

        public Rpt_As_Assets_Maintenance_Plan(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, List<string> list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.list_pr_key = list_pr_key;
            data = new DataSet();
            InitializeComponent();

            // A non-null shared dataset is used as it is and no query runs.
            LoadData(DataSetHolder.SharedDataSet);
            SetDataSource();
            SetParameter();
        }

        private void LoadData(DataSet pData)
        {
            string sqlCmd = string.Empty;
            DbCommand dbCommandWrapper = null;
            if (pData != null)
            {
                data = pData;
                // DataTable becomes null if the shared dataset has no table named `tablename`.
                DataTable = data.Tables[tablename];
            }
            else
            {
                // Only a key count above the configured threshold selects the filtered query; a
                // null `list_pr_key` throws here when no shared dataset exists.
                if (list_pr_key.Count > IntConstants.Get(747656))
                {
                    data = new DataSet();
                    sqlCmd = StringTable.Get(2336886);
                    dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                    var param = new List<Guid>();
                    // Three key strings, for example, give three Guids, all passed to the query as
                    // one array parameter.
                    foreach (var item in list_pr_key)
                    {
                        param.Add(Guid.Parse(item));
                    }

                    dbCommandWrapper.AddArrayParameters(StringTable.Get(2340794), param, (DbType)IntConstants.Get(747660), null);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, data, tablename);
                    DataTable = data.Tables[tablename];
                    return;

                }
                else
                {
                    // An unfiltered query; `list_pr_key` does not restrict it.
                    data = new DataSet();
                    sqlCmd = StringTable.Get(2340817);
                    dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, data, tablename);
                    DataTable = data.Tables[tablename];
                }
            }

        }

        /// <summary>
        /// DataMember picks the table named `tablename` out of the bound dataset.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = data;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Checks the name against each known parameter in turn. A few names read a system variable
        /// stored under a different key. ToString on a null variable would throw.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == StringTable.Get(19123))
                return ((object)GARRERIAMain.SystemVars[StringTable.Get(19123)]).ToString().Trim();
            if (paraname == StringTable.Get(19148))
                return ((object)GARRERIAMain.SystemVars[StringTable.Get(19399)]).ToString().Trim();
            if (paraname == StringTable.Get(36343))
                return ((object)GARRERIAMain.SystemVars[StringTable.Get(36343)]).ToString().Trim();
            if (paraname == StringTable.Get(36352))
                return ((object)GARRERIAMain.SystemVars[StringTable.Get(36352)]).ToString().Trim();
            if (paraname == StringTable.Get(19179))
                return ((object)GARRERIAMain.SystemVars[StringTable.Get(19414)]).ToString().Trim();
            if (paraname == StringTable.Get(19206))
                return ((object)GARRERIAMain.SystemVars[StringTable.Get(19439)]).ToString().Trim();
            if (paraname == StringTable.Get(19275))
                return ((object)GARRERIAMain.SystemVars[StringTable.Get(19446)]).ToString().Trim();
            // Eleven pieces: three labels from MsgManager, each followed by a separator and then
            // today's day, month or year, with separators between them.
            if (paraname == StringTable.Get(19252))
                return string.Concat(new string[] {
                    GARRERIAMain.MsgManager[StringTable.Get(19532)],
                    StringTable.Get(4915),
                    DateTime.Today.Day.ToString(StringTable.Get(29728)),
                    StringTable.Get(4915),
                    GARRERIAMain.MsgManager[StringTable.Get(19547)],
                    StringTable.Get(4915),
                    DateTime.Today.Month.ToString(StringTable.Get(29728)),
                    StringTable.Get(4915),
                    GARRERIAMain.MsgManager[StringTable.Get(19566)],
                    StringTable.Get(4915),
                    DateTime.Today.Year.ToString(StringTable.Get(78811)),
                });
            // The employee name and the current position both come from the same system variable,
            // passed as an employee key.
            if (paraname == StringTable.Get(36318))
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, ((object)GARRERIAMain.SystemVars[StringTable.Get(36402)]).ToString().Trim());
            if (paraname == StringTable.Get(36369))
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, ((object)GARRERIAMain.SystemVars[StringTable.Get(36402)]).ToString().Trim(), DateTime.Today);
            // Any name without a branch gets an empty string, including three names listed in
            // GetPrarameterList.
            return "";
        }

        /// <summary>
        /// Thirteen names; the indexes that Add returns are not used.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList pl = new ArrayList();
            int i = pl.Add(StringTable.Get(19123));
            int i2 = pl.Add(StringTable.Get(19148));
            int i3 = pl.Add(StringTable.Get(36343));
            int i4 = pl.Add(StringTable.Get(36352));
            int i5 = pl.Add(StringTable.Get(19179));
            int i6 = pl.Add(StringTable.Get(19206));
            int i7 = pl.Add(StringTable.Get(19275));
            int i8 = pl.Add(StringTable.Get(19229));
            int i9 = pl.Add(StringTable.Get(19252));
            int i10 = pl.Add(StringTable.Get(19322));
            int i11 = pl.Add(StringTable.Get(36318));
            int i12 = pl.Add(StringTable.Get(36369));
            int i13 = pl.Add(StringTable.Get(1519533));
            return pl;
        }

        /// <summary>
        /// Disposes the container that InitializeComponent created, then lets the base class
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
