/*
 * Builds the data behind a report: one main table of rows, plus many child tables, each linked to
 * the main table by the key column StringTable.Get(4996). The constructor that takes pr_key sets
 * that key as the filter and runs LoadData, SetDataSource and SetParameter at once. The other
 * constructors leave this to RunReport, which runs the same three steps in the same order.
 * LoadData builds the main query either from that single key or from the base filter string,
 * collects the loaded key values into mEmployeeFilterString, and splices that list into most of
 * the child queries that follow. GetParameter and GetPrarameterList supply named values, mostly
 * taken from system variables.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using StringTable = Lookups.StringTable;
using IntConstants = Lookups.IntConstants;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_CV_Employee_V2 : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Set only by the DataTable constructor, from IntConstants.Get(708656). When it is true,
        /// LoadData builds its query from the filter string even if _employeeString holds a key.
        /// The other constructors leave it false.
        /// </summary>
        private bool _bWhereProvince = false;
        /// <summary>
        /// Holds the main table and all child tables and relations. LoadData replaces it on every
        /// run, and SetDataSource hands it to the base as the data source.
        /// </summary>
        private DataSet _myDataSet = new DataSet();
        public GARRERIA.Base.Forms.TransactionOutput rpt_subreport_Edu;
        public GARRERIA.Base.Forms.TransactionOutput rpt_subreport_History;
        public GARRERIA.Base.Forms.TransactionOutput rpt_subreport_Not_InLaw;
        public GARRERIA.Base.Forms.TransactionOutput rpt_subreport_InLaw;
        public GARRERIA.Base.Forms.TransactionOutput rpt_subreport_Position;

        /// <summary>
        /// Starts as the wrapped key from the pr_key constructor. LoadData then rebuilds it from
        /// the loaded rows: the first key is wrapped in StringTable.Get(6511) on both sides, and
        /// each later key adds StringTable.Get(58756), the key and StringTable.Get(6511). Keys A
        /// and B give Q A Q S B Q, where Q and S are those two strings.
        /// </summary>
        string mEmployeeFilterString = string.Empty;
        string mOrganizationString = string.Empty;
        string mMonthString = string.Empty;
        string mProvinceString = string.Empty;
        /// <summary>
        /// Non-empty only after the pr_key constructor. While _bWhereProvince is false, a non-empty
        /// value makes LoadData use the single-key query instead of the filter-string branch.
        /// </summary>
        string _employeeString = string.Empty;
        private System.ComponentModel.IContainer components;

        #region Constructor
        /// <summary>
        /// Parameterless constructor: it only creates the components container. No data is loaded
        /// and _bWhereProvince stays false.
        /// </summary>
        public Rpt_CV_Employee_V2()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This constructor neither calls InitializeComponent nor loads data, so components stays
        /// null and the data is loaded later by RunReport.
        /// </summary>
        public Rpt_CV_Employee_V2(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, (GARRERIA.Base.Classes.ManagerBase)null, datatable, tablename, filename, numberblank)
        {
            this._myDataSet = new DataSet();
            this.mEmployeeFilterString = string.Empty;
            this.mOrganizationString = string.Empty;
            this.mMonthString = string.Empty;
            this.mProvinceString = string.Empty;
            this._employeeString = string.Empty;
            // Any nonzero value of this constant makes LoadData ignore _employeeString and build
            // its WHERE text from the filter string.
            this._bWhereProvince = IntConstants.Get(708656) != 0;
        }

        /// <summary>
        /// Loads and binds at construction time. pr_key must not be null, because ToString is
        /// called on it.
        /// </summary>
        public Rpt_CV_Employee_V2(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, Object pr_key)
            : base(garreriaMain, (GARRERIA.Base.Classes.ManagerBase)null, (DataTable)null, tablename, filename, numberblank)
        {
            InitializeComponent();
            // Trims the key and wraps it in StringTable.Get(6511) on both sides, so it can be
            // spliced between the query's prefix and suffix text. The same text also becomes
            // _employeeString, which chooses the single-key branch in LoadData.
            this.mEmployeeFilterString = string.Concat(StringTable.Get(6511), pr_key.ToString().Trim(), StringTable.Get(6511));
            this._employeeString = this.mEmployeeFilterString;
            // The base was given a null DataTable, so an empty one is set here before LoadData and
            // SetDataSource run.
            this.DataTable = new DataTable();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion

        /// <summary>
        /// Runs in three phases. First it loads the main table, through one of two branches. Next
        /// it loads and post-processes the child tables, mostly filtered by the key list taken from
        /// the main rows. Last it links every child table to the main table through the two local
        /// functions at the end. Every child query depends on mEmployeeFilterString, so the main
        /// table has to be loaded first.
        /// </summary>
        public void LoadData()
        {
            GARRERIAMainBase mainBase = (GARRERIAMainBase)GARRERIAMain;
            DbCommand aCommand;
            string strSQL = string.Empty;
            // The single-key branch applies only when the DataTable constructor's flag is off and
            // a key was given. Every other case goes through the filter-string branch.
            if (!_bWhereProvince && _employeeString != string.Empty)
            {
                // Builds the main query from a prefix and six pairs. Each pair is a Family_Member
                // constant followed by its localized label from ResourceManager.GetLocalizedText.
                // The key text and a closing string come last. The second branch uses the same six
                // pairs with a different prefix and tail.
                strSQL = string.Concat(new string[] {
                    StringTable.Get(1813281),
                    Family_Member.FAMER, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1816704), StringTable.Get(1816715)),
                    StringTable.Get(1816732), Family_Member.WORKER, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1816888), StringTable.Get(1816901)),
                    StringTable.Get(1816732), Family_Member.OFFICIALS, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1816920), StringTable.Get(1816939)),
                    StringTable.Get(1816732), Family_Member.BUSINESSMEN, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1816972), StringTable.Get(1816995)),
                    StringTable.Get(1816732), Family_Member.SMALL_BUSINESS, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1817016), StringTable.Get(1817045)),
                    StringTable.Get(1816732), Family_Member.OTHER, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1817016), StringTable.Get(1894)),
                    StringTable.Get(1817068), _employeeString, StringTable.Get(32813) });
                aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            }
            else
            {
                // Splits the base filter into separate conditions on StringTable.Get(774124). A
                // condition that contains StringTable.Get(3162) is then expanded piece by piece.
                string[] arrFilter = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(mFilterString, StringTable.Get(774124));
                string strWhere = string.Empty;
                for (int i = 0; i < arrFilter.Length; i++)
                {
                    if (arrFilter[i].IndexOf(StringTable.Get(3162)) > -1)
                    {
                        string strOrganizationChild = string.Empty;
                        // Splitting on the single quote puts the quoted literals at odd indexes
                        // and the surrounding text at even ones, so "X = 'A'" gives "X = ", "A"
                        // and "". Each piece is passed to GetChildOrganization_HR. A non-empty
                        // result replaces the piece, wrapped in StringTable.Get(329964) and
                        // StringTable.Get(329969). Otherwise the piece is wrapped in
                        // StringTable.Get(6511).
                        string[] strArr = arrFilter[i].Split("'".ToCharArray()[0]);
                        for (int j = 0; j < strArr.Length; j++)
                        {
                            strOrganizationChild = GARRERIA.Base.Business.Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, strArr[j]);

                            if (strOrganizationChild != string.Empty)
                            {
                                strArr[j] = string.Concat(StringTable.Get(329964), strOrganizationChild, StringTable.Get(329969));
                            }
                            else
                            {
                                strArr[j] = string.Concat(StringTable.Get(6511), strArr[j], StringTable.Get(6511));
                            }
                        }

                        // Joins the rewritten pieces back together with no separator. The quote
                        // characters removed by Split are not restored.
                        arrFilter[i] = string.Empty;
                        for (int k = 0; k < strArr.Length; k++)
                        {
                            arrFilter[i] += strArr[k];
                        }

                        // strOrganizationChild keeps only the result for the last piece, so this
                        // replacement runs only when that last lookup returned something.
                        if (strOrganizationChild != string.Empty)
                        {
                            arrFilter[i] = arrFilter[i].Replace(StringTable.Get(329974), StringTable.Get(329977));
                        }
                    }
                }

                #region Tao nối chuỗi điều kiện lọc
                string strFilter_Organization = string.Empty;
                string strFilter_Age = string.Empty;
                string strFilter_Gender = string.Empty;
                string strFilter_Position = string.Empty;

                // Sorts each condition into one of four buckets by marker text. The markers are
                // tested in order, so a condition that contains several of them goes to the first
                // match. A condition with none of the four markers is dropped.
                // StringTable.Get(70174) is appended after each condition.
                for (int i = 0; i < arrFilter.Length; i++)
                {
                    string filterItem = arrFilter[i];
                    if (filterItem.IndexOf(StringTable.Get(3162)) > -1)
                    {
                        strFilter_Organization = string.Concat(strFilter_Organization, filterItem, StringTable.Get(70174));
                    }
                    else if (filterItem.IndexOf(StringTable.Get(5273)) > -1)
                    {
                        strFilter_Age = string.Concat(strFilter_Age, filterItem, StringTable.Get(70174));
                    }
                    else if (filterItem.IndexOf(StringTable.Get(4996)) > -1)
                    {
                        strFilter_Gender = string.Concat(strFilter_Gender, filterItem, StringTable.Get(70174));
                    }
                    else if (filterItem.IndexOf(StringTable.Get(3463)) > -1)
                    {
                        strFilter_Position = string.Concat(strFilter_Position, filterItem, StringTable.Get(70174));
                    }
                }

                if (strFilter_Organization.Length > 0)
                {
                    // Drops the first five characters of the bucket and renames its marker. A
                    // non-empty bucket must be at least five characters long, or Substring throws.
                    // Each bucket adds the prefix StringTable.Get(436103) to strWhere.
                    strFilter_Organization = strFilter_Organization.Substring(5, strFilter_Organization.Length - 5);
                    strFilter_Organization = strFilter_Organization.Replace(StringTable.Get(3162), StringTable.Get(1825354));
                    strWhere = string.Concat(strWhere, StringTable.Get(436103), strFilter_Organization);
                }

                if (strFilter_Age.Length > 0)
                {
                    strFilter_Age = strFilter_Age.Substring(5, strFilter_Age.Length - 5);
                    strFilter_Age = strFilter_Age.Replace(StringTable.Get(5273), StringTable.Get(1825435));
                    strWhere = string.Concat(strWhere, StringTable.Get(436103), strFilter_Age);
                }

                if (strFilter_Gender.Length > 0)
                {
                    strFilter_Gender = strFilter_Gender.Substring(5, strFilter_Gender.Length - 5);
                    strFilter_Gender = strFilter_Gender.Replace(StringTable.Get(4996), StringTable.Get(70181));
                    strWhere = string.Concat(strWhere, StringTable.Get(436103), strFilter_Gender);
                }

                if (strFilter_Position.Length > 0)
                {
                    strFilter_Position = strFilter_Position.Substring(5, strFilter_Position.Length - 5);
                    strFilter_Position = strFilter_Position.Replace(StringTable.Get(3463), StringTable.Get(1825510));
                    strWhere = string.Concat(strWhere, StringTable.Get(436103), strFilter_Position);
                }

                // Empty buckets receive the StringTable.Get(8117) placeholder only after strWhere
                // has been built, so the placeholder never enters the WHERE text. The gender
                // bucket is compared against this placeholder later, to decide whether the date
                // range is used.
                if (strFilter_Gender.Length == 0)
                {
                    strFilter_Gender = StringTable.Get(8117);
                }
                if (strFilter_Organization.Length == 0)
                {
                    strFilter_Organization = StringTable.Get(8117);
                }
                if (strFilter_Age.Length == 0)
                {
                    strFilter_Age = StringTable.Get(8117);
                }
                if (strFilter_Position.Length == 0)
                {
                    strFilter_Position = StringTable.Get(8117);
                }

                // Splits strWhere on the character given by IntConstants.Get(707968), drops the
                // pieces that are blank after trimming, and rejoins the rest with
                // StringTable.Get(74100). For example, the pieces "", "P1", " " and "P2" become
                // P1, the joiner, and P2.
                string[] whereParts = strWhere.Split(new char[] { (char)IntConstants.Get(707968) });
                strWhere = string.Empty;
                for (int i = 0; i < whereParts.Length; i++)
                {
                    if (whereParts[i].Trim() != string.Empty)
                    {
                        if (strWhere == string.Empty)
                        {
                            strWhere = whereParts[i];
                        }
                        else
                        {
                            strWhere = string.Concat(strWhere, StringTable.Get(74100), whereParts[i]);
                        }
                    }
                }
                #endregion

                // Builds the same six label pairs as the single-key branch, but with prefix
                // StringTable.Get(1825577) and tail StringTable.Get(1828809). The WHERE text or
                // the organization condition is appended after it.
                strSQL = string.Concat(new string[] {
                    StringTable.Get(1825577),
                    Family_Member.FAMER, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1816704), StringTable.Get(1816715)),
                    StringTable.Get(1816732), Family_Member.WORKER, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1816888), StringTable.Get(1816901)),
                    StringTable.Get(1816732), Family_Member.OFFICIALS, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1816920), StringTable.Get(1816939)),
                    StringTable.Get(1816732), Family_Member.BUSINESSMEN, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1816972), StringTable.Get(1816995)),
                    StringTable.Get(1816732), Family_Member.SMALL_BUSINESS, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1817016), StringTable.Get(1817045)),
                    StringTable.Get(1816732), Family_Member.OTHER, StringTable.Get(1816635), mainBase.ResourceManager.GetLocalizedText(StringTable.Get(1817016), StringTable.Get(1894)),
                    StringTable.Get(1828809) });

                // With no WHERE text, a condition is added only when the system runs multiple
                // organizations and the user's OrganizationID is not StringTable.Get(29728). It
                // scans FilterString for the first condition longer than 14 characters that begins
                // with StringTable.Get(1835963), appends it with its marker renamed, then stops at
                // the break.
                if (strWhere == string.Empty)
                {
                    if (mainBase.IsMultiOrganization)
                    {
                        if (mainBase.UserInfo.OrganizationID != StringTable.Get(29728))
                        {
                            string[] arrFilter1 = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(this.FilterString, StringTable.Get(774124));
                            for (int ii = 0; ii < arrFilter1.Length; ii++)
                            {
                                string str = arrFilter1[ii];
                                if (str.Length > 14)
                                {
                                    if (str.IndexOf(StringTable.Get(1835963)) == 0)
                                    {
                                        string strCreateOrganization = str.Replace(StringTable.Get(5273), StringTable.Get(1825435));
                                        strSQL = string.Concat(strSQL, StringTable.Get(6412), strCreateOrganization);

                                        // When DayStart equals DayEnd, the loop stops without
                                        // adding the date range text. Otherwise the two
                                        // Sqlizer-named parameters are referenced and the loop
                                        // ends after the first matching condition.
                                        if (base.ReportPeriod.DayStart.CompareTo(base.ReportPeriod.DayEnd) == 0)
                                        {
                                            break;
                                        }
                                        strSQL = string.Concat(new string[] {
                                            strSQL, StringTable.Get(1836000), mainBase.Sqlizer(StringTable.Get(1836097)),
                                            StringTable.Get(6412), mainBase.Sqlizer(StringTable.Get(1836122)) });
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Appends the combined WHERE text and a closing string. The date range clause
                    // is added only when the period spans more than one day and the gender bucket
                    // is still the placeholder.
                    strSQL = string.Concat(strSQL, StringTable.Get(1836143), strWhere, StringTable.Get(32813));
                    if (base.ReportPeriod.DayStart.CompareTo(base.ReportPeriod.DayEnd) != 0
                        && strFilter_Gender == StringTable.Get(8117))
                    {
                        strSQL = string.Concat(new string[] {
                            strSQL, StringTable.Get(1836000), mainBase.Sqlizer(StringTable.Get(1836097)),
                            StringTable.Get(6412), mainBase.Sqlizer(StringTable.Get(1836122)) });
                    }
                }

                aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
                // Uses the same test as the date clause in the else branch, so the two date
                // parameters are added whenever text built under that test refers to them.
                if ((base.ReportPeriod.DayStart.CompareTo(base.ReportPeriod.DayEnd) != 0)
                    && (strFilter_Gender == StringTable.Get(8117)))
                {
                    mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(1836097), DbType.Date, base.ReportPeriod.DayStart);
                    mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(1836122), DbType.Date, base.ReportPeriod.DayEnd);
                }
            }

            // A new DataSet is created on every call, so the IndexOf guards below only find tables
            // loaded earlier in this same call. The relations added on a previous run are also
            // dropped, so adding them again does not clash.
            if (_myDataSet == null)
            {
                _myDataSet = new DataSet();
            }
            else
            {
                _myDataSet.Clear();
                _myDataSet.Relations.Clear();
                _myDataSet = new DataSet();
            }
            // The main table is loaded under this.tablename. That name is later the parent of
            // every relation and the DataMember in SetDataSource.
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, this.tablename);

            // Rebuilds the key list from the loaded main rows. If the main query returns no rows,
            // the list stays empty and every child query below gets empty text where the keys
            // would go.
            this.mEmployeeFilterString = "";
            foreach (DataRow row in _myDataSet.Tables[tablename].Rows)
            {
                if (this.mEmployeeFilterString == "")
                    this.mEmployeeFilterString = string.Concat(StringTable.Get(6511), row[StringTable.Get(4996)].ToString(), StringTable.Get(6511));
                else
                    this.mEmployeeFilterString = string.Concat(this.mEmployeeFilterString, StringTable.Get(58756), row[StringTable.Get(4996)].ToString(), StringTable.Get(6511));
            }

            // Setting a primary key on the main table requires the loaded key values to be unique,
            // or the assignment throws. The relations added at the end use this column as their
            // parent.
            DataTable primaryKeyTable = _myDataSet.Tables[tablename];
            primaryKeyTable.PrimaryKey = new DataColumn[] { _myDataSet.Tables[tablename].Columns[StringTable.Get(4996)] };

            strSQL = StringTable.Get(1836156);
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            // This query takes the key list as one parameter instead of spliced text. Every
            // StringTable.Get(6511) is removed, leaving the bare keys joined by
            // StringTable.Get(58756).
            mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(419554), DbType.AnsiString, this.mEmployeeFilterString.Replace(StringTable.Get(6511), ""));
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1836968));

            // The next several loads run only if a table of that name is not already present in
            // the new DataSet.
            if (_myDataSet.Tables.IndexOf(StringTable.Get(1837011)) < 0)
            {
                strSQL = StringTable.Get(1837052);
                strSQL = string.Concat(strSQL, StringTable.Get(1838164), this.mEmployeeFilterString, StringTable.Get(983586));
                aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
                mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1837011));
            }

            if (_myDataSet.Tables.IndexOf(StringTable.Get(237571)) < 0)
            {
                strSQL = string.Concat(StringTable.Get(1838215), this.mEmployeeFilterString, StringTable.Get(1838607));
                aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
                mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(237571));

                DataTable workProcess = _myDataSet.Tables[StringTable.Get(237571)];
                // Writes StringTable.Get(1838683) into column StringTable.Get(1838658) of the last
                // row only. The history table is treated the same way further down.
                if (workProcess.Rows.Count > 0)
                {
                    workProcess.Rows[workProcess.Rows.Count - 1][StringTable.Get(1838658)] = StringTable.Get(1838683);
                }
            }

            if (_myDataSet.Tables.IndexOf(StringTable.Get(783909)) < 0)
            {
                strSQL = string.Concat(StringTable.Get(1838698), this.mEmployeeFilterString, StringTable.Get(1843492));
                // Loads through TableManager instead of DbMain, passing the table name,
                // StringTable.Get(23943), the placeholder StringTable.Get(8117) and the built SQL.
                mainBase.TableManager.LoadTableByCommand(_myDataSet, StringTable.Get(783909), StringTable.Get(23943), StringTable.Get(8117), strSQL);
            }

            if (_myDataSet.Tables.IndexOf(StringTable.Get(1631432)) < 0)
            {
                mainBase.TableManager.LoadLocalizedTable(_myDataSet, StringTable.Get(1631432), StringTable.Get(23943),
                    string.Concat(StringTable.Get(1801642), this.mEmployeeFilterString, StringTable.Get(1843557)));
            }

            if (_myDataSet.Tables.IndexOf(StringTable.Get(1843626)) < 0)
            {
                // This query has no key list spliced in, so it loads the same rows whatever main
                // rows were found.
                strSQL = StringTable.Get(1843653);
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(strSQL), _myDataSet, StringTable.Get(1843626));
            }

            if (_myDataSet.Tables.IndexOf(StringTable.Get(3119)) < 0)
            {
                // The lookup table gets a primary key on StringTable.Get(3162). Rows.Find in the
                // main-row loop needs this key, and it works only when the key values are unique.
                mainBase.TableManager.LoadLocalizedTable(_myDataSet, StringTable.Get(3119), StringTable.Get(23943), StringTable.Get(31756));
                DataTable supervisorTable = _myDataSet.Tables[StringTable.Get(3119)];
                supervisorTable.PrimaryKey = new DataColumn[] { _myDataSet.Tables[StringTable.Get(3119)].Columns[StringTable.Get(3162)] };
            }

            // Each of these two month tables is cleared, if present, before loading, so a reload
            // does not add its rows to leftover rows.
            strSQL = string.Concat(StringTable.Get(1843708), this.mEmployeeFilterString, StringTable.Get(1802413));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            if (_myDataSet.Tables[StringTable.Get(1802645)] != null)
            {
                _myDataSet.Tables[StringTable.Get(1802645)].Clear();
            }
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1802645));

            strSQL = string.Concat(StringTable.Get(1844454), this.mEmployeeFilterString, StringTable.Get(1803624));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            if (_myDataSet.Tables[StringTable.Get(1803862)] != null)
            {
                _myDataSet.Tables[StringTable.Get(1803862)].Clear();
            }
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1803862));

            DataTable monthReport = _myDataSet.Tables[StringTable.Get(1802645)];
            DataTable monthReportSummary = _myDataSet.Tables[StringTable.Get(1803862)];
            // Merges the summary into the month table, one row per key. When the month table is
            // empty, one row is added for each summary row, holding the summary's
            // StringTable.Get(1210) value, its key, and system variable StringTable.Get(19123) in
            // column StringTable.Get(5304).
            if (monthReport.Rows.Count == 0)
            {
                string type = mainBase.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString();
                foreach (DataRow row in monthReportSummary.Rows)
                {
                    DataRow dr = monthReport.NewRow();
                    dr[StringTable.Get(1210)] = row[StringTable.Get(1210)];
                    dr[StringTable.Get(4996)] = row[StringTable.Get(4996)];
                    dr[StringTable.Get(5304)] = type;
                    monthReport.Rows.Add(dr);
                }
            }
            else
            {
                // Keying the month table lets Rows.Find match each summary row. Duplicate keys
                // among the loaded month rows would make this assignment throw.
                monthReport.PrimaryKey = new DataColumn[] { monthReport.Columns[StringTable.Get(4996)] };

                foreach (DataRow row in monthReportSummary.Rows)
                {
                    DataRow dr = monthReport.Rows.Find(row[StringTable.Get(4996)]);
                    // A summary key missing from the month table is added as a new row, built the
                    // same way as in the empty case.
                    if (dr == null)
                    {
                        string type = mainBase.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString();
                        dr = monthReport.NewRow();
                        dr[StringTable.Get(1210)] = row[StringTable.Get(1210)];
                        dr[StringTable.Get(4996)] = row[StringTable.Get(4996)];
                        dr[StringTable.Get(5304)] = type;
                        monthReport.Rows.Add(dr);
                    }
                    else
                    {
                        // An existing row is overwritten only when its StringTable.Get(1210) value
                        // is later than the summary's. Convert.ToDateTime throws on DBNull, and
                        // the empty catch then leaves that row as it was.
                        try
                        {
                            if (dr[StringTable.Get(1210)] != null)
                            {
                                if (row[StringTable.Get(1210)] != null)
                                {
                                    if (Convert.ToDateTime(dr[StringTable.Get(1210)]).CompareTo(Convert.ToDateTime(row[StringTable.Get(1210)])) > 0)
                                    {
                                        string type = mainBase.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString();
                                        dr[StringTable.Get(1210)] = row[StringTable.Get(1210)];
                                        dr[StringTable.Get(4996)] = row[StringTable.Get(4996)];
                                        dr[StringTable.Get(5304)] = type;
                                        dr.EndEdit();
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // For each main row, three columns are resolved through the lookup table: the values
            // in StringTable.Get(403794), StringTable.Get(403895) and StringTable.Get(403996) are
            // looked up, and column StringTable.Get(552324) of each match is copied. When a value
            // is not found, Find returns null and indexing it throws. The empty catch then skips
            // the rest of the lookups for that row, so lookups after the failed one stay unset.
            foreach (DataRow row in _myDataSet.Tables[tablename].Rows)
            {
                try
                {
                    DataTable supervisorTable = _myDataSet.Tables[StringTable.Get(3119)];
                    if (supervisorTable.Rows.Count > 0)
                    {
                        DataRow target = supervisorTable.Rows.Find(row[StringTable.Get(403794)]);
                        row[StringTable.Get(1845414)] = target[StringTable.Get(552324)];
                        target = supervisorTable.Rows.Find(row[StringTable.Get(403895)]);
                        row[StringTable.Get(1845463)] = target[StringTable.Get(552324)];
                        target = supervisorTable.Rows.Find(row[StringTable.Get(403996)]);
                        row[StringTable.Get(1845512)] = target[StringTable.Get(552324)];
                    }
                }
                catch
                {
                }

                // Builds a message key from StringTable.Get(78485) and the row's
                // StringTable.Get(3724) value, then stores its localized text.
                row[StringTable.Get(78460)] = mainBase.MsgManager.Localize(string.Concat(StringTable.Get(78485), row[StringTable.Get(3724)].ToString()));
                row[StringTable.Get(78512)] = row[StringTable.Get(1110)].ToString().ToUpper();
                // Each of these three calls runs its own Hr_Employee_Education lookup with the
                // row's key, so their cost grows with the number of main rows.
                row[StringTable.Get(1803967)] = GARRERIA.ShareBusiness.HR.Dm_Education.GetEducation_Name(GARRERIAMain, Hr_Employee_Education.Get_Education_Id_Max(GARRERIAMain, row[StringTable.Get(4996)].ToString()));
                row[StringTable.Get(1804004)] = Hr_Employee_Education.Get_Education_Specialization_Max(GARRERIAMain, row[StringTable.Get(4996)].ToString());
                row[StringTable.Get(1845561)] = Hr_Employee_Education.Get_SchoolName_Max(GARRERIAMain, row[StringTable.Get(4996)].ToString());

                // Runs one parameterized query per main row. Only the first returned row is used:
                // four of its columns are copied into the main row. When no row is returned, those
                // columns are left unchanged.
                string scopeSQL = StringTable.Get(1845592);
                DbCommand scopeCommand = mainBase.DbMain.GetSqlStringCommand(scopeSQL);
                mainBase.DbMain.AddInParameter(scopeCommand, StringTable.Get(4996), DbType.AnsiString, row[StringTable.Get(4996)].ToString());
                DataTable dt = mainBase.DbMain.LoadDataTable(scopeCommand, StringTable.Get(1846902));
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.AsEnumerable().FirstOrDefault();
                    row[StringTable.Get(1846937)] = dr[StringTable.Get(1631220)];
                    row[StringTable.Get(1846996)] = dr[StringTable.Get(982478)];
                    row[StringTable.Get(1847041)] = dr[StringTable.Get(1631173)];
                    row[StringTable.Get(1847094)] = dr[StringTable.Get(1631130)];
                }
            }

            strSQL = StringTable.Get(1847143);
            strSQL = string.Concat(strSQL, StringTable.Get(1847581), this.mEmployeeFilterString, StringTable.Get(983586));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(179587));

            strSQL = string.Concat(StringTable.Get(1847670), this.mEmployeeFilterString, StringTable.Get(983586));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1593235));
            // Builds a year range from the two date columns, joined by StringTable.Get(8512). A
            // null side is left blank, so a start in year 2015 with no end gives 2015 followed by
            // the separator.
            if (_myDataSet.Tables[StringTable.Get(1593235)].Rows.Count > 0)
            {
                foreach (DataRow row in _myDataSet.Tables[StringTable.Get(1593235)].Rows)
                {
                    // A deleted row throws when its values are read, so deleted rows are skipped.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        string yearFrom = "";
                        string yearTo = "";
                        if (row[StringTable.Get(1210)] != null && row[StringTable.Get(1210)] != DBNull.Value)
                        {
                            yearFrom = Convert.ToDateTime(row[StringTable.Get(1210)]).Year.ToString();
                        }
                        if (row[StringTable.Get(1231)] != null && row[StringTable.Get(1231)] != DBNull.Value)
                        {
                            yearTo = Convert.ToDateTime(row[StringTable.Get(1231)]).Year.ToString();
                        }
                        row[StringTable.Get(1805112)] = string.Concat(yearFrom, StringTable.Get(8512), yearTo);
                        row.EndEdit();
                    }
                }
            }

            strSQL = StringTable.Get(1850552);
            strSQL = string.Concat(strSQL, StringTable.Get(1850613), this.mEmployeeFilterString, StringTable.Get(983586));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            if (_myDataSet.Tables[StringTable.Get(1744732)] != null)
            {
                _myDataSet.Tables[StringTable.Get(1744732)].Clear();
            }
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1744732));

            strSQL = StringTable.Get(1850660);
            strSQL = string.Concat(strSQL, StringTable.Get(1806395), this.mEmployeeFilterString, StringTable.Get(983586));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1739141));

            // The same query text is used for two tables; only the Int32 parameter differs,
            // Rewards here and Faults below. Each result goes into its own table.
            strSQL = StringTable.Get(1806476);
            strSQL = string.Concat(new string[] {
                strSQL, StringTable.Get(1807766), this.mEmployeeFilterString, StringTable.Get(1807867),
                mainBase.Sqlizer(StringTable.Get(1459889)), StringTable.Get(1807954) });
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(1459889), DbType.Int32, Hr_Employee_Rewards_Faults_Type.Rewards);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1807997));

            strSQL = StringTable.Get(1806476);
            strSQL = string.Concat(new string[] {
                strSQL, StringTable.Get(1807766), this.mEmployeeFilterString, StringTable.Get(1807867),
                mainBase.Sqlizer(StringTable.Get(1459889)), StringTable.Get(1807954) });
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(1459889), DbType.Int32, Hr_Employee_Rewards_Faults_Type.Faults);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1808036));

            strSQL = string.Concat(StringTable.Get(1851956), this.mEmployeeFilterString, StringTable.Get(983586));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1640333));
            // The month and year range is written only when both dates are present. Column
            // StringTable.Get(1808317) always gets the two fields StringTable.Get(911550) and
            // StringTable.Get(911525) joined by StringTable.Get(8512).
            if (_myDataSet.Tables[StringTable.Get(1640333)].Rows.Count > 0)
            {
                foreach (DataRow row in _myDataSet.Tables[StringTable.Get(1640333)].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        DateTime dateFrom = default(DateTime);
                        DateTime dateTo = default(DateTime);
                        if (row[StringTable.Get(1210)] != null && row[StringTable.Get(1210)] != DBNull.Value
                            && row[StringTable.Get(1231)] != null && row[StringTable.Get(1231)] != DBNull.Value)
                        {
                            dateFrom = Convert.ToDateTime(row[StringTable.Get(1210)]);
                            dateTo = Convert.ToDateTime(row[StringTable.Get(1231)]);
                            // A start in month 3 of year 2015 and an end in month 7 of year 2018
                            // give 3, StringTable.Get(93624), 2015, StringTable.Get(8512), 7,
                            // StringTable.Get(93624), 2018.
                            row[StringTable.Get(1805112)] = string.Concat(new string[] {
                                dateFrom.Month.ToString(), StringTable.Get(93624), dateFrom.Year.ToString(),
                                StringTable.Get(8512),
                                dateTo.Month.ToString(), StringTable.Get(93624), dateTo.Year.ToString() });
                        }
                        row[StringTable.Get(1808317)] = string.Concat(row[StringTable.Get(911550)].ToString(), StringTable.Get(8512), row[StringTable.Get(911525)].ToString());
                        row.EndEdit();
                    }
                }
            }

            // The two address tables use one query shape, with IntConstants.Get(708368) or
            // IntConstants.Get(708432) as the type parameter. FillAddress then writes each row's
            // combined text.
            strSQL = string.Concat(new string[] {
                StringTable.Get(1852618), this.mEmployeeFilterString, StringTable.Get(1808792),
                mainBase.Sqlizer(StringTable.Get(1594488)), StringTable.Get(1808841) });
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(1594488), DbType.Int32, IntConstants.Get(708368));
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1808916));
            FillAddress(_myDataSet.Tables[StringTable.Get(1808916)]);

            strSQL = string.Concat(new string[] {
                StringTable.Get(1853206), this.mEmployeeFilterString, StringTable.Get(1808792),
                mainBase.Sqlizer(StringTable.Get(1594488)), StringTable.Get(1808841) });
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(1594488), DbType.Int32, IntConstants.Get(708432));
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1809102));
            FillAddress(_myDataSet.Tables[StringTable.Get(1809102)]);

            // These two loads share the prefix StringTable.Get(1853830) and differ only in their
            // tail text and target table.
            strSQL = string.Concat(StringTable.Get(1853830), this.mEmployeeFilterString, StringTable.Get(1809161));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1809242));
            FillAddress(_myDataSet.Tables[StringTable.Get(1809242)]);

            strSQL = string.Concat(StringTable.Get(1853830), this.mEmployeeFilterString, StringTable.Get(1854456));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1854575));
            FillAddress(_myDataSet.Tables[StringTable.Get(1854575)]);

            strSQL = string.Concat(StringTable.Get(1854652), this.mEmployeeFilterString, StringTable.Get(983586));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(151642));

            strSQL = string.Concat(StringTable.Get(1855992), this.mEmployeeFilterString, StringTable.Get(1856782));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1856922));

            strSQL = string.Concat(StringTable.Get(1856953), this.mEmployeeFilterString, StringTable.Get(1861243));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1861282));
            DataTable historyTable = _myDataSet.Tables[StringTable.Get(1861282)];
            if (historyTable.Rows.Count > 0)
            {
                // As with table StringTable.Get(237571) earlier, only the last row is marked.
                historyTable.Rows[historyTable.Rows.Count - 1][StringTable.Get(1838658)] = StringTable.Get(1838683);
            }

            strSQL = string.Concat(StringTable.Get(1861335), this.mEmployeeFilterString, StringTable.Get(1863105));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1484712));
            string lastValue = string.Empty;
            string lastEmployee = string.Empty;
            // lastEmployee starts as the first row's key, so the first row is compared as part of
            // that key's run instead of taking the else branch.
            if (_myDataSet.Tables[StringTable.Get(1484712)].Rows.Count > 0)
            {
                lastEmployee = _myDataSet.Tables[StringTable.Get(1484712)].Rows[0][StringTable.Get(4996)].ToString();
            }
            // Removes repeats that lie next to each other: within one key's run of rows, a row
            // whose StringTable.Get(5273) text equals the previous kept value is deleted. The rows
            // (E1,X), (E1,X), (E1,Y), (E2,Y) lose only the second row. Repeats that are not
            // adjacent survive, so the query's ordering matters. row.Delete marks an unchanged row
            // as Deleted instead of removing it, so the loop can keep enumerating.
            foreach (DataRow row in _myDataSet.Tables[StringTable.Get(1484712)].Rows)
            {
                if (lastEmployee == row[StringTable.Get(4996)].ToString())
                {
                    lastEmployee = row[StringTable.Get(4996)].ToString();
                    if (!lastValue.Equals(row[StringTable.Get(5273)].ToString()))
                    {
                        lastValue = row[StringTable.Get(5273)].ToString();
                    }
                    else
                    {
                        row.Delete();
                    }
                }
                else
                {
                    lastEmployee = row[StringTable.Get(4996)].ToString();
                    lastValue = row[StringTable.Get(5273)].ToString();
                }
            }

            // Runs aCommand again, the same query just loaded, into a second table, which is then
            // deduplicated by a different rule.
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1812556));
            string lastOrganization = string.Empty;
            string lastPosition = string.Empty;
            string lastUnitEmployee = string.Empty;
            // A row is deleted when its organization, position and key all equal those of the row
            // just before it. For example, (O1,P1,E1), (O1,P1,E1), (O1,P2,E1) lose only the second
            // row.
            foreach (DataRow row in _myDataSet.Tables[StringTable.Get(1812556)].Rows)
            {
                if (!lastOrganization.Equals(row[StringTable.Get(3162)].ToString()) || !lastPosition.Equals(row[StringTable.Get(3463)].ToString()) || !lastUnitEmployee.Equals(row[StringTable.Get(4996)].ToString()))
                {
                    lastOrganization = row[StringTable.Get(3162)].ToString();
                    lastPosition = row[StringTable.Get(3463)].ToString();
                    lastUnitEmployee = row[StringTable.Get(4996)].ToString();
                }
                else
                {
                    row.Delete();
                }
            }

            strSQL = string.Concat(StringTable.Get(1863196), this.mEmployeeFilterString, StringTable.Get(983586));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1739276));

            strSQL = string.Concat(StringTable.Get(1864970), this.mEmployeeFilterString, StringTable.Get(983586));
            aCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
            mainBase.DbMain.LoadDataSet(aCommand, _myDataSet, StringTable.Get(1739021));

            strSQL = string.Concat(StringTable.Get(1865730), this.mEmployeeFilterString, StringTable.Get(1843492));
            mainBase.TableManager.LoadTableByCommand(_myDataSet, StringTable.Get(1738954), StringTable.Get(23943), StringTable.Get(8117), strSQL);

            // Every child table is linked to the main table by the key column, so every child must
            // have that column, with a type matching the main table's. By default DataRelation
            // also creates constraints, which are checked against the rows already loaded.
            AddRelation(StringTable.Get(1812605), StringTable.Get(1837011));
            AddRelation(StringTable.Get(1812634), StringTable.Get(237571));
            AddRelation(StringTable.Get(1868224), StringTable.Get(179587));
            AddRelation(StringTable.Get(1812679), StringTable.Get(783909));
            AddRelation(StringTable.Get(1812726), StringTable.Get(1803862));
            AddRelation(StringTable.Get(1812763), StringTable.Get(1802645));
            AddRelation(StringTable.Get(1812802), StringTable.Get(1593235));
            AddRelation(StringTable.Get(1812833), StringTable.Get(1640333));
            AddRelation(StringTable.Get(1812860), StringTable.Get(1808916));
            AddRelation(StringTable.Get(1812907), StringTable.Get(1809102));
            AddRelation(StringTable.Get(1868271), StringTable.Get(1856922));
            AddRelation(StringTable.Get(1868308), StringTable.Get(1854575));
            AddRelation(StringTable.Get(1812972), StringTable.Get(1809242));
            AddRelation(StringTable.Get(1868391), StringTable.Get(151642));
            AddRelation(StringTable.Get(1868434), StringTable.Get(1861282));
            AddRelation(StringTable.Get(1813070), StringTable.Get(1484712));
            AddRelation(StringTable.Get(1813099), StringTable.Get(1812556));
            AddRelation(StringTable.Get(1813154), StringTable.Get(1739141));
            AddRelation(StringTable.Get(1813193), StringTable.Get(1807997));
            AddRelation(StringTable.Get(1813238), StringTable.Get(1808036));
            AddRelation(StringTable.Get(1868493), StringTable.Get(1739021));
            AddRelation(StringTable.Get(1868552), StringTable.Get(1739276));
            AddRelation(StringTable.Get(1868599), StringTable.Get(1631432));
            AddRelation(StringTable.Get(1868642), StringTable.Get(1738954));
            AddRelation(StringTable.Get(1868715), StringTable.Get(1836968));
            AddRelation(StringTable.Get(1868764), StringTable.Get(1744732));

            // Builds one combined address text per row. Each of four parts is added with its own
            // prefix only when its field is non-blank after trimming, and column
            // StringTable.Get(30672) is always appended at the end. Fields "12", "", "W" and ""
            // give prefix1, 12, prefix3, W, and then the final field.
            void FillAddress(DataTable table)
            {
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow addressRow in table.Rows)
                    {
                        if (addressRow.RowState != DataRowState.Deleted)
                        {
                            string part1 = string.Empty;
                            string part2 = string.Empty;
                            string part3 = string.Empty;
                            string part4 = string.Empty;
                            if (addressRow[StringTable.Get(19399)].ToString().Trim() == "")
                                part1 = "";
                            else
                                part1 = string.Concat(StringTable.Get(1808957), addressRow[StringTable.Get(19399)].ToString());
                            if (addressRow[StringTable.Get(982586)].ToString().Trim() == "")
                                part2 = "";
                            else
                                part2 = string.Concat(StringTable.Get(1808978), addressRow[StringTable.Get(982586)].ToString());
                            if (addressRow[StringTable.Get(981116)].ToString().Trim() == "")
                                part3 = "";
                            else
                                part3 = string.Concat(StringTable.Get(1809009), addressRow[StringTable.Get(981116)].ToString());
                            if (addressRow[StringTable.Get(982648)].ToString().Trim() == "")
                                part4 = "";
                            else
                                part4 = string.Concat(StringTable.Get(1809046), addressRow[StringTable.Get(982648)].ToString());
                            addressRow[StringTable.Get(1809083)] = string.Concat(part1, part2, part3, part4, addressRow[StringTable.Get(30672)].ToString());
                            addressRow.EndEdit();
                        }
                    }
                }
            }

            // Uses the main table as parent and the named table as child, both on the key column.
            // The relation name must not already exist in _myDataSet.Relations.
            void AddRelation(string relationName, string childTable)
            {
                DataRelation relation = new DataRelation(relationName,
                    _myDataSet.Tables[tablename].Columns[StringTable.Get(4996)],
                    _myDataSet.Tables[childTable].Columns[StringTable.Get(4996)]);
                _myDataSet.Relations.Add(relation);
            }
        }

        /// <summary>
        /// LoadData replaces _myDataSet, so SetDataSource must come after it to bind the new
        /// instance rather than the old one.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Does nothing when the file does not exist. Otherwise it reads the file into a byte array
        /// of the file's length, then runs one command with the bytes as a Binary parameter and the
        /// id as a Decimal parameter. The finally block closes the stream again, which has no
        /// effect on a stream that is already closed.
        /// </summary>
        private void SaveDataSetToBinaryName(decimal intSDT_PayRoll_Group_BU_Id, string strBinaryFileName)
        {
            if (Functions.FileExists(strBinaryFileName))
            {
                GARRERIAMainBase mainBase = (GARRERIAMainBase)GARRERIAMain;
                System.IO.FileStream fs = System.IO.File.OpenRead(strBinaryFileName);
                try
                {
                    Byte[] binaryData = new Byte[System.Convert.ToInt32(fs.Length)];
                    int bytesRead = fs.Read(binaryData, 0, System.Convert.ToInt32(fs.Length));
                    fs.Close();
                    string strExecute = string.Empty;
                    strExecute = string.Concat(StringTable.Get(65115), mainBase.Sqlizer(StringTable.Get(65220)), StringTable.Get(65253), mainBase.Sqlizer(StringTable.Get(4761)));
                    DbCommand aCommand = mainBase.DbMain.GetSqlStringCommand(strExecute);

                    mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(65286), DbType.Binary, binaryData);
                    mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(65319), DbType.Decimal, intSDT_PayRoll_Group_BU_Id);
                    int intResult = mainBase.DbMain.ExecuteNonQuery(aCommand);
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Reads one binary value for the id with ExecuteScalar and writes it to a new temp file
        /// whose extension comes from StringTable.Get(65466). It returns that path, or an empty
        /// string when there is no row or the value is DBNull. The caller is left with the temp
        /// file.
        /// </summary>
        private string GetImageUrl(decimal strEmployee_Id)
        {
            GARRERIAMainBase mainBase = (GARRERIAMainBase)GARRERIAMain;
            string strExecute = string.Empty;
            strExecute = string.Concat(StringTable.Get(65332), mainBase.Sqlizer(StringTable.Get(4761)));
            DbCommand aCommand = mainBase.DbMain.GetSqlStringCommand(strExecute);
            mainBase.DbMain.AddInParameter(aCommand, StringTable.Get(4761), DbType.Decimal, strEmployee_Id);
            object objResult = mainBase.DbMain.ExecuteScalar(aCommand);
            if (objResult != null)
            {
                if (objResult != DBNull.Value)
                {
                    byte[] imageData = (byte[])(objResult);
                    string strTempFile = GARRERIA.Base.Utilities.Functions.GetTempFilePathWithExtension(StringTable.Get(65466));
                    System.IO.FileStream fs = new System.IO.FileStream(strTempFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    fs.Write(imageData, 0, (int)imageData.Length);
                    fs.Close();
                    return strTempFile;
                }
            }

            return string.Empty;
        }

        #region SetDataSource
        /// <summary>
        /// DataMember selects the main table, so the report iterates over main rows and reaches
        /// each child table through the relations built in LoadData.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = _myDataSet;
            DataMember = tablename;
        }
        #endregion

        /// <summary>
        /// Each parameter name maps to a system variable. Some names read a variable under a
        /// different key, such as StringTable.Get(19148), which reads StringTable.Get(19399).
        /// Unknown names return an empty string, and so do the names StringTable.Get(19229) and
        /// StringTable.Get(19322) from GetPrarameterList, which none of these branches handles.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            GARRERIAMainBase mainBase = (GARRERIAMainBase)GARRERIAMain;
            if (paraname == StringTable.Get(19123))
                return mainBase.SystemVars[StringTable.Get(19123)].ToString().Trim();
            if (paraname == StringTable.Get(19148))
                return mainBase.SystemVars[StringTable.Get(19399)].ToString().Trim();
            if (paraname == StringTable.Get(19179))
                return mainBase.SystemVars[StringTable.Get(19414)].ToString().Trim();
            if (paraname == StringTable.Get(19206))
                return mainBase.SystemVars[StringTable.Get(19439)].ToString().Trim();
            if (paraname == StringTable.Get(36343))
                return mainBase.SystemVars[StringTable.Get(36343)].ToString().Trim();
            if (paraname == StringTable.Get(36352))
                return mainBase.SystemVars[StringTable.Get(36352)].ToString().Trim();
            if (paraname == StringTable.Get(19275))
                return mainBase.SystemVars[StringTable.Get(19446)].ToString().Trim();
            // Builds today's date as localized labels alternating with the day, month and year
            // numbers, separated by StringTable.Get(4915).
            if (paraname == StringTable.Get(19252))
            {
                string dateText = mainBase.MsgManager.Localize(StringTable.Get(19532))
                    + StringTable.Get(4915) + DateTime.Today.Day.ToString() + StringTable.Get(4915)
                    + mainBase.MsgManager.Localize(StringTable.Get(19547)) + StringTable.Get(4915)
                    + DateTime.Today.Month.ToString() + StringTable.Get(4915)
                    + mainBase.MsgManager.Localize(StringTable.Get(19566)) + StringTable.Get(4915)
                    + DateTime.Today.Year.ToString();
                return dateText;
            }
            // Both values come from the id stored in system variable StringTable.Get(36402); the
            // position is looked up as of today.
            if (paraname == StringTable.Get(36318))
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, mainBase.SystemVars[StringTable.Get(36402)].ToString().Trim());
            if (paraname == StringTable.Get(36369))
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, mainBase.SystemVars[StringTable.Get(36402)].ToString().Trim(), DateTime.Today);

            return string.Empty;
        }

        /// <summary>
        /// Returns twelve names in a fixed order. Ten of them are answered by GetParameter.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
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

        /// <summary>
        /// components is null when the DataTable constructor was used, and this test handles that
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
