/*
 * Builds a report data source of master records and their sentence details, and answers the
 * report's named parameters with system variables, the current date, or employee data. Each data
 * constructor creates the DataSet, loads the master table (all rows, or one row chosen by a GUID
 * key), then loads detail rows once per master row and links the two tables with a relation. The
 * whole DataSet is then bound to the report, with the master table as its data member. Parameter
 * values are resolved on demand by GetParameter, and GetPrarameterList gives the names the report
 * can request.
 */
namespace GARRERIA.HRMUI.Uniform
{
    #region

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.HR;
    using Resources;
    using IntConstants = Resources.IntConstants;
    using StringTable = Resources.StringTable;

    #endregion

    public class Rpt_Uniform_Register : TransactionOutput
    {
        #region Fields

        /// <summary>
        /// Holds the master table, the REPORT_SENTENCE detail table and the relation between them;
        /// only the two data constructors create it, so the parameterless constructor leaves it
        /// null.
        /// </summary>
        private DataSet dsSource;
        private bool distinct;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Empty means all master rows are loaded; any other value must be GUID text, because
        /// LoadData parses it as the PR_KEY filter.
        /// </summary>
        private string condition = string.Empty;
        private string param1 = string.Empty;
        private string param2 = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Only creates the component container; no data is loaded and no data source is set.
        /// </summary>
        public Rpt_Uniform_Register()
        {
            this.InitializeComponent();
        }

        public Rpt_Uniform_Register(
            GARRERIAMain garreriaMain,
            string tablename,
            string filename,
            int numberblank,
            string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.condition = pr_key;
            // The DataSet must exist before LoadData fills it, and SetDataSource must follow
            // LoadData so the binding sees the filled tables.
            this.dsSource = new DataSet();
            this.InitializeComponent();

            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        public Rpt_Uniform_Register(
            GARRERIAMain garreriaMain,
            string tablename,
            string filename,
            int numberblank,
            bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // This constructor never sets condition, so LoadData always takes the unfiltered query
            // here.
            this.distinct = distinct;
            this.dsSource = new DataSet();
            this.InitializeComponent();

            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        #endregion

        #region Methods

        public void LoadData()
        {
            string query = string.Empty;
            // A non-empty condition selects the keyed query; otherwise the query without a
            // parameter is used.
            if (System.String.CompareOrdinal(this.condition, string.Empty) != 0)
            {
                query = StringTable.Get(36429);
            } // if(this.condition != String.Empty)
            else
            {
                query = StringTable.Get(38293);
            }

            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The PR_KEY parameter is added only for the keyed query; Guid.Parse throws a
            // FormatException for text that is not a GUID, such as "abc".
            if (string.Compare(this.condition, String.Empty) != 0)
            {
                this.GARRERIAMain.DbMain.AddInParameter(
                    command,
                    "PR_KEY",
                    DbType.Guid,
                    System.Guid.Parse(this.condition));
            }

            this.GARRERIAMain.DbMain.LoadDataSet(command, this.dsSource, this.tablename);
            // Later steps read the master rows through DataTable, so the table name passed to the
            // base constructor must match the one loaded here.
            this.DataTable = this.dsSource.Tables[this.tablename];

            // The detail query runs only when at least one master row came back. It runs once
            // per master row, with UI_SENTENCE_ID taken from that row's PR_KEY.
            if (this.DataTable.Rows.Count > 0)
            {
                query = StringTable.Get(40085);

                foreach (DataRow masterRow in this.DataTable.Rows)
                {
                    command = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    this.GARRERIAMain.DbMain.AddInParameter(
                        command,
                        "UI_SENTENCE_ID",
                        DbType.Guid,
                        System.Guid.Parse(masterRow["PR_KEY"].ToString()));

                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.dsSource, "REPORT_SENTENCE");
                }
            }

            // The detail table only exists if at least one detail query ran, so with zero master
            // rows no relation is added.
            if (this.dsSource.Tables.Contains("REPORT_SENTENCE"))
            {
                // This constructor also creates constraints, so PR_KEY must be unique in the
                // master table and every UI_SENTENCE_ID must match a master PR_KEY, or adding the
                // relation throws.
                DataRelation relation = new DataRelation(
                    "MasterDetail",
                    this.dsSource.Tables[tablename].Columns["PR_KEY"],
                    this.dsSource.Tables["REPORT_SENTENCE"].Columns["UI_SENTENCE_ID"]);

                this.dsSource.Relations.Add(relation);
            }
        }

        public override void SetDataSource()
        {
            // Binding the whole DataSet rather than one table keeps the MasterDetail relation
            // reachable from the master rows.
            this.DataSource = this.dsSource;
            this.DataMember = this.tablename;
        }

        protected override string GetParameter(string paraname)
        {
            // A null name resolves to an empty string instead of failing on Length.
            if (paraname == null)
            {
                return "";
            }

            int length = paraname.Length;
            char key;
            // The name's length minus a constant narrows the candidates, and each case still
            // compares the full name ordinally; a name whose length is the constant plus 4 can
            // only match the name checked in case 4.
            switch (length - IntConstants.Get(18852))
            {
                case 0:
                    if (string.CompareOrdinal(paraname, StringTable.Get(36343)) == 0)
                    {
                        return this.GARRERIAMain.SystemVars[StringTable.Get(36343)].ToString().Trim();
                    }

                    break;

                case 1:
                    break;

                case 2:
                    break;

                case 3:
                    break;

                case 4:
                    if (string.CompareOrdinal(paraname, StringTable.Get(36352)) == 0)
                    {
                        return this.GARRERIAMain.SystemVars[StringTable.Get(36352)].ToString().Trim();
                    }

                    break;

                case 5:
                    break;

                case 6:
                    break;

                case 7:
                    // Two names share this length, so one character at a fixed position decides
                    // which of them to compare in full.
                    key = paraname[IntConstants.Get(18872)];
                    if (key == IntConstants.Get(18876))
                    {
                        if (string.CompareOrdinal(paraname, StringTable.Get(19206)) == 0)
                        {
                            // The value is read under a SystemVars key that differs from the
                            // parameter name being matched.
                            return this.GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
                        }
                    }
                    else if (key == IntConstants.Get(18880))
                    {
                        if (string.CompareOrdinal(paraname, StringTable.Get(19252)) == 0)
                        {
                            // Builds today's date as text, alternating localized labels and a
                            // separator with the day, month and year; the numbers are not padded,
                            // so the fifth day appears as 5. Array slots left unset are null and
                            // add nothing to the concatenated result.
                            string[] parts = new string[IntConstants.Get(18884)];
                            parts[IntConstants.Get(18888)] = this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19532));
                            parts[IntConstants.Get(18892)] = StringTable.Get(4915);
                            parts[IntConstants.Get(18896)] = DateTime.Today.Day.ToString();
                            parts[IntConstants.Get(18900)] = StringTable.Get(4915);
                            parts[IntConstants.Get(18904)] = this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
                            parts[IntConstants.Get(18908)] = StringTable.Get(4915);
                            parts[IntConstants.Get(18912)] = DateTime.Today.Month.ToString();
                            parts[IntConstants.Get(18916)] = StringTable.Get(4915);
                            parts[IntConstants.Get(18920)] = this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19566));
                            parts[IntConstants.Get(18924)] = StringTable.Get(4915);
                            parts[IntConstants.Get(18928)] = DateTime.Today.Year.ToString();
                            return string.Concat(parts);
                        }
                    }

