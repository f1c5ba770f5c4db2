/*
 * Builds a report form whose rows are loaded into a private DataSet by one SQL command and whose
 * header values come from system variables. Each non-default constructor runs in the same order:
 * create the DataSet, run LoadData to fill the table named by tablename, bind that table in
 * SetDataSource, then call SetParameter. The distinct flag picks a query with no parameters;
 * otherwise the query is filtered by a GUID built from the stored key. GetParameter resolves each
 * report parameter name by comparing it against string-table entries, mostly by reading a trimmed
 * system variable.
 */
namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Hr_Employee_Status_Off : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Holds the key used to filter the parameterized query; the text must parse as a GUID when
        /// LoadData uses it.
        /// </summary>
        private object prKey; // pr_key
        private System.Data.DataSet dataSet; // ds
        /// <summary>
        /// Selects which query LoadData runs; it stays false unless the first parameterized
        /// constructor sets it.
        /// </summary>
        private bool distinctRows = false;
        private System.ComponentModel.IContainer components = null;

        public Rpt_Hr_Employee_Status_Off()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets distinctRows, so a true value runs the query that takes no
        /// key parameter.
        /// </summary>
        public Rpt_Hr_Employee_Status_Off(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dataSet = new System.Data.DataSet();
            distinctRows = distinct;

            InitializeComponent();

            // Must run before SetDataSource, because binding expects the named table to be in the
            // DataSet.
            LoadData();

            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// This path leaves distinctRows false, so LoadData takes the branch that filters by
        /// pr_key.
        /// </summary>
        public Rpt_Hr_Employee_Status_Off(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            dataSet = new System.Data.DataSet();
            prKey = pr_key;

            LoadData();

            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Fills this.dataSet under tablename using one of two queries from the string table,
        /// chosen by distinctRows.
        /// </summary>
        private void LoadData()
        {
            string s = string.Empty;
            // Both branches below replace this initial command before it is executed.
            System.Data.Common.DbCommand dbCommand = Resources.CommandHolder.PendingCommand;
            if (distinctRows)
            {
                s = Resources.StringTable.Get(2239111);
                dbCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(s);
            }
            else
            {
                s = Resources.StringTable.Get(2240569);
                // Binds the key as a Guid input parameter; new Guid throws a FormatException if
                // the key text is not in a GUID format.
                dbCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(s);
                ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(dbCommand, Resources.StringTable.Get(4761), (System.Data.DbType)Resources.IntConstants.Get(717704), new System.Guid(this.prKey.ToString()));
            }
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(dbCommand, this.dataSet, tablename);
        }

        /// <summary>
        /// Set DataSource
        /// </summary>
        public override void SetDataSource()
        {
            // The same DataSet goes to both DataSource and DataSet, with DataMember naming the
            // table that LoadData filled.
            base.DataSource = this.dataSet;
            base.DataSet = this.dataSet;
            base.DataMember = tablename;
        }

        /// <summary>
        /// collect parameters
        /// </summary>
        /// <param name="paraname">parameter name</param>
        /// <returns>parameter value</returns>
        protected override string GetParameter(string paraname)
        {
            // The checks run in order and the first match wins; several names read a system
            // variable stored under a different string-table key.
            if (paraname == Resources.StringTable.Get(19123))
            {
                return ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Resources.StringTable.Get(19123)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(19148))
            {
                return ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Resources.StringTable.Get(19399)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(19179))
            {
                return ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Resources.StringTable.Get(19414)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(19206))
            {
                return ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Resources.StringTable.Get(19439)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(36343))
            {
                return ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Resources.StringTable.Get(36343)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(36352))
            {
                return ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Resources.StringTable.Get(36352)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(19275))
            {
                return ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Resources.StringTable.Get(19446)).ToString().Trim();
            }
            // Joins localized labels, fixed separator strings and today's day, month and year into
            // one text value. The indexes and array size come from the constants table. Numbers
            // are not padded, so the 5th of March gives "5" and "3".
            if (paraname == Resources.StringTable.Get(19252))
            {
                string[] val = Resources.StringArrayFactory.CreateStringArray(Resources.IntConstants.Get(717740));
                val[Resources.IntConstants.Get(717744)] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).MsgManager.Localize(Resources.StringTable.Get(19532));
                val[Resources.IntConstants.Get(717748)] = Resources.StringTable.Get(4915);
                val[Resources.IntConstants.Get(717752)] = System.DateTime.Today.Day.ToString();
                val[Resources.IntConstants.Get(717756)] = Resources.StringTable.Get(4915);
                val[Resources.IntConstants.Get(717760)] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).MsgManager.Localize(Resources.StringTable.Get(19547));
                val[Resources.IntConstants.Get(717764)] = Resources.StringTable.Get(4915);
                val[Resources.IntConstants.Get(717768)] = System.DateTime.Today.Month.ToString();
                val[Resources.IntConstants.Get(717772)] = Resources.StringTable.Get(4915);
                val[Resources.IntConstants.Get(717776)] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).MsgManager.Localize(Resources.StringTable.Get(19566));
                val[Resources.IntConstants.Get(717780)] = Resources.StringTable.Get(4915);
                val[Resources.IntConstants.Get(717784)] = System.DateTime.Today.Year.ToString();

                // Returns the array pieces concatenated in index order.
                return Resources.StringConcatenator.Concatenate(val);
            }
            // Both employee parameters use the employee id held in the same system variable; the
            // position lookup is evaluated for today's date.
            if (paraname == Resources.StringTable.Get(36318))
            {
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain,
                                         ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Resources.StringTable.Get(36402)).ToString().Trim());
            }
            if (paraname == Resources.StringTable.Get(36369))
            {
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain,
                                         ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Resources.StringTable.Get(36402)).ToString().Trim(),
                                         System.DateTime.Today);
            }

            // Any name that matches no branch gets an empty string, which includes two of the
            // names listed in GetPrarameterList.
            return "";
        }

        /// <summary>
        /// Lists twelve parameter names. The order differs from the order in which GetParameter
        /// checks them.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList parameterNames = new System.Collections.ArrayList();
            parameterNames.Add(Resources.StringTable.Get(19123));
            parameterNames.Add(Resources.StringTable.Get(19148));
            parameterNames.Add(Resources.StringTable.Get(36343));
            parameterNames.Add(Resources.StringTable.Get(36352));
            parameterNames.Add(Resources.StringTable.Get(19179));
            parameterNames.Add(Resources.StringTable.Get(19206));
            parameterNames.Add(Resources.StringTable.Get(19275));
            parameterNames.Add(Resources.StringTable.Get(19229));
            parameterNames.Add(Resources.StringTable.Get(19252));
            parameterNames.Add(Resources.StringTable.Get(19322));
            parameterNames.Add(Resources.StringTable.Get(36318));
            parameterNames.Add(Resources.StringTable.Get(36369));
            return parameterNames;
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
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
