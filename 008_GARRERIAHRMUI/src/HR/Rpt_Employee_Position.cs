/*
 * Builds the data and the parameter values for an employee position report that is shown through
 * the TransactionOutput base form. Each data constructor fills one shared DataSet, dsData, in
 * Docthongtin, then points the base form at it in SetDataSource, then calls the base SetParameter.
 * Docthongtin takes one of three paths. With IsNow and a key, it loads the current record and its
 * details. With a key but no caller table, it loads the history as of a start date and enriches it
 * from a contract query. With a caller table, it adds a copy of that table. Both row-filling paths
 * turn coded values into display text through FindValue, which searches a lookup table that
 * Docthongtin loads first. GetParameter and GetPrarameterList supply the named report parameters.
 */
namespace GARRERIA.HRMUI.HR
{
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareBusiness.HR;
    using Resources;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Report form over an employee's positions: the data constructors load dsData once, and the
    /// base form reads it through DataSource, DataMember and GetParameter.
    /// </summary>
    public class Rpt_Employee_Position : TransactionOutput
    {
        /// <summary>
        /// Key bound as the query parameter in the current-record and history paths; while it is
        /// null, neither path runs, which is the case for the constructor that takes a ready table.
        /// </summary>
        private object emp_id = null;
        /// <summary>
        /// Shared by Docthongtin, FindValue and SetDataSource. Each data constructor creates it
        /// before Docthongtin runs; the parameterless constructor leaves it null.
        /// </summary>
        private DataSet dsData;
        /// <summary>
        /// Amount passed to DocRenbevan when the amount-in-words parameter is requested.
        /// </summary>
        private decimal sotien = 0m;
        /// <summary>
        /// Selects the current-record path in Docthongtin; that path also needs emp_id to be set.
        /// </summary>
        private bool IsNow = false;
        /// <summary>
        /// Set to the caller's table by the table constructor, and pointed at the loaded history
        /// table by the history path in Docthongtin.
        /// </summary>
        private DataTable tblRpt;
        private IContainer components = null;
        /// <summary>
        /// Employee identifier bound in the history and contract queries; while it is empty, the
        /// history path loads nothing.
        /// </summary>
        private string _employee_id = string.Empty;
        /// <summary>
        /// Date bound as a parameter of the history query; it defaults to today until a data
        /// constructor replaces it.
        /// </summary>
        private DateTime _start_date_pos = DateTime.Today;