                    break;

                case 8:
                    key = paraname[IntConstants.Get(18860)];
                    if (key == IntConstants.Get(18864))
                    {
                        if (string.CompareOrdinal(paraname, StringTable.Get(19123)) == 0)
                        {
                            return this.GARRERIAMain.SystemVars[StringTable.Get(19123)].ToString().Trim();
                        }
                    }
                    else if (key == IntConstants.Get(18868))
                    {
                        if (string.CompareOrdinal(paraname, StringTable.Get(36318)) == 0)
                        {
                            // The employee key comes from a system variable, and the name is
                            // looked up from it.
                            return Hr_Employee_Info_View.GetEmployee_Name(
                                this.GARRERIAMain,
                                this.GARRERIAMain.SystemVars[StringTable.Get(36402)].ToString().Trim());
                        }
                    }

                    break;

                case 9:
                    if (string.CompareOrdinal(paraname, StringTable.Get(19179)) == 0)
                    {
                        return this.GARRERIAMain.SystemVars[StringTable.Get(19414)].ToString().Trim();
                    }

                    break;

                case 10:
                    break;

                case 11:
                    if (string.CompareOrdinal(paraname, StringTable.Get(19148)) == 0)
                    {
                        return this.GARRERIAMain.SystemVars[StringTable.Get(19399)].ToString().Trim();
                    }

                    break;

                case 12:
                    if (string.CompareOrdinal(paraname, StringTable.Get(36369)) == 0)
                    {
                        // The position is the one current as of today, for the same employee key
                        // used by the name parameter.
                        return Hr_Employee_Position.GetEmployee_PositionCurrent(
                            this.GARRERIAMain,
                            this.GARRERIAMain.SystemVars[StringTable.Get(36402)].ToString().Trim(),
                            DateTime.Today);
                    }

                    break;

                default:
                    // One more name has a length outside the offsets 0 to 12, so it is checked
                    // against the raw length here.
                    if (length == IntConstants.Get(18856)
                        && string.CompareOrdinal(paraname, StringTable.Get(19275)) == 0)
                    {
                        return this.GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
                    }

                    break;
            }

            // Every name with no matching branch, and every match that fails the full comparison,
            // ends here as an empty string.
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // Collects the parameter names the report offers, in the order they are added; each
            // one is resolved later through GetParameter.
            ArrayList parameterNames = new ArrayList();
            parameterNames.Add(StringTable.Get(19123));
            parameterNames.Add(StringTable.Get(19148));
            parameterNames.Add(StringTable.Get(36343));
            parameterNames.Add(StringTable.Get(36352));
            parameterNames.Add(StringTable.Get(19179));
            parameterNames.Add(StringTable.Get(19206));
            parameterNames.Add(StringTable.Get(19275));
            parameterNames.Add(StringTable.Get(19229));
            parameterNames.Add(StringTable.Get(19252));
            parameterNames.Add(StringTable.Get(19322));
            parameterNames.Add(StringTable.Get(36318));
            parameterNames.Add(StringTable.Get(36369));
            return parameterNames;
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            } // if( disposing )

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases; every constructor calls this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
