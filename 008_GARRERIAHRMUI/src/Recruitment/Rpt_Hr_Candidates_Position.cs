/*
 * Builds a report whose rows come from one DataSet filled by a database query, and supplies header
 * values from system variables, localized text, today's date and the logged-in user. The
 * constructor creates the DataSet, fills it in SpDataLoad, binds it in SetDataSource and only then
 * calls SetParameter. SpDataLoad picks one of two stored command texts depending on whether a key
 * was given. GetParameter answers every name that GetPrarameterList returns and gives an empty
 * string for any other.
 */
using System;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_Hr_Candidates_Position : TransactionOutput
    {
        /// <summary>
        /// Only the parameterized constructor creates and fills this DataSet; the parameterless one
        /// leaves it null.
        /// </summary>
        private DataSet ds;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// An empty key selects the unfiltered query; any other value is sent as a command
        /// parameter.
        /// </summary>
        private string pr_key = string.Empty;
        public Rpt_Hr_Candidates_Position()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The call order matters: SetDataSource binds ds, so ds must be created and loaded first.
        /// </summary>
        public Rpt_Hr_Candidates_Position(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            this.pr_key = pr_key;
            this.ds = new DataSet();
            this.SpDataLoad();
            this.SetDataSource();
            this.SetParameter();
        }

        private void SpDataLoad()
        {
            string mspex = string.Empty;
            System.Data.Common.DbCommand mDbCommand = null;
            // This compares against the empty string only, so a null key takes the filtered
            // branch.
            if (this.pr_key == string.Empty)
            {
                mspex = StringTable.Get(1016676);
                mDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mspex);
                GARRERIAMain.DbMain.LoadDataSet(mDbCommand, this.ds, StringTable.Get(908101));
            }
            else
            {
                mspex = StringTable.Get(1022202);
                mDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mspex);
                // The parameter type comes from an integer constant cast to DbType.
                GARRERIAMain.DbMain.AddInParameter(mDbCommand, StringTable.Get(419554), (DbType)IntConstants.Get(399412), this.pr_key);
                // Both branches load into the same named table, so later code sees one table
                // whichever query ran.
                GARRERIAMain.DbMain.LoadDataSet(mDbCommand, this.ds, StringTable.Get(908101));
            }
        }

        public override void SetDataSource()
        {
            this.DataSource = this.ds;
            // The table is chosen by the tablename passed to the base constructor.
            this.DataMember = tablename;
        }

        /// <summary>
        /// Names are matched by exact string equality, and the first match wins. Some names read a
        /// system variable under a different key, while others use the same key. System-variable
        /// values are trimmed.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == StringTable.Get(19123))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
            }
            if (paraname == StringTable.Get(19148))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
            }
            if (paraname == StringTable.Get(19179))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
            }
            if (paraname == StringTable.Get(82365))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82365)).ToString().Trim();
            }
            if (paraname == StringTable.Get(19206))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
            }
            if (paraname == StringTable.Get(19275))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
            }
            if (paraname == StringTable.Get(19229))
            {
                return GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(344308), StringTable.Get(344308));
            }
            if (paraname == StringTable.Get(19252))
            {
                // Eleven pieces are joined with no extra spacing: a localized label, a separator
                // and the day, then the same for the month and the year. Day and month are not
                // zero-padded, so day 5 gives "5" rather than "05".
                string[] _stringvalue = new string[11];
                _stringvalue[0] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19532));
                _stringvalue[1] = StringTable.Get(4915);
                _stringvalue[2] = DateTime.Today.Day.ToString();
                _stringvalue[3] = StringTable.Get(4915);
                _stringvalue[4] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
                _stringvalue[5] = StringTable.Get(4915);
                _stringvalue[6] = DateTime.Today.Month.ToString();
                _stringvalue[7] = StringTable.Get(4915);
                _stringvalue[8] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19566));
                _stringvalue[9] = StringTable.Get(4915);
                _stringvalue[10] = DateTime.Today.Year.ToString();
                return string.Concat(_stringvalue);
            }
            if (paraname == StringTable.Get(358627))
            {
                // The user name is returned as stored, without trimming.
                return GARRERIAMain.UserInfo.UserName;
            }
            // Any name not matched above falls through to an empty string.
            return string.Empty;
        }

        /// <summary>
        /// The order here differs from the order of checks in GetParameter. Lookup does not depend
        /// on it, because each name is compared on its own.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList mArrayList = new System.Collections.ArrayList();
            mArrayList.Add(StringTable.Get(19123));
            mArrayList.Add(StringTable.Get(19148));
            mArrayList.Add(StringTable.Get(19179));
            mArrayList.Add(StringTable.Get(19206));
            mArrayList.Add(StringTable.Get(19275));
            mArrayList.Add(StringTable.Get(19229));
            mArrayList.Add(StringTable.Get(19252));
            mArrayList.Add(StringTable.Get(82365));
            mArrayList.Add(StringTable.Get(358627));
            return mArrayList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null until InitializeComponent runs, so it is checked before
                // disposal.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Node IDesigner generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