        /// <summary>
        /// Creates only the component container; no data is loaded, and dsData stays null.
        /// </summary>
        public Rpt_Employee_Position()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the report from a table the caller supplies. emp_id stays null here, so
        /// Docthongtin skips the current-record and history paths and adds a copy of tblcontract
        /// when it is not null. The steps run in a fixed order: the fields are set first, then the
        /// data is loaded, then the data source is set, then the parameters, because each step
        /// reads what the previous one produced.
        /// </summary>
        public Rpt_Employee_Position(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract, bool _is_now, DateTime _start_date_pos) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.IsNow = _is_now;
            this._start_date_pos = _start_date_pos;
            this.dsData = new DataSet();
            this.tblRpt = tblcontract;
            this.InitializeComponent();
            // Must come after dsData is created and IsNow and _start_date_pos are set, since
            // Docthongtin reads all three.
            this.Docthongtin(tblcontract);
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Builds the report from an employee key. Docthongtin gets no table, so it either loads
        /// the current record (IsNow) or the history as of _start_date_pos (needs a non-empty
        /// _employee_id); if neither applies, dsData holds only the lookup table.
        /// </summary>
        public Rpt_Employee_Position(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key, string _employee_id, bool _is_now, DateTime _start_date_pos) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.dsData = new DataSet();
            this.emp_id = pr_key;
            this._employee_id = _employee_id;
            this.IsNow = _is_now;
            this._start_date_pos = _start_date_pos;
            this.InitializeComponent();
            // Passing null lets the history path run when IsNow is false or when the
            // current-record path is skipped.
            this.Docthongtin(null);
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Fills dsData for the report. When IsNow is set and a key was given, it loads the current
        /// record and prefills each row from it. Otherwise, when there is a key but no table was
        /// passed in, it loads the history as of _start_date_pos. When a table is passed in, a copy
        /// of it is added to dsData under tablename.
        /// </summary>
        private void Docthongtin(DataTable tblcontract)
        {
            // sqlText is reused for every query below, so each command must be built right after
            // its text is assigned.
            string sqlText = string.Empty;
            // Localized month and year words are spliced into the history query text further down.
            string monthWord = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).MsgManager.Localize(StringTable.Get(19547));
            string yearWord = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).MsgManager.Localize(StringTable.Get(19566));
            string text4 = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).SystemVars.GetSystemVar(StringTable.Get(83968)).ToString();
            // The lookup table loaded here must be present before any row is processed, because
            // FindValue searches it to translate code segments into display text.
            sqlText = StringTable.Get(1932926);
            DbCommand sqlStringCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.GetSqlStringCommand(sqlText);
            ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.LoadDataSet(sqlStringCommand, this.dsData, StringTable.Get(3119));
            // When IsNow is set but emp_id is null, this branch does nothing and control falls
            // through to the checks below.
            if (this.IsNow)
            {
                if (this.emp_id != null)
                {
                    // EmployeeKeyQuery joins the two fragments around the parameter placeholder
                    // for the employee key, and removes quoting around the gap if there is any.
                    sqlText = this.EmployeeKeyQuery(StringTable.Get(1933108), StringTable.Get(32813));
                    sqlStringCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.GetSqlStringCommand(sqlText);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.AddInParameter(sqlStringCommand, StringTable.Get(4761), (DbType) IntConstants.Get(714344), this.emp_id);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.LoadDataSet(sqlStringCommand, this.dsData, StringTable.Get(783909));
                    // Only the caller's table is cleared. Reassigning the parameter on the next
                    // line does not change which table the caller or tblRpt holds, so a caller's
                    // table is left empty.
                    if (tblcontract != null)
                    {
                        tblcontract.Clear();
                    }
                    // From here on, tblcontract is the loaded current-record table inside dsData,
                    // so the rows changed below are the ones the report binds to.
                    tblcontract = this.dsData.Tables[StringTable.Get(783909)];
                    sqlText = this.EmployeeKeyQuery(StringTable.Get(1942460), StringTable.Get(32813));
                    sqlStringCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.GetSqlStringCommand(sqlText);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.AddInParameter(sqlStringCommand, StringTable.Get(4761), (DbType) IntConstants.Get(714344), this.emp_id);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.LoadDataSet(sqlStringCommand, this.dsData, StringTable.Get(1738911));
                    // Links the report table to the detail table through a shared column.
                    // This.tablename must name a table that is already in dsData: if it is
                    // missing, Tables[...] returns null and Columns throws. Adding a relation with
                    // the same name a second time would also throw.
                    DataRelation relation = new DataRelation(StringTable.Get(1942894), this.dsData.Tables[this.tablename].Columns[StringTable.Get(4996)], this.dsData.Tables[StringTable.Get(1738911)].Columns[StringTable.Get(4996)]);
                    this.dsData.Relations.Add(relation);
                    // Rows are only enriched when the count is above a threshold read from
                    // IntConstants.
                    if (tblcontract.Rows.Count > IntConstants.Get(714028))
                    {
                        string text6 = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).SystemVars.GetSystemVar(StringTable.Get(83968)).ToString();
                        // Enumerates by hand with dispose in finally, which is the same as a
                        // foreach. Only cell values change inside the loop, never the row
                        // collection, so the enumeration stays valid.
                        IEnumerator contractRowEnumerator = tblcontract.Rows.GetEnumerator();
                        try
                        {
                            while (contractRowEnumerator.MoveNext())
                            {
                                DataRow contractRow = (DataRow) contractRowEnumerator.Current;
                                // The extra columns are added the first time through the loop. The
                                // Contains checks stop any later row from adding them again.
                                if (!tblcontract.Columns.Contains(StringTable.Get(1942941)))
                                {
                                    tblcontract.Columns.Add(StringTable.Get(1942941), Type.GetType(StringTable.Get(207441)));
                                }
                                if (!tblcontract.Columns.Contains(StringTable.Get(1942960)))
                                {
                                    tblcontract.Columns.Add(StringTable.Get(1942960), Type.GetType(StringTable.Get(207441)));
                                }
                                if (!tblcontract.Columns.Contains(StringTable.Get(1942991)))
                                {
                                    tblcontract.Columns.Add(StringTable.Get(1942991), Type.GetType(StringTable.Get(207441)));
                                }
                                // The trimmed code is compared to the male constant; any other
                                // value, including an empty cell (DBNull.ToString() gives an empty
                                // string), takes the female branch.
                                if (contractRow[StringTable.Get(3724)].ToString().Trim() == Hr_Employee_Sex.Male)
                                {
                                    contractRow[StringTable.Get(1942941)] = StringTable.Get(1943022);
                                    // Looks up text with a key made of a fixed prefix and the sex
                                    // constant, along with a second fixed string. The same pattern
                                    // repeats for the other column and for the female branch.
                                    contractRow[StringTable.Get(1942960)] =
                                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(
                                            StringTable.Get(1943029) + Hr_Employee_Sex.Male,
                                            StringTable.Get(1943022));
                                    contractRow[StringTable.Get(1942991)] =
                                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).ResourceManager.GetLocalizedText(
                                            StringTable.Get(1943060) + Hr_Employee_Sex.Male,
                                            StringTable.Get(1943091));
                                }
                                else
                                {
                                    contractRow[StringTable.Get(1942941)] = StringTable.Get(1943098);
                                    contractRow[StringTable.Get(1942960)] =
                                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).ResourceManager.GetLocalizedText(
                                            StringTable.Get(1943029) + Hr_Employee_Sex.Female, StringTable.Get(1943098));
                                    contractRow[StringTable.Get(1942991)] =
                                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).ResourceManager.GetLocalizedText(
                                            StringTable.Get(1943060) + Hr_Employee_Sex.Female,
                                            StringTable.Get(1943103));
                                }
                                // Overwrites the raw sex code with localized text. This has to
                                // come after the comparison at the top of the loop, because after
                                // this point the cell no longer holds the code.
                                contractRow[StringTable.Get(3724)] =
                                    ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).MsgManager.Localize(
                                        StringTable.Get(78485) +
                                            contractRow[StringTable.Get(3724)].ToString());
                                // The try covers only the code translation for one row. If it
                                // fails, a message box appears and the loop moves on to the next
                                // row, so one bad row does not stop the report.
                                try
                                {
                                    // Splits the code on a separator built from IntConstants. A
                                    // value with k separators gives k+1 parts, and an empty value
                                    // gives one empty part, so short codes fall to the else
                                    // branch.
                                    string codeText = contractRow[StringTable.Get(10391)].ToString();
                                    char[] separator = new char[IntConstants.Get(714032)];
                                    separator[IntConstants.Get(714036)] = (char) IntConstants.Get(714040);
                                    string[] codeParts = codeText.Split(separator);
                                    if (codeParts.Length > IntConstants.Get(714044))
                                    {
                                        // The segment is picked by counting back from the end, so
                                        // codes of different depths are indexed the same way.
                                        // FindValue returns an empty string for an unknown segment
                                        // rather than falling back.
                                        string lookupKey = codeParts[codeParts.Length - IntConstants.Get(714048)];
                                        contractRow[StringTable.Get(381620)] = this.FindValue(lookupKey);
                                    }
                                    else
                                    {
                                        // If the code has too few parts, the column falls back to
                                        // the row's own value from another column.
                                        contractRow[StringTable.Get(381620)] = contractRow[StringTable.Get(3199)];
                                    }
                                    if (codeParts.Length > IntConstants.Get(714052))
                                    {
                                        string lookupKey = codeParts[codeParts.Length - IntConstants.Get(714056)];
                                        contractRow[StringTable.Get(552375)] = this.FindValue(lookupKey);
                                    }
                                    else
                                    {
                                        contractRow[StringTable.Get(552375)] = contractRow[StringTable.Get(3199)];
                                    }
                                    // A second code column gets the same treatment. Its fallback
                                    // column must exist in the loaded table; otherwise the row
                                    // indexer throws ArgumentException, and the catch below shows
                                    // it.
                                    string secondCodeText = contractRow[StringTable.Get(1943108)].ToString();
                                    char[] secondSeparator = new char[IntConstants.Get(714060)];
                                    secondSeparator[IntConstants.Get(714064)] = (char) IntConstants.Get(714068);
                                    string[] secondCodeParts = secondCodeText.Split(secondSeparator);
                                    if (secondCodeParts.Length > IntConstants.Get(714072))
                                    {
                                        string lookupKey = secondCodeParts[secondCodeParts.Length - IntConstants.Get(714076)];
                                        contractRow[StringTable.Get(552766)] = this.FindValue(lookupKey);
                                    }
                                    else
                                    {
                                        contractRow[StringTable.Get(552766)] = contractRow[StringTable.Get(1943167)];
                                    }
                                    if (secondCodeParts.Length > IntConstants.Get(714080))
                                    {
                                        string lookupKey = secondCodeParts[secondCodeParts.Length - IntConstants.Get(714084)];
                                        contractRow[StringTable.Get(552967)] = this.FindValue(lookupKey);
                                    }
                                    else
                                    {
                                        contractRow[StringTable.Get(552967)] = contractRow[StringTable.Get(1943167)];
                                    }
                                    // Ends any pending edit on the row, which commits the proposed
                                    // values before the next row is handled.
                                    contractRow.EndEdit();
                                }
                                catch (Exception rowException)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(rowException.ToString());
                                }
                            }
                        }
                        finally
                        {
                            IDisposable disposableEnumerator = contractRowEnumerator as IDisposable;
                            if (disposableEnumerator != null)
                            {
                                disposableEnumerator.Dispose();
                            }
                        }
                    }
                    // Returns at once, so the history and copy paths never run once the
                    // current-record path has loaded.
                    return;
                }
            }
            // The history path needs no caller table and a key. The nested check then also needs a
            // non-empty employee identifier.
            if ((tblcontract == null) && (this.emp_id != null))
            {
                if (this._employee_id != string.Empty)
                {
                    // The query text is assembled from fixed fragments, placeholders from
                    // BuildParameterName, and the localized month and year words, in exactly this
                    // order. The same date placeholder appears many times, but each name is added
                    // only once as a parameter below.
                    string[] values = new string[] {
                        StringTable.Get(1943216),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(1947528),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(1947702),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(1947864),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(1947996),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(332770),
                        yearWord,
                        StringTable.Get(1948248),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(1948394),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(332965),
                        monthWord,
                        StringTable.Get(1948485),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(333142),
                        yearWord,
                        StringTable.Get(1948663),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(1948813),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(333357),
                        monthWord,
                        StringTable.Get(1948914),
                        yearWord,
                        StringTable.Get(1949208),
                        monthWord,
                        StringTable.Get(1949650),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4761)),
                        StringTable.Get(1953092),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(266636),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4996)),
                        StringTable.Get(1953294),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(266636),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4996)),
                        StringTable.Get(1953726),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(266636),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4996)),
                        StringTable.Get(1954118),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(266636),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4996)),
                        StringTable.Get(1955452),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(1961184),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4996)),
                        StringTable.Get(1964668),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4761)),
                        StringTable.Get(1964888),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4996)),
                        StringTable.Get(1968150),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(332541)),
                        StringTable.Get(266636),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4996)),
                        StringTable.Get(1968414)
                    };
                    // Concat joins the pieces without separators, so any spacing must already be
                    // inside the fragments.
                    sqlText = string.Concat(values);
                    sqlText = sqlText + StringTable.Get(342952);
                    // The three parameters bound below must use the same names that
                    // BuildParameterName built into the text: the key, the employee identifier,
                    // and the start date.
                    DbCommand loadCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sqlText);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(loadCommand, StringTable.Get(4761), (DbType) IntConstants.Get(714344), this.emp_id);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(loadCommand, StringTable.Get(4996), (DbType) IntConstants.Get(714348), this._employee_id);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(loadCommand, StringTable.Get(332541), (DbType) IntConstants.Get(714352), this._start_date_pos);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(loadCommand, this.dsData, StringTable.Get(783909));
                    // tblRpt now points at the table just loaded into dsData, replacing any
                    // earlier reference.
                    this.tblRpt = this.dsData.Tables[StringTable.Get(783909)];
                    // Enrichment only happens when the loaded row count is above a threshold from
                    // IntConstants. Otherwise the rows are left as loaded, and no detail table is
                    // added.
                    if (this.tblRpt.Rows.Count > IntConstants.Get(714356))
                    {
                        // The date is taken from one fixed row of the loaded result and becomes
                        // the date parameter of the contract query below. It throws if that cell
                        // is not convertible to DateTime.
                        DateTime cutoffDate = Convert.ToDateTime(this.tblRpt.Rows[IntConstants.Get(714360)][StringTable.Get(1210)]);
                        // Every target column is added before the row loop, so the assignments
                        // inside the loop never hit a missing column.
                        if (!this.tblRpt.Columns.Contains(StringTable.Get(1968742)))
                        {
                            this.tblRpt.Columns.Add(StringTable.Get(1968742), Type.GetType(StringTable.Get(207441)));
                        }
                        if (!this.tblRpt.Columns.Contains(StringTable.Get(5304)))
                        {
                            this.tblRpt.Columns.Add(StringTable.Get(5304), Type.GetType(StringTable.Get(207441)));
                        }
                        if (!this.tblRpt.Columns.Contains(StringTable.Get(1968785)))
                        {
                            this.tblRpt.Columns.Add(StringTable.Get(1968785), Type.GetType(StringTable.Get(207441)));
                        }
                        if (!this.tblRpt.Columns.Contains(StringTable.Get(1943167)))
                        {
                            this.tblRpt.Columns.Add(StringTable.Get(1943167), Type.GetType(StringTable.Get(207441)));
                        }
                        if (!this.tblRpt.Columns.Contains(StringTable.Get(1968820)))
                        {
                            this.tblRpt.Columns.Add(StringTable.Get(1968820), Type.GetType(StringTable.Get(207441)));
                        }
                        if (!this.tblRpt.Columns.Contains(StringTable.Get(25966)))
                        {
                            this.tblRpt.Columns.Add(StringTable.Get(25966), Type.GetType(StringTable.Get(207441)));
                        }
                        if (!this.tblRpt.Columns.Contains(StringTable.Get(1942960)))
                        {
                            this.tblRpt.Columns.Add(StringTable.Get(1942960), Type.GetType(StringTable.Get(207441)));
                        }
                        if (!this.tblRpt.Columns.Contains(StringTable.Get(1942991)))
                        {
                            this.tblRpt.Columns.Add(StringTable.Get(1942991), Type.GetType(StringTable.Get(207441)));
                        }
                        // The contract query is filtered by the employee identifier and by the
                        // date read from the first loaded rows.
                        string[] contractQueryParts = new string[] {
                            StringTable.Get(1968851),
                            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(4996)),
                            StringTable.Get(1969881),
                            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(StringTable.Get(1210)),
                            StringTable.Get(1924437)
                        };
                        sqlText = string.Concat(contractQueryParts);
                        DbCommand contractCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.GetSqlStringCommand(sqlText);
                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.AddInParameter(contractCommand, StringTable.Get(4996), (DbType) IntConstants.Get(714388), this._employee_id);
                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.AddInParameter(contractCommand, StringTable.Get(1210), (DbType) IntConstants.Get(714392), cutoffDate);
                        // The result is kept as a separate table, not placed in dsData, so only
                        // the copied values reach the report.
                        DataTable contractTable = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.LoadDataTable(contractCommand, StringTable.Get(1969916));
                        object contractScalar = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.ExecuteScalar(contractCommand);
                        IEnumerator reportRowEnumerator = this.tblRpt.Rows.GetEnumerator();
                        try
                        {
                            while (reportRowEnumerator.MoveNext())
                            {
                                DataRow reportRow = (DataRow) reportRowEnumerator.Current;
                                // Rows whose RowState matches a value from IntConstants are
                                // skipped entirely.
                                if ((int) reportRow.RowState != IntConstants.Get(714396))
                                {
                                    // Every row gets the same values, copied from one fixed row of
                                    // tblRpt and one fixed row of the contract result, so the
                                    // contract details are repeated on each line. If the contract
                                    // query returns too few rows, these columns stay empty.
                                    if (contractTable.Rows.Count > IntConstants.Get(714400))
                                    {
                                        reportRow[StringTable.Get(25966)] = this.tblRpt.Rows[IntConstants.Get(714404)][StringTable.Get(25966)];
                                        reportRow[StringTable.Get(1968785)] = contractTable.Rows[IntConstants.Get(714408)][StringTable.Get(3509)];
                                        reportRow[StringTable.Get(5304)] = this.tblRpt.Rows[IntConstants.Get(714412)][StringTable.Get(5304)];
                                        reportRow[StringTable.Get(1968742)] = contractTable.Rows[IntConstants.Get(714416)][StringTable.Get(5304)];
                                        reportRow[StringTable.Get(1943167)] = contractTable.Rows[IntConstants.Get(714420)][StringTable.Get(3199)];
                                        reportRow[StringTable.Get(1968820)] = contractTable.Rows[IntConstants.Get(714424)][StringTable.Get(25966)];
                                    }
                                    // Unlike the current-record path, this compares the untrimmed
                                    // value, and any value other than the female constant,
                                    // including empty, takes the male texts.
                                    if (reportRow[StringTable.Get(3724)].ToString() == Hr_Employee_Sex.Female)
                                    {
                                        reportRow[StringTable.Get(1942960)] =
                                            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(
                                                StringTable.Get(1943029) + Hr_Employee_Sex.Female,
                                                StringTable.Get(1943098));
                                        reportRow[StringTable.Get(1942991)] =
                                            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(
                                                StringTable.Get(1943060) + Hr_Employee_Sex.Female,
                                                StringTable.Get(1943103));
                                    }
                                    else
                                    {
                                        reportRow[StringTable.Get(1942960)] =
                                            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(
                                                StringTable.Get(1943029) + Hr_Employee_Sex.Male,
                                                StringTable.Get(1943022));
                                        reportRow[StringTable.Get(1942991)] =
                                            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(
                                                StringTable.Get(1943060) + Hr_Employee_Sex.Male,
                                                StringTable.Get(1943091));
                                    }
                                    // Same code-segment translation as the current-record path,
                                    // with the same fallback to the row's own columns when a code
                                    // is too short; a failing row is reported and then skipped.
                                    try
                                    {
                                        string codeText = reportRow[StringTable.Get(10391)].ToString();
                                        char[] separator = new char[IntConstants.Get(714428)];
                                        separator[IntConstants.Get(714432)] = (char) IntConstants.Get(714436);
                                        string[] codeParts = codeText.Split(separator);
                                        if (codeParts.Length > IntConstants.Get(714440))
                                        {
                                            string lookupKey =
                                                codeParts[codeParts.Length - IntConstants.Get(714444)];
                                            reportRow[StringTable.Get(381620)] = this.FindValue(lookupKey);
                                        }
                                        else
                                        {
                                            reportRow[StringTable.Get(381620)] = reportRow[StringTable.Get(3199)];
                                        }
                                        if (codeParts.Length > IntConstants.Get(714448))
                                        {
                                            string lookupKey =
                                                codeParts[codeParts.Length - IntConstants.Get(714452)];
                                            reportRow[StringTable.Get(552375)] = this.FindValue(lookupKey);
                                        }
                                        else
                                        {
                                            reportRow[StringTable.Get(552375)] = reportRow[StringTable.Get(3199)];
                                        }
                                        string secondCodeText = reportRow[StringTable.Get(1943108)].ToString();
                                        char[] secondSeparator = new char[IntConstants.Get(714456)];
                                        secondSeparator[IntConstants.Get(714460)] = (char) IntConstants.Get(714464);
                                        string[] secondCodeParts = secondCodeText.Split(secondSeparator);
                                        if (secondCodeParts.Length > IntConstants.Get(714468))
                                        {
                                            string lookupKey =
                                                secondCodeParts[secondCodeParts.Length - IntConstants.Get(714472)];
                                            reportRow[StringTable.Get(552766)] = this.FindValue(lookupKey);
                                        }
                                        else
                                        {
                                            // The fallback reads the column that was filled from
                                            // the contract result above, so rows get an empty
                                            // fallback when the contract query returned no rows.
                                            reportRow[StringTable.Get(552766)] = reportRow[StringTable.Get(1943167)];
                                        }
                                        if (secondCodeParts.Length > IntConstants.Get(714476))
                                        {
                                            string lookupKey =
                                                secondCodeParts[secondCodeParts.Length - IntConstants.Get(714480)];
                                            reportRow[StringTable.Get(552967)] = this.FindValue(lookupKey);
                                        }
                                        else
                                        {
                                            reportRow[StringTable.Get(552967)] = reportRow[StringTable.Get(1943167)];
                                        }
                                        reportRow.EndEdit();
                                    }
                                    catch (Exception rowException)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(rowException.ToString());
                                    }
                                    // Reached whether or not the translation succeeded, so a row
                                    // that failed part-way still has its pending edit ended.
                                    reportRow.EndEdit();
                                }
                            }
                        }
                        finally
                        {
                            IDisposable disposableEnumerator = reportRowEnumerator as IDisposable;
                            if (disposableEnumerator != null)
                            {
                                disposableEnumerator.Dispose();
                            }
                        }
                        // Loads the detail rows for the employee into dsData under the same table
                        // name that the current-record path uses, so the report finds them the
                        // same way in both cases.
                        sqlText = StringTable.Get(1969949);
                        sqlText = sqlText + StringTable.Get(1971929) + ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).BuildParameterName(StringTable.Get(4996));
                        loadCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.GetSqlStringCommand(sqlText);
                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.AddInParameter(loadCommand, StringTable.Get(4996), (DbType) IntConstants.Get(714484), this._employee_id);
                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).DbMain.LoadDataSet(loadCommand, this.dsData, StringTable.Get(1738911));
                    }
                }
            }
            else if (tblcontract != null)
            {
                // Copying is needed because a DataTable that already belongs to another DataSet
                // can't be added to dsData. Renaming the copy to tablename lets SetDataSource's
                // DataMember find it. Changes to the caller's table after this point do not reach
                // the report.
                DataTable tblCopy = tblcontract.Copy();
                tblCopy.TableName = this.tablename;
                this.dsData.Tables.Add(tblCopy);
            }
        }

        /// <summary>
        /// Binds the base form to dsData, with tablename as the member. If no table was loaded or
        /// copied under that name, the member refers to a table that does not exist.
        /// </summary>
        public override void SetDataSource()
        {
            base.DataSource = this.dsData;
            base.DataMember = this.tablename;
        }

        /// <summary>
        /// Maps each report parameter name to a string. Most names return a trimmed system
        /// variable, sometimes one stored under a different key from the parameter name. A null or
        /// unknown name returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname != null)
            {
                if (paraname == StringTable.Get(19123))
                {
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
                }
                if (paraname == StringTable.Get(19148))
                {
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
                }
                if (paraname == StringTable.Get(36343))
                {
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
                }
                if (paraname == StringTable.Get(36352))
                {
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).SystemVars.GetSystemVar(StringTable.Get(36352)).ToString().Trim();
                }
                if (paraname == StringTable.Get(19179))
                {
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
                }
                if (paraname == StringTable.Get(19206))
                {
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
                }
                if (paraname == StringTable.Get(19275))
                {
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
                }
                // Builds today's date as localized words for day, month and year, each followed by
                // a separator and its number, and joined with no other spacing.
                if (paraname == StringTable.Get(19252))
                {
                    string[] todayDateParts = new string[] {
                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).MsgManager.Localize(StringTable.Get(19532)),
                        StringTable.Get(4915),
                        DateTime.Today.Day.ToString(),
                        StringTable.Get(4915),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).MsgManager.Localize(StringTable.Get(19547)),
                        StringTable.Get(4915),
                        DateTime.Today.Month.ToString(),
                        StringTable.Get(4915),
                        ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).MsgManager.Localize(StringTable.Get(19566)),
                        StringTable.Get(4915),
                        DateTime.Today.Year.ToString()
                    };
                    return string.Concat(todayDateParts);
                }
                // Reads the date in one fixed row of the base DataTable and writes day, month and
                // year with separators between them. DateTime.Parse uses the current culture and
                // throws FormatException on an empty or non-date cell; a missing row throws as
                // well.
                if (paraname == StringTable.Get(19322))
                {
                    string[] firstRowDateParts = new string[] {
                        DateTime.Parse(base.DataTable.Rows[IntConstants.Get(714568)][StringTable.Get(1271)].ToString()).Day.ToString(),
                        StringTable.Get(19583),
                        DateTime.Parse(base.DataTable.Rows[IntConstants.Get(714580)][StringTable.Get(1271)].ToString()).Month.ToString(),
                        StringTable.Get(19598),
                        DateTime.Parse(base.DataTable.Rows[IntConstants.Get(714592)][StringTable.Get(1271)].ToString()).Year.ToString()
                    };
                    return string.Concat(firstRowDateParts);
                }
                if (paraname == StringTable.Get(1016635))
                {
                    // Spells the sotien amount in the main currency through DocRenbevan, with a
                    // mode value taken from IntConstants.
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.sotien, ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).MainCurrency, IntConstants.Get(714596));
                }
            }
            return "";
        }

        /// <summary>
        /// Lists the parameter names the report may request. A listed name with no branch in
        /// GetParameter, such as StringTable.Get(19229), resolves to the empty string there.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            int num = parameterNames.Add(StringTable.Get(19123));
            int num2 = parameterNames.Add(StringTable.Get(19148));
            int num3 = parameterNames.Add(StringTable.Get(36343));
            int num4 = parameterNames.Add(StringTable.Get(36352));
            int num6 = parameterNames.Add(StringTable.Get(19179));
            int num9 = parameterNames.Add(StringTable.Get(19206));
            int num13 = parameterNames.Add(StringTable.Get(19275));
            int num14 = parameterNames.Add(StringTable.Get(19229));
            int num15 = parameterNames.Add(StringTable.Get(19252));
            int num16 = parameterNames.Add(StringTable.Get(19322));
            int num17 = parameterNames.Add(StringTable.Get(1016635));
            return parameterNames;
        }

        /// <summary>
        /// Joins prefix, the employee-key placeholder and suffix. If the prefix ends with a quote
        /// and the suffix starts with one, both quotes are dropped, along with a single N or n just
        /// before the prefix quote when that letter stands alone. Example: prefix "k = N'" and
        /// suffix "' x" give "k = " + placeholder + " x". With "IN'" the N follows a letter and is
        /// kept.
        /// </summary>
        private string EmployeeKeyQuery(string prefix, string suffix)
        {
            if (prefix.EndsWith("'") && suffix.StartsWith("'"))
            {
                prefix = prefix.Substring(0, prefix.Length - 1);
                // The Length == 1 test keeps prefix[prefix.Length - 2] from indexing before the
                // start of the string; a prefix that is only "N" is stripped to empty.
                if ((prefix.EndsWith("N") || prefix.EndsWith("n")) && (prefix.Length == 1 || !char.IsLetterOrDigit(prefix[prefix.Length - 2])))
                {
                    prefix = prefix.Substring(0, prefix.Length - 1);
                }
                suffix = suffix.Substring(1);
            }
            return prefix + ((GARRERIA.Base.Systems.GARRERIAMainBase) base.GARRERIAMain).BuildParameterName(StringTable.Get(4761)) + suffix;
        }

        /// <summary>
        /// Scans the lookup table loaded at the start of Docthongtin row by row and returns the
        /// display column of the first row whose key column, as text, equals key. If nothing
        /// matches, it returns an empty string. It is linear per call and is called up to four
        /// times for each report row.
        /// </summary>
        private string FindValue(string key)
        {
            IEnumerator rowEnumerator = this.dsData.Tables[StringTable.Get(3119)].Rows.GetEnumerator();
            try
            {
                while (rowEnumerator.MoveNext())
                {
                    DataRow current = (DataRow) rowEnumerator.Current;
                    // Rows whose RowState matches a value from IntConstants are not considered as
                    // matches.
                    if ((int) current.RowState != IntConstants.Get(714600))
                    {
                        if (current[StringTable.Get(3162)].ToString() == key)
                        {
                            return current[StringTable.Get(3199)].ToString();
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = rowEnumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the container that Dispose releases. Every constructor calls it, including
        /// the parameterless one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
