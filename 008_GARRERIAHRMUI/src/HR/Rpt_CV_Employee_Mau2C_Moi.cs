/*
 * Builds the data for a multi-section employee CV report. LoadData turns the inherited filter
 * string, or the single employee key given to the constructor, into a list of quoted employee ids.
 * It loads a main employee table and sixteen child tables into one DataSet, fills derived display
 * columns, removes repeated rows, and links every child table to the main table by employee id.
 * The id list in the employeeid field is rebuilt from the rows the main query returns and is
 * spliced into each follow-up query, so LoadData must run before SetDataSource and SetParameter,
 * as both the keyed constructor and RunReport do. GetParameter supplies header values mostly read
 * from system variables, and two private helpers copy an employee photo between a file and the
 * database.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using System.Data.Common;
using System.IO;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using Lookups;
using Dm_Education = GARRERIA.ShareBusiness.HR.Dm_Education;
using Dm_Hrm_Scale_Of_Civil = GARRERIA.ShareBusiness.HR.Dm_Hrm_Scale_Of_Civil;
using Hr_Employee_Cerfitication = GARRERIA.HRMBusiness.HR.Hr_Employee_Cerfitication;
using Hr_Employee_Education = GARRERIA.HRMBusiness.HR.Hr_Employee_Education;
using Hr_Employee_Info_View = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View;
using Hr_Employee_Position = GARRERIA.HRMBusiness.HR.Hr_Employee_Position;
using Hr_Employee_Rewards_Faults = GARRERIA.HRMBusiness.HR.Hr_Employee_Rewards_Faults;
using Hr_Employee_Rewards_Faults_Type = GARRERIA.HRMBusiness.HR.Hr_Employee_Rewards_Faults_Type;


namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Report built on TransactionOutput; all state for one run lives in dsData and the filter
    /// fields below, which LoadData resets or rebuilds each time it runs.
    /// </summary>
    public class Rpt_CV_Employee_Mau2C_Moi : TransactionOutput
    {
        #region Declare
        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the main table under tablename plus every child table, the scratch filter table
        /// and the relations. It is reused across runs, so LoadData clears its rows and relations
        /// before loading again.
        /// </summary>
        private DataSet dsData = new DataSet();
        /// <summary>
        /// Starts as the constructor's key, then becomes a list of ids, each framed by quote and
        /// joined with quoteSeparator. After the main query it is rebuilt from the loaded rows and
        /// spliced as text into each later query.
        /// </summary>
        private string employeeid = string.Empty;
        /// <summary>
        /// Child organizations returned by GetChildOrganization_HR for the workplace filter items,
        /// joined with StringTable.Get(11829); empty when the filter has no workplace entry.
        /// </summary>
        private string workplace = string.Empty;
        /// <summary>
        /// organization, position and certification hold quoted lists built the same way as
        /// employeeid from their filter entries; an empty value means that filter was not given,
        /// and its clause is left out of the SQL.
        /// </summary>
        private string organization = string.Empty;
        private string position = string.Empty;
        private string certification = string.Empty;
        public TransactionOutput rpt_subreport_Edu;
        public TransactionOutput rpt_subreport_History;
        public TransactionOutput rpt_subreport_Not_InLaw;
        public TransactionOutput rpt_subreport_InLaw;
        public TransactionOutput rpt_subreport_Position;
        #endregion
        #region Init

        /// <summary>
        /// Creates an empty report with no employee key; a later RunReport without a filter string
        /// wraps an empty id in quotes and queries with that.
        /// </summary>
        public Rpt_CV_Employee_Mau2C_Moi()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the given table to the base and loads nothing here; data is filled only when
        /// RunReport is called.
        /// </summary>
        public Rpt_CV_Employee_Mau2C_Moi(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }
        /// <summary>
        /// Keyed constructor: pr_key becomes the single employee id (ToString then Trim, so a null
        /// key throws NullReferenceException), and the report is loaded, bound and given its
        /// parameters at once. With no filter string set, LoadData uses this id alone.
        /// </summary>
        public Rpt_CV_Employee_Mau2C_Moi(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            employeeid = pr_key.ToString().Trim();
            // Gives the base an empty DataTable; the data actually shown comes from dsData through
            // SetDataSource.
            this.DataTable = new DataTable();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        #endregion

        /// <summary>
        /// Fills dsData in fixed stages: resolve the employee-id list, load the main table and set
        /// its flag marks, load and adjust each child table, then add the relations. Every child
        /// query reads employeeid as rebuilt from the main table, so they must stay after the main
        /// load. A failing query or a missing column throws out of the method and leaves dsData
        /// partly filled.
        /// </summary>
        public void LoadData()
        {
            DateTime dateFrom = default(DateTime), dateTo = default(DateTime);
            String strRefName = string.Empty;
            String[] arrRefName = null;
            // Filter fields are reset on every call so values from an earlier run never reach this
            // run's SQL.
            this.workplace = string.Empty;
            this.organization = string.Empty;
            this.position = string.Empty;
            this.certification = string.Empty;
            // DateTime.Today (midnight) feeds the two date parameters of the main query; the
            // filter queries use ReportPeriod.DayEnd instead.
            DateTime currentTime = DateTime.Today;
            // quote and quoteSeparator frame every id in the lists built below, and those lists
            // are spliced as text into SQL.
            string quote = StringTable.Get(6511);
            string quoteSeparator = StringTable.Get(58756);
            string colEmployeeId = StringTable.Get(4996);
            string parWorkdayStart = StringTable.Get(125088);
            string parWorkdayEnd = StringTable.Get(340920);
            string parCurrentDate = StringTable.Get(341725);
            // Name of the scratch table that receives the employee ids found by the position,
            // workplace or organization queries; it stays in dsData but gets no relation.
            string filterTableName = StringTable.Get(1794603);
            // A non-empty filter string overrides the constructor key: employeeid is emptied and
            // rebuilt from the filter's employee entry and from the filter queries.
            if (mFilterString != string.Empty)
            {
                this.employeeid = "";
                // Each entry of the filter string is classified by which key string it contains,
                // tested in the order workplace, organization, position, certification. An entry
                // holding more than one key is handled by the first match only, and an entry
                // matching none is read as a list of employee ids.
                String[] mstringSplit = Functions.ParseStringbySymbol(mFilterString, StringTable.Get(774124));
                for (int iFilter = 0; iFilter < mstringSplit.Length; iFilter++)
                {
                    // IndexOf is a plain substring test, so a key appearing anywhere in the entry
                    // selects this branch.
                    if (mstringSplit[iFilter].IndexOf(StringTable.Get(3162)) > -1)
                    {
                        string strWorkplace = string.Empty;
                        // Every item of a workplace entry is cut at its first comma, and the part
                        // before it is expanded by GetChildOrganization_HR. If the first item
                        // returns null, workplace stays empty and the next item starts the list; a
                        // second workplace entry replaces the first because workplace is reset at
                        // the start of this branch.
                        String[] sorganizationSplit = Functions.ParseStringbySymbol(mstringSplit[iFilter], StringTable.Get(74100));
                        workplace = string.Empty;
                        for (int i = 0; i < sorganizationSplit.Length; i++)
                        {
                            string strsorganization = sorganizationSplit[i].Trim();
                            char[] mchar = new char[1];
                            mchar[0] = Convert.ToChar(',');
                            String[] arstrsorganization = strsorganization.Split(mchar);
                            strWorkplace = Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, arstrsorganization[0].Trim());
                            if (workplace == string.Empty)
                            {
                                workplace = strWorkplace ?? "";
                            }
                            else
                            {
                                workplace = string.Concat(workplace.Trim(), StringTable.Get(11829), strWorkplace);
                            }
                        }
                    }
                    else if (mstringSplit[iFilter].IndexOf(StringTable.Get(3463)) > -1)
                    {
                        // Organization items keep only the text before the first comma and are
                        // framed with quote. For items A and B the result is quote+A+quote, then
                        // that trimmed plus quoteSeparator+B+quote. Position, certification and
                        // employee entries below use the same pattern.
                        String[] arrsOrganizationSplit = Functions.ParseStringbySymbol(mstringSplit[iFilter], StringTable.Get(1785214));
                        organization = string.Empty;
                        for (int i = 0; i < arrsOrganizationSplit.Length; i++)
                        {
                            string strsOrganization = arrsOrganizationSplit[i].Trim();
                            char[] mchar = new char[1];
                            mchar[0] = Convert.ToChar(',');
                            String[] mstringSorganization = strsOrganization.Split(mchar);
                            if (organization == string.Empty)
                            {
                                organization = string.Concat(quote, mstringSorganization[0].Trim(), quote);
                            }
                            else
                            {
                                organization = string.Concat(organization.Trim(), quoteSeparator, mstringSorganization[0].Trim(), quote);
                            }
                        }
                    }
                    else if (mstringSplit[iFilter].IndexOf(StringTable.Get(3645)) > -1)
                    {
                        String[] arrsPositionSplit = Functions.ParseStringbySymbol(mstringSplit[iFilter], StringTable.Get(1785214));
                        position = string.Empty;
                        for (int i = 0; i < arrsPositionSplit.Length; i++)
                        {
                            string strsPosition = arrsPositionSplit[i].Trim();
                            char[] mchar = new char[1];
                            mchar[0] = Convert.ToChar(',');
                            String[] strarrsPosition = strsPosition.Split(mchar);
                            if (position == string.Empty)
                            {
                                position = string.Concat(quote, strarrsPosition[0].Trim(), quote);
                            }
                            else
                            {
                                position = string.Concat(position.Trim(), quoteSeparator, strarrsPosition[0].Trim(), quote);
                            }
                        }
                    }
                    else if (mstringSplit[iFilter].IndexOf(StringTable.Get(25636)) > -1)
                    {
                        // Certification is not used to find employees; it is only appended later
                        // as an extra condition on the main query.
                        String[] arrsCertificationSplit = Functions.ParseStringbySymbol(mstringSplit[iFilter], StringTable.Get(1785214));
                        certification = string.Empty;
                        for (int i = 0; i < arrsCertificationSplit.Length; i++)
                        {
                            string strsCertification = arrsCertificationSplit[i].Trim();
                            char[] mchar = new char[1];
                            mchar[0] = Convert.ToChar(',');
                            String[] arrsCertificationChar = strsCertification.Split(mchar);
                            if (certification == string.Empty)
                            {
                                certification = string.Concat(quote, arrsCertificationChar[0].Trim(), quote);
                            }
                            else
                            {
                                certification = string.Concat(certification.Trim(), quoteSeparator, arrsCertificationChar[0].Trim(), quote);
                            }
                        }
                    }
                    else
                    {
                        // An entry that matched no key is read as explicit employee ids. It resets
                        // employeeid, so with two such entries only the last survives; ids found
                        // by the position, workplace or organization queries below are appended
                        // after these.
                        arrRefName = Functions.ParseStringbySymbol(mstringSplit[iFilter], StringTable.Get(1785214));
                        this.employeeid = string.Empty;
                        for (int i = 0; i < arrRefName.Length; i++)
                        {
                            string str = arrRefName[i].Trim();
                            char[] mchar = new char[1];
                            mchar[0] = Convert.ToChar(',');
                            String[] arstr = str.Split(mchar);
                            if (this.employeeid == string.Empty)
                            {
                                this.employeeid = string.Concat(quote, arstr[0].Trim(), quote);
                            }
                            else
                            {
                                this.employeeid = string.Concat(this.employeeid.Trim(), quoteSeparator, arstr[0].Trim(), quote);
                            }
                        }
                    }
                }
                // Position takes priority: when a position list exists, one query combines it with
                // whichever of workplace and organization are present, choosing one of four SQL
                // shapes. Workplace and organization drive the lookup alone only when no position
                // is given, and certification alone adds no ids.
                if (this.position != string.Empty)
                {
                    string strCmd = string.Empty;
                    if (this.workplace != string.Empty && this.organization != string.Empty)
                    {
                        // With both workplace and organization, their lists are spliced in as
                        // text, while the three date values go in as named parameters.
                        strCmd = string.Concat(StringTable.Get(1788868), GARRERIAMain.BuildParameterName(parWorkdayStart),
                            StringTable.Get(1790118), GARRERIAMain.BuildParameterName(parCurrentDate),
                            StringTable.Get(1790904), GARRERIAMain.BuildParameterName(parWorkdayEnd),
                            StringTable.Get(1791580), this.workplace,
                            StringTable.Get(1792508), this.organization,
                            StringTable.Get(1792595), this.position,
                            StringTable.Get(1792686));
                    }
                    else if (this.workplace != string.Empty)
                    {
                        strCmd = string.Concat(StringTable.Get(1788868), GARRERIAMain.BuildParameterName(parWorkdayStart),
                            StringTable.Get(1790118), GARRERIAMain.BuildParameterName(parCurrentDate),
                            StringTable.Get(1790904), GARRERIAMain.BuildParameterName(parWorkdayEnd),
                            StringTable.Get(1791580), this.workplace,
                            StringTable.Get(1792595), this.position,
                            StringTable.Get(1792686));
                    }
                    else if (this.organization != string.Empty)
                    {
                        strCmd = string.Concat(StringTable.Get(1788868), GARRERIAMain.BuildParameterName(parWorkdayStart),
                            StringTable.Get(1790118), GARRERIAMain.BuildParameterName(parCurrentDate),
                            StringTable.Get(1790904), GARRERIAMain.BuildParameterName(parWorkdayEnd),
                            StringTable.Get(1792771), this.organization,
                            StringTable.Get(1792595), this.position,
                            StringTable.Get(1792686));
                    }
                    else
                    {
                        strCmd = string.Concat(StringTable.Get(1788868), GARRERIAMain.BuildParameterName(parWorkdayStart),
                            StringTable.Get(1790118), GARRERIAMain.BuildParameterName(parCurrentDate),
                            StringTable.Get(1790904), GARRERIAMain.BuildParameterName(parWorkdayEnd),
                            StringTable.Get(1793685), this.position,
                            StringTable.Get(1792686));
                    }
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
                    // All three date parameters, including the one named for the start, receive
                    // ReportPeriod.DayEnd, so the lookup is evaluated against the period's last
                    // day.
                    GARRERIAMain.DbMain.AddInParameter(cmd, parWorkdayStart, DbType.DateTime, this.ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, parWorkdayEnd, DbType.DateTime, this.ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, parCurrentDate, DbType.DateTime, this.ReportPeriod.DayEnd);
                    // Clears earlier rows of the scratch table so ids from a previous run are not
                    // collected again.
                    if (dsData.Tables[filterTableName] != null)
                    {
                        dsData.Tables[filterTableName].Clear();
                    }

                    GARRERIAMain.DbMain.LoadDataSet(cmd, dsData, filterTableName);
                    // Every id returned is appended to employeeid after any explicit ids from the
                    // filter; an id that is already in the list is appended again, because
                    // duplicates are not filtered here.
                    if (dsData.Tables[filterTableName].Rows.Count > 0)
                    {
                        foreach (DataRow dr in dsData.Tables[filterTableName].Rows)
                        {
                            if (this.employeeid == string.Empty)
                            {
                                this.employeeid = string.Concat(quote, dr[colEmployeeId].ToString().Trim(), quote);
                            }
                            else
                            {
                                this.employeeid = string.Concat(this.employeeid.Trim(), quoteSeparator, dr[colEmployeeId].ToString().Trim(), quote);
                            }
                        }
                    }
                }
                else if (this.workplace != string.Empty || this.organization != string.Empty)
                {
                    // Without a position, the same three-way choice is made with a different SQL
                    // head and tail and no position clause; the results are appended to employeeid
                    // exactly as above.
                    string strCmd = string.Empty;
                    if (this.workplace != string.Empty && this.organization != string.Empty)
                    {
                        strCmd = string.Concat(StringTable.Get(1794640), GARRERIAMain.BuildParameterName(parWorkdayStart),
                            StringTable.Get(1790118), GARRERIAMain.BuildParameterName(parCurrentDate),
                            StringTable.Get(1790904), GARRERIAMain.BuildParameterName(parWorkdayEnd),
                            StringTable.Get(1791580), this.workplace,
                            StringTable.Get(1792508), this.organization,
                            StringTable.Get(1795688));
                    }
                    else if (this.workplace != string.Empty)
                    {
                        strCmd = string.Concat(StringTable.Get(1794640), GARRERIAMain.BuildParameterName(parWorkdayStart),
                            StringTable.Get(1790118), GARRERIAMain.BuildParameterName(parCurrentDate),
                            StringTable.Get(1790904), GARRERIAMain.BuildParameterName(parWorkdayEnd),
                            StringTable.Get(1791580), this.workplace,
                            StringTable.Get(1795688));
                    }
                    else
                    {
                        strCmd = string.Concat(StringTable.Get(1794640), GARRERIAMain.BuildParameterName(parWorkdayStart),
                            StringTable.Get(1790118), GARRERIAMain.BuildParameterName(parCurrentDate),
                            StringTable.Get(1790904), GARRERIAMain.BuildParameterName(parWorkdayEnd),
                            StringTable.Get(1792771), this.organization,
                            StringTable.Get(1795688));
                    }
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, parWorkdayStart, DbType.DateTime, this.ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, parWorkdayEnd, DbType.DateTime, this.ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, parCurrentDate, DbType.DateTime, this.ReportPeriod.DayEnd);
                    if (dsData.Tables[filterTableName] != null)
                    {
                        dsData.Tables[filterTableName].Clear();
                    }

                    GARRERIAMain.DbMain.LoadDataSet(cmd, dsData, filterTableName);
                    if (dsData.Tables[filterTableName].Rows.Count > 0)
                    {
                        foreach (DataRow dr in dsData.Tables[filterTableName].Rows)
                        {
                            if (this.employeeid == string.Empty)
                            {
                                this.employeeid = string.Concat(quote, dr[colEmployeeId].ToString().Trim(), quote);
                            }
                            else
                            {
                                this.employeeid = string.Concat(this.employeeid.Trim(), quoteSeparator, dr[colEmployeeId].ToString().Trim(), quote);
                            }
                        }
                    }
                }
                // The id list must be longer than three characters. A filter that yields no
                // employees, such as one holding only a certification entry, leaves employeeid
                // empty and raises GARRERIAException instead of running the main query.
                if (this.employeeid.Length > 3)
                {
                    // Main query: the quoted id list is spliced into the SQL text and two date
                    // parameters are referenced by name. When certification is set, an extra
                    // clause with that list is added, closed by the same ending text.
                    strRefName = string.Concat(StringTable.Get(1795767), GARRERIAMain.BuildParameterName(StringTable.Get(69162)),
                        StringTable.Get(1800009), GARRERIAMain.BuildParameterName(StringTable.Get(59654)),
                        StringTable.Get(1800811), this.employeeid, StringTable.Get(32813));
                    if (this.certification != "")
                    {
                        strRefName = string.Concat(strRefName, StringTable.Get(1801359), this.certification, StringTable.Get(32813));
                    }
                }
                else
                {
                    throw new GARRERIAException(null, StringTable.Get(1007040), "", "", 585);
                }
            }
            else
            {
                // No filter: the constructor's single id is framed with quote on both sides and
                // used alone. The length check above is not applied on this path.
                this.employeeid = string.Concat(quote, this.employeeid, quote);
                strRefName = string.Concat(StringTable.Get(1795767), GARRERIAMain.BuildParameterName(StringTable.Get(69162)),
                    StringTable.Get(1800009), GARRERIAMain.BuildParameterName(StringTable.Get(59654)),
                    StringTable.Get(1800811), this.employeeid, StringTable.Get(32813));
                if (this.certification != "")
                {
                    strRefName = string.Concat(strRefName, StringTable.Get(1801359), this.certification, StringTable.Get(32813));
                }
            }
            DbCommand commandUnit = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            // The id list is also bound as a string parameter named by colEmployeeId, and both
            // date parameters receive currentTime.
            GARRERIAMain.DbMain.AddInParameter(commandUnit, colEmployeeId, DbType.String, this.employeeid);
            GARRERIAMain.DbMain.AddInParameter(commandUnit, StringTable.Get(69162), DbType.String, currentTime);
            GARRERIAMain.DbMain.AddInParameter(commandUnit, StringTable.Get(59654), DbType.String, currentTime);
            // dsData.Clear removes the rows of every table, and Relations.Clear drops the
            // relations added by the previous run. The same relation names can then be added again
            // at the end without DataRelationCollection throwing DuplicateNameException.
            if (dsData == null)
            {
                dsData = new DataSet();
            }
            else
            {
                dsData.Clear();
                dsData.Relations.Clear();
            }

            // The main table is loaded under tablename, which SetDataSource also uses as
            // DataMember.
            GARRERIAMain.DbMain.LoadDataSet(commandUnit, dsData, tablename);
            // employeeid is rebuilt, untrimmed, from the rows the main query actually returned, so
            // every later query covers exactly the employees in the main table. For rows A and B
            // it becomes quote+A+quote+quoteSeparator+B+quote; with no rows it stays empty.
            employeeid = "";
            string yesValue = StringTable.Get(602733);
            string markValue = StringTable.Get(236115);
            foreach (DataRow dr in dsData.Tables[tablename].Rows)
            {
                if (employeeid == "")
                {
                    employeeid = string.Concat(quote, dr[colEmployeeId].ToString(), quote);
                }
                else
                {
                    employeeid = string.Concat(employeeid, quoteSeparator, dr[colEmployeeId].ToString(), quote);
                }
                // Four yes/no columns are turned into display marks. When the source column equals
                // yesValue, its mark column gets markValue; otherwise the mark is blanked and its
                // dependent columns (two, one, two and one respectively) are set to DBNull so the
                // report shows no details for an unset flag.
                if (dr[StringTable.Get(943184)].ToString() == yesValue)
                {
                    dr[StringTable.Get(1801428)] = markValue;
                }
                else
                {
                    dr[StringTable.Get(1801428)] = "";
                    dr[StringTable.Get(1668901)] = DBNull.Value;
                    dr[StringTable.Get(1668860)] = DBNull.Value;
                }
                if (dr[StringTable.Get(1668961)].ToString() == yesValue)
                {
                    dr[StringTable.Get(1801473)] = markValue;
                }
                else
                {
                    dr[StringTable.Get(1801473)] = "";
                    dr[StringTable.Get(1668992)] = DBNull.Value;
                }
                if (dr[StringTable.Get(1669085)].ToString() == yesValue)
                {
                    dr[StringTable.Get(1801518)] = markValue;
                }
                else
                {
                    dr[StringTable.Get(1801518)] = "";
                    dr[StringTable.Get(1669108)] = DBNull.Value;
                    dr[StringTable.Get(1669252)] = DBNull.Value;
                }
                if (dr[StringTable.Get(1669334)].ToString() == yesValue)
                {
                    dr[StringTable.Get(1801555)] = markValue;
                }
                else
                {
                    dr[StringTable.Get(1801555)] = "";
                    dr[StringTable.Get(1669415)] = DBNull.Value;
                }
                // This fifth flag only sets its mark when it equals yesValue; with no else branch,
                // the mark column otherwise keeps what the query returned and no dependent column
                // is cleared.
                if (dr[StringTable.Get(1801590)].ToString() == yesValue)
                {
                    dr[StringTable.Get(1801609)] = markValue;
                }
            }

            // Employee id becomes the primary key of the main table, giving the unique parent
            // column the relations at the end rely on. Setting it throws if the main query
            // returned the same id twice.
            DataTable datatable = dsData.Tables[tablename];
            DataColumn[] columns = new DataColumn[1];
            columns[0] = dsData.Tables[tablename].Columns[colEmployeeId];
            datatable.PrimaryKey = columns;

            string subTableName1 = StringTable.Get(47932);
            string subTableName2 = StringTable.Get(237571);
            string subTableName3 = StringTable.Get(783909);
            // Three lookup tables are loaded through TableManager with a filter built from the id
            // list, each only when dsData does not already contain a table of that name; the third
            // uses a different filter head.
            if (dsData.Tables.IndexOf(subTableName1) < 0)
            {
                DataTable subTable1 = GARRERIAMain.TableManager.LoadLocalizedTable(dsData, subTableName1, StringTable.Get(23943), string.Concat(StringTable.Get(1801642), employeeid, StringTable.Get(32813)));
            }

            if (dsData.Tables.IndexOf(subTableName2) < 0)
            {
                DataTable subTable2 = GARRERIAMain.TableManager.LoadLocalizedTable(dsData, subTableName2, StringTable.Get(23943), string.Concat(StringTable.Get(1801642), employeeid, StringTable.Get(32813)));
            }

            if (dsData.Tables.IndexOf(subTableName3) < 0)
            {
                DataTable subTable3 = GARRERIAMain.TableManager.LoadLocalizedTable(dsData, subTableName3, StringTable.Get(23943), string.Concat(StringTable.Get(313306), employeeid, StringTable.Get(32813)));
            }

            // The latest and history tables come from two queries over the same id list, and each
            // table is emptied before loading so a reload does not keep old rows.
            string latestTableName = StringTable.Get(1802645);
            string historyTableName = StringTable.Get(1803862);
            strRefName = string.Concat(StringTable.Get(1801679), employeeid, StringTable.Get(1802413));
            DbCommand driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            if (dsData.Tables[latestTableName] != null)
            {
                dsData.Tables[latestTableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, latestTableName);

            strRefName = string.Concat(StringTable.Get(1802678), employeeid, StringTable.Get(1803624));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            if (dsData.Tables[historyTableName] != null)
            {
                dsData.Tables[historyTableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, historyTableName);

            string colFromDate = StringTable.Get(1210);
            string colToDate = StringTable.Get(1231);
            string colCurrentValue = StringTable.Get(5304);
            // Makes sure the latest table has a row for every employee in history. If the latest
            // query returned nothing, one row is added per history row, copying the from-date and
            // employee id and setting the current-value column from the system variable named by
            // StringTable.Get(19123), the same one GetParameter returns. No key is set in this
            // branch, so an employee with several history rows gets several rows.
            if (dsData.Tables[latestTableName].Rows.Count == 0)
            {
                string currentValue = ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123))).ToString();
                foreach (DataRow dr in dsData.Tables[historyTableName].Rows)
                {
                    DataRow newRow = dsData.Tables[latestTableName].NewRow();
                    newRow[colFromDate] = dr[colFromDate];
                    newRow[colEmployeeId] = dr[colEmployeeId];
                    newRow[colCurrentValue] = currentValue;
                    dsData.Tables[latestTableName].Rows.Add(newRow);
                }
            }
            else
            {
                // Otherwise the latest table is keyed by employee id and each history row is
                // merged in: a missing employee gets a new row as above, and an existing row takes
                // the history from-date when it is earlier. A latest from-date in 2015 against a
                // history from-date in 2012 compares greater than zero, so the row takes the 2012
                // date and the current value; the reverse leaves it alone. Each employee thus
                // keeps the earliest from-date seen.
                DataTable latestTable = dsData.Tables[latestTableName];
                DataColumn[] latestKey = new DataColumn[1];
                latestKey[0] = dsData.Tables[latestTableName].Columns[colEmployeeId];
                latestTable.PrimaryKey = latestKey;
                foreach (DataRow dr in dsData.Tables[historyTableName].Rows)
                {
                    DataRow found = dsData.Tables[latestTableName].Rows.Find(dr[colEmployeeId]);
                    if (found == null)
                    {
                        string currentValue = ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123))).ToString();
                        DataRow newRow = dsData.Tables[latestTableName].NewRow();
                        newRow[colFromDate] = dr[colFromDate];
                        newRow[colEmployeeId] = dr[colEmployeeId];
                        newRow[colCurrentValue] = currentValue;
                        dsData.Tables[latestTableName].Rows.Add(newRow);
                    }
                    else
                    {
                        // Convert.ToDateTime throws on DBNull or a value that is not a date; the
                        // empty catch then leaves that row unchanged and moves on to the next
                        // history row.
                        try
                        {
                            if (found[colFromDate] != null)
                            {
                                if (dr[colFromDate] != null)
                                {
                                    DateTime foundDate = Convert.ToDateTime(found[colFromDate]);
                                    if (foundDate.CompareTo(Convert.ToDateTime(dr[colFromDate])) > 0)
                                    {
                                        string currentValue = ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123))).ToString();
                                        found[colFromDate] = dr[colFromDate];
                                        found[colEmployeeId] = dr[colEmployeeId];
                                        found[colCurrentValue] = currentValue;
                                        // EndEdit commits the three field changes on the found
                                        // row.
                                        found.EndEdit();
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

            // Fills derived display columns for each main row: a localized text looked up from a
            // prefix plus one column's value, an upper-cased copy of another column, the results
            // of the faults and rewards Max helpers, the education name for the id returned by
            // Get_Education_Id_Max, the specialization, the civil scale name for the row's scale
            // column, and the certification result.
            foreach (DataRow dr in dsData.Tables[tablename].Rows)
            {
                dr[StringTable.Get(78460)] = GARRERIAMain.MsgManager.Localize(string.Concat(StringTable.Get(78485), dr[StringTable.Get(3724)].ToString()));
                dr[StringTable.Get(78512)] = dr[StringTable.Get(1110)].ToString().ToUpper();
                dr[StringTable.Get(1803893)] = Hr_Employee_Rewards_Faults.Get_Rewards_Faults_Max(GARRERIAMain, dr[colEmployeeId].ToString(), Hr_Employee_Rewards_Faults_Type.Faults);
                dr[StringTable.Get(1803930)] = Hr_Employee_Rewards_Faults.Get_Rewards_Faults_Max(GARRERIAMain, dr[colEmployeeId].ToString(), Hr_Employee_Rewards_Faults_Type.Rewards);
                dr[StringTable.Get(1803967)] = Dm_Education.GetEducation_Name(GARRERIAMain, Hr_Employee_Education.Get_Education_Id_Max(GARRERIAMain, dr[colEmployeeId].ToString()));
                dr[StringTable.Get(1804004)] = Hr_Employee_Education.Get_Education_Specialization_Max(GARRERIAMain, dr[colEmployeeId].ToString());
                dr[StringTable.Get(1640072)] = Dm_Hrm_Scale_Of_Civil.GetScale_Of_Civil_Name(GARRERIAMain, dr[StringTable.Get(1804051)].ToString());
                dr[StringTable.Get(1804086)] = Hr_Employee_Cerfitication.Get_Result_Certification_Max(GARRERIAMain, dr[colEmployeeId].ToString(), StringTable.Get(1804131));
            }

            // Education rows get a year-range text: the from-year, the separator
            // StringTable.Get(8512), then the to-year. A missing date leaves its side empty, so a
            // row with only a from-date in 2005 gives 2005 followed by the separator and nothing
            // after it.
            string educationTableName = StringTable.Get(1593235);
            strRefName = string.Concat(StringTable.Get(1804136), employeeid, StringTable.Get(983586));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            // This table is not cleared first; on a rerun, dsData.Clear at the top of LoadData has
            // already emptied it.
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, educationTableName);
            if (dsData.Tables[educationTableName].Rows.Count > 0)
            {
                foreach (DataRow dr in dsData.Tables[educationTableName].Rows)
                {
                    // Rows marked Deleted are skipped because reading their values throws
                    // DeletedRowInaccessibleException.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        string working = "";
                        string validday = "";
                        if (dr[colFromDate] != null)
                        {
                            if (dr[colFromDate] != DBNull.Value)
                            {
                                DateTime yearDate = Convert.ToDateTime(dr[colFromDate]);
                                working = yearDate.Year.ToString();
                            }
                        }

                        if (dr[colToDate] != null)
                        {
                            if (dr[colToDate] != DBNull.Value)
                            {
                                DateTime yearDate = Convert.ToDateTime(dr[colToDate]);
                                validday = yearDate.Year.ToString();
                            }
                        }

                        dr[StringTable.Get(1805112)] = string.Concat(working, StringTable.Get(8512), validday);
                        dr.EndEdit();
                    }
                }
            }

            // The extra table uses a fixed SQL head plus an id-list condition and is loaded
            // without further processing.
            string extraTableName = StringTable.Get(1739141);
            strRefName = StringTable.Get(1805137);
            strRefName = string.Concat(strRefName, StringTable.Get(1806395), employeeid, StringTable.Get(983586));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, extraTableName);

            // Rewards and faults use identical SQL and differ only in the type parameter, Rewards
            // or Faults, bound as Int32; each result goes into its own table.
            string parType = StringTable.Get(1459889);
            string rewardsTableName = StringTable.Get(1807997);
            string faultsTableName = StringTable.Get(1808036);
            strRefName = StringTable.Get(1806476);
            strRefName = string.Concat(strRefName, StringTable.Get(1807766), employeeid, StringTable.Get(1807867), GARRERIAMain.BuildParameterName(parType), StringTable.Get(1807954));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            GARRERIAMain.DbMain.AddInParameter(driCommand, parType, DbType.Int32, Hr_Employee_Rewards_Faults_Type.Rewards);
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, rewardsTableName);

            strRefName = StringTable.Get(1806476);
            strRefName = string.Concat(strRefName, StringTable.Get(1807766), employeeid, StringTable.Get(1807867), GARRERIAMain.BuildParameterName(parType), StringTable.Get(1807954));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            GARRERIAMain.DbMain.AddInParameter(driCommand, parType, DbType.Int32, Hr_Employee_Rewards_Faults_Type.Faults);
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, faultsTableName);

            // Period rows get a month/year range only when both dates are present. A from-date in
            // month 3 of 2010 and a to-date in month 11 of 2012 give 3, separator, 2010, range
            // separator, 11, separator, 2012, with months not zero-padded. Rows missing either
            // date keep the column as loaded.
            string periodTableName = StringTable.Get(1640333);
            strRefName = string.Concat(StringTable.Get(1808073), employeeid, StringTable.Get(983586));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, periodTableName);
            if (dsData.Tables[periodTableName].Rows.Count > 0)
            {
                foreach (DataRow dr in dsData.Tables[periodTableName].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        dateFrom = new DateTime();
                        dateTo = new DateTime();
                        if (dr[colFromDate] != null)
                        {
                            if (dr[colFromDate] != DBNull.Value)
                            {
                                if (dr[colToDate] != null)
                                {
                                    if (dr[colToDate] != DBNull.Value)
                                    {
                                        dateFrom = Convert.ToDateTime(dr[colFromDate]);
                                        dateTo = Convert.ToDateTime(dr[colToDate]);
                                        dr[StringTable.Get(1805112)] = string.Concat(dateFrom.Month.ToString(), StringTable.Get(93624), dateFrom.Year.ToString(),
                                            StringTable.Get(8512),
                                            dateTo.Month.ToString(), StringTable.Get(93624), dateTo.Year.ToString());
                                    }
                                }
                            }
                        }
                        // Regardless of the dates, a second display column always joins two text
                        // columns with the same range separator; a DBNull value there renders as
                        // empty text.
                        dr[StringTable.Get(1808317)] = string.Concat(dr[StringTable.Get(911550)].ToString(), StringTable.Get(8512), dr[StringTable.Get(911525)].ToString());
                        dr.EndEdit();
                    }
                }
            }

            // Relatives are loaded into three tables: the first two from the same SQL with a
            // record-type parameter taken from IntConstants, the third with a different ending and
            // no parameter. Rows in all three get the same summary text.
            string parRecordType = StringTable.Get(1594488);
            string relativesTableName1 = StringTable.Get(1808916);
            string relativesTableName2 = StringTable.Get(1809102);
            string relativesTableName3 = StringTable.Get(1809242);
            string colRelative1 = StringTable.Get(19399);
            string colRelative2 = StringTable.Get(982586);
            string colRelative3 = StringTable.Get(981116);
            string colRelative4 = StringTable.Get(982648);
            string colRelativeInfo = StringTable.Get(1809083);
            string colRelativeLast = StringTable.Get(30672);

            strRefName = string.Concat(StringTable.Get(1808368), employeeid, StringTable.Get(1808792), GARRERIAMain.BuildParameterName(parRecordType), StringTable.Get(1808841));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            GARRERIAMain.DbMain.AddInParameter(driCommand, parRecordType, DbType.Int32, IntConstants.Get(707432));
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, relativesTableName1);
            if (dsData.Tables[relativesTableName1].Rows.Count > 0)
            {
                foreach (DataRow dr in dsData.Tables[relativesTableName1].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // The summary is up to four prefixed parts followed by the last column; a
                        // blank or whitespace-only column is dropped together with its prefix. If
                        // only the second column is blank, the result is prefix1+value1,
                        // prefix3+value3, prefix4+value4, then the last column.
                        string part1 = string.Empty;
                        string part2 = string.Empty;
                        string part3 = string.Empty;
                        string part4 = string.Empty;
                        if (dr[colRelative1].ToString().Trim() == "")
                        {
                            part1 = "";
                        }
                        else
                        {
                            part1 = string.Concat(StringTable.Get(1808957), dr[colRelative1].ToString());
                        }
                        if (dr[colRelative2].ToString().Trim() == "")
                        {
                            part2 = "";
                        }
                        else
                        {
                            part2 = string.Concat(StringTable.Get(1808978), dr[colRelative2].ToString());
                        }
                        if (dr[colRelative3].ToString().Trim() == "")
                        {
                            part3 = "";
                        }
                        else
                        {
                            part3 = string.Concat(StringTable.Get(1809009), dr[colRelative3].ToString());
                        }
                        if (dr[colRelative4].ToString().Trim() == "")
                        {
                            part4 = "";
                        }
                        else
                        {
                            part4 = string.Concat(StringTable.Get(1809046), dr[colRelative4].ToString());
                        }
                        dr[colRelativeInfo] = string.Concat(part1, part2, part3, part4, dr[colRelativeLast].ToString());
                        dr.EndEdit();
                    }
                }
            }

            // Second relatives table: same SQL and summary as the first, with a different
            // record-type constant.
            strRefName = string.Concat(StringTable.Get(1808368), employeeid, StringTable.Get(1808792), GARRERIAMain.BuildParameterName(parRecordType), StringTable.Get(1808841));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            GARRERIAMain.DbMain.AddInParameter(driCommand, parRecordType, DbType.Int32, IntConstants.Get(707496));
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, relativesTableName2);
            if (dsData.Tables[relativesTableName2].Rows.Count > 0)
            {
                foreach (DataRow dr in dsData.Tables[relativesTableName2].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        string part1 = string.Empty;
                        string part2 = string.Empty;
                        string part3 = string.Empty;
                        string part4 = string.Empty;
                        if (dr[colRelative1].ToString().Trim() == "")
                        {
                            part1 = "";
                        }
                        else
                        {
                            part1 = string.Concat(StringTable.Get(1808957), dr[colRelative1].ToString());
                        }
                        if (dr[colRelative2].ToString().Trim() == "")
                        {
                            part2 = "";
                        }
                        else
                        {
                            part2 = string.Concat(StringTable.Get(1808978), dr[colRelative2].ToString());
                        }
                        if (dr[colRelative3].ToString().Trim() == "")
                        {
                            part3 = "";
                        }
                        else
                        {
                            part3 = string.Concat(StringTable.Get(1809009), dr[colRelative3].ToString());
                        }
                        if (dr[colRelative4].ToString().Trim() == "")
                        {
                            part4 = "";
                        }
                        else
                        {
                            part4 = string.Concat(StringTable.Get(1809046), dr[colRelative4].ToString());
                        }
                        dr[colRelativeInfo] = string.Concat(part1, part2, part3, part4, dr[colRelativeLast].ToString());
                        dr.EndEdit();
                    }
                }
            }

            // Third relatives table: a different SQL ending with no record-type parameter, and the
            // same summary build.
            strRefName = string.Concat(StringTable.Get(1808368), employeeid, StringTable.Get(1809161));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, relativesTableName3);
            if (dsData.Tables[relativesTableName3].Rows.Count > 0)
            {
                foreach (DataRow dr in dsData.Tables[relativesTableName3].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        string part1 = string.Empty;
                        string part2 = string.Empty;
                        string part3 = string.Empty;
                        string part4 = string.Empty;
                        if (dr[colRelative1].ToString().Trim() == "")
                        {
                            part1 = "";
                        }
                        else
                        {
                            part1 = string.Concat(StringTable.Get(1808957), dr[colRelative1].ToString());
                        }
                        if (dr[colRelative2].ToString().Trim() == "")
                        {
                            part2 = "";
                        }
                        else
                        {
                            part2 = string.Concat(StringTable.Get(1808978), dr[colRelative2].ToString());
                        }
                        if (dr[colRelative3].ToString().Trim() == "")
                        {
                            part3 = "";
                        }
                        else
                        {
                            part3 = string.Concat(StringTable.Get(1809009), dr[colRelative3].ToString());
                        }
                        if (dr[colRelative4].ToString().Trim() == "")
                        {
                            part4 = "";
                        }
                        else
                        {
                            part4 = string.Concat(StringTable.Get(1809046), dr[colRelative4].ToString());
                        }
                        dr[colRelativeInfo] = string.Concat(part1, part2, part3, part4, dr[colRelativeLast].ToString());
                        dr.EndEdit();
                    }
                }
            }

            // The system variable is cast straight to bool, so it must hold a boolean or the cast
            // throws; the flag selects how position and career rows are de-duplicated below.
            bool isMultiOption = (bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1809291));
            // s becomes a SQL fragment: the system variable's text, with one string replaced by
            // another, passed through PopulateString. An empty result falls back to a fixed
            // fragment; otherwise a fixed prefix goes before it. The same s is used in the
            // position and career queries.
            String s = Functions.PopulateString(((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89426))).ToString().Replace(StringTable.Get(11826), StringTable.Get(11829)));
            if (s.Trim() == string.Empty)
            {
                s = StringTable.Get(1809324);
            }
            else
            {
                s = string.Concat(StringTable.Get(1809337), s);
            }

            string positionTableName = StringTable.Get(1810132);
            strRefName = string.Concat(StringTable.Get(1809408), employeeid, StringTable.Get(1810024), s, StringTable.Get(1810043));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, positionTableName);
            // Multi-option mode deletes a row that repeats the previous row's workplace and
            // organization for the same employee. For one employee with rows (W1,O1), (W1,O1),
            // (W1,O2), the first differs from the empty trackers and is kept, the second matches
            // and is deleted, and the third is kept. Only adjacent repeats are caught, so the
            // result depends on the query's row order.
            if (isMultiOption)
            {
                string lastWorkplace = string.Empty;
                string lastOrganization = string.Empty;
                string lastEmployee = string.Empty;
                if (dsData.Tables[positionTableName].Rows.Count > 0)
                {
                    // The employee tracker starts at the first row's id, so that row takes the
                    // same-employee branch and is compared against empty workplace and
                    // organization values.
                    lastEmployee = dsData.Tables[positionTableName].Rows[0][colEmployeeId].ToString();
                }
                foreach (DataRow dr in dsData.Tables[positionTableName].Rows)
                {
                    if (lastEmployee == dr[colEmployeeId].ToString())
                    {
                        lastEmployee = dr[colEmployeeId].ToString();
                        if (!lastWorkplace.Equals(dr[StringTable.Get(196751)].ToString()) || !lastOrganization.Equals(dr[StringTable.Get(188927)].ToString()))
                        {
                            lastWorkplace = dr[StringTable.Get(196751)].ToString();
                            lastOrganization = dr[StringTable.Get(188927)].ToString();
                        }
                        else
                        {
                            dr.Delete();
                        }
                    }
                    else
                    {
                        // A row for a different employee resets all three trackers and is always
                        // kept.
                        lastEmployee = dr[colEmployeeId].ToString();
                        lastWorkplace = dr[StringTable.Get(196751)].ToString();
                        lastOrganization = dr[StringTable.Get(188927)].ToString();
                    }
                }
            }
            else
            {
                // Otherwise a row is deleted when it repeats the previous row's value in one
                // column for the same employee; a change in either value keeps the row and updates
                // both trackers.
                string lastValue = string.Empty;
                string lastValueEmployee = string.Empty;
                foreach (DataRow dr in dsData.Tables[positionTableName].Rows)
                {
                    if (!lastValue.Equals(dr[StringTable.Get(198263)].ToString()) || !lastValueEmployee.Equals(dr[colEmployeeId].ToString()))
                    {
                        lastValue = dr[StringTable.Get(198263)].ToString();
                        lastValueEmployee = dr[colEmployeeId].ToString();
                    }
                    else
                    {
                        dr.Delete();
                    }
                }
            }

            string careerTableName = StringTable.Get(1484712);
            strRefName = string.Concat(StringTable.Get(1810169), employeeid, StringTable.Get(1812539), s, StringTable.Get(1810043));
            driCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strRefName);
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, careerTableName);
            // Career rows are de-duplicated only in multi-option mode, on one column per employee,
            // by the same adjacent-row rule as positions; otherwise every career row stays.
            if (isMultiOption)
            {
                string lastPosition = string.Empty;
                string lastEmployee = string.Empty;
                if (dsData.Tables[careerTableName].Rows.Count > 0)
                {
                    lastEmployee = dsData.Tables[careerTableName].Rows[0][colEmployeeId].ToString();
                }
                foreach (DataRow dr in dsData.Tables[careerTableName].Rows)
                {
                    if (lastEmployee == dr[colEmployeeId].ToString())
                    {
                        lastEmployee = dr[colEmployeeId].ToString();
                        if (!lastPosition.Equals(dr[StringTable.Get(5273)].ToString()))
                        {
                            lastPosition = dr[StringTable.Get(5273)].ToString();
                        }
                        else
                        {
                            dr.Delete();
                        }
                    }
                    else
                    {
                        lastEmployee = dr[colEmployeeId].ToString();
                        lastPosition = dr[StringTable.Get(5273)].ToString();
                    }
                }
            }

            // The unit table is filled by running the career command again, so it starts with the
            // rows the career query returns. It then deletes rows that repeat the previous row's
            // workplace and organization columns (read with the same StringTable keys the filter
            // parsing matched on) for the same employee.
            string unitTableName = StringTable.Get(1812556);
            GARRERIAMain.DbMain.LoadDataSet(driCommand, dsData, unitTableName);
            string lastUnitWorkplace = string.Empty;
            string lastUnitOrganization = string.Empty;
            string lastUnitEmployee = string.Empty;
            foreach (DataRow dr in dsData.Tables[unitTableName].Rows)
            {
                if (!lastUnitWorkplace.Equals(dr[StringTable.Get(3162)].ToString()) || !lastUnitOrganization.Equals(dr[StringTable.Get(3463)].ToString()) || !lastUnitEmployee.Equals(dr[colEmployeeId].ToString()))
                {
                    lastUnitWorkplace = dr[StringTable.Get(3162)].ToString();
                    lastUnitOrganization = dr[StringTable.Get(3463)].ToString();
                    lastUnitEmployee = dr[colEmployeeId].ToString();
                }
                else
                {
                    dr.Delete();
                }
            }

            // Each of the sixteen child tables is linked to the main table's employee-id column by
            // a named relation. This DataRelation constructor creates constraints, so Add throws
            // if a child table holds an id with no main row. Each child table, including the three
            // loaded only when absent, must exist in dsData.
            DataColumn parentColumn = dsData.Tables[tablename].Columns[colEmployeeId];
            DataRelation relation = new DataRelation(StringTable.Get(1812605), parentColumn, dsData.Tables[subTableName1].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1812634), parentColumn, dsData.Tables[subTableName2].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1812679), parentColumn, dsData.Tables[subTableName3].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1812726), parentColumn, dsData.Tables[historyTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1812763), parentColumn, dsData.Tables[latestTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1812802), parentColumn, dsData.Tables[educationTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1812833), parentColumn, dsData.Tables[periodTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1812860), parentColumn, dsData.Tables[relativesTableName1].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1812907), parentColumn, dsData.Tables[relativesTableName2].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1812972), parentColumn, dsData.Tables[relativesTableName3].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1813027), parentColumn, dsData.Tables[positionTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1813070), parentColumn, dsData.Tables[careerTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1813099), parentColumn, dsData.Tables[unitTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1813154), parentColumn, dsData.Tables[extraTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1813193), parentColumn, dsData.Tables[rewardsTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
            relation = new DataRelation(StringTable.Get(1813238), parentColumn, dsData.Tables[faultsTableName].Columns[colEmployeeId]);
            dsData.Relations.Add(relation);
        }
        /// <summary>
        /// Runs the same three steps as the keyed constructor, in dependency order: LoadData fills
        /// dsData, SetDataSource binds it, then SetParameter runs.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #region Local Method
        /// <summary>
        /// Reads the whole file into memory and stores it for the employee through a parameterized
        /// command, doing nothing when the file does not exist. The length passes through
        /// Convert.ToInt32, so a file larger than Int32.MaxValue bytes throws OverflowException.
        /// The finally block closes the stream even when the command throws; closing a FileStream a
        /// second time has no effect.
        /// </summary>
        void updatePhotoIntoDataBase(decimal employeeId, string filePath)
        {
            if (Functions.FileExists(filePath))
            {
                FileStream fs = File.OpenRead(filePath);
                try
                {
                    byte[] bImage = new byte[Convert.ToInt32(fs.Length)];
                    int intDataAsInt = fs.Read(bImage, 0, Convert.ToInt32(fs.Length));

                    fs.Close();
                    String cmdString = string.Empty;
                    cmdString = string.Concat(StringTable.Get(65115), GARRERIAMain.BuildParameterName(StringTable.Get(65220)),
                        StringTable.Get(65253), GARRERIAMain.BuildParameterName(StringTable.Get(4761)));

                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdString);
                    GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(65286), DbType.Binary, bImage);
                    GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(65319), DbType.Decimal, employeeId);
                    int reValue = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                finally
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// Fetches the stored photo with a scalar query. When a value is present it is cast to
        /// byte[] and written to a new temp file with the extension from StringTable.Get(65466),
        /// and that path is returned; NULL or no row returns an empty string.
        /// </summary>
        String getCurrentPhoto(decimal employeeId)
        {
            string strSqlText = string.Empty;
            strSqlText = string.Concat(StringTable.Get(65332), GARRERIAMain.BuildParameterName(StringTable.Get(4761)));

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlText);

            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(4761), DbType.Decimal, employeeId);

            Object imgObj = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (imgObj != null && imgObj != DBNull.Value)
            {
                byte[] imageBytes = (byte[])imgObj;
                string filePath = Functions.GetTempFilePathWithExtension(StringTable.Get(65466));

                // FileMode.Create overwrites the file if the temp path already exists.
                FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);

                fileStream.Write(imageBytes, 0, imageBytes.Length);

                fileStream.Close();

                return filePath;

            }

            return string.Empty;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Binds the whole DataSet with the main table as data member; it must run after LoadData
        /// so dsData and its relations are filled.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = dsData;
            this.DataMember = tablename;
        }
        #endregion

        #region GetParameter
        /// <summary>
        /// Maps a report parameter name to display text. Most names return a trimmed system
        /// variable, sometimes read under a different variable name than the parameter. One builds
        /// a localized day/month/year line for today, and two look up an employee's name and
        /// current position from the id in the system variable named by StringTable.Get(36402). A
        /// null or unmatched name returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == null)
            {
                return String.Empty;
            }
            if (paraname == StringTable.Get(19123))
            {
                return ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123))).ToString().Trim();
            }
            if (paraname == StringTable.Get(19148))
            {
                return ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399))).ToString().Trim();
            }
            if (paraname == StringTable.Get(19179))
            {
                return ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414))).ToString().Trim();
            }
            if (paraname == StringTable.Get(19206))
            {
                return ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439))).ToString().Trim();
            }
            if (paraname == StringTable.Get(36343))
            {
                return ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343))).ToString().Trim();
            }
            if (paraname == StringTable.Get(36352))
            {
                return ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36352))).ToString().Trim();
            }
            if (paraname == StringTable.Get(19275))
            {
                return ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446))).ToString().Trim();
            }
            if (paraname == StringTable.Get(19252))
            {
                // On day 5 of month 3 of 2024 the result is label1, space, 5, space, label2,
                // space, 3, space, label3, space, 2024, with no zero-padding.
                string space = StringTable.Get(4915);
                return string.Concat(
                    GARRERIAMain.MsgManager.Localize(StringTable.Get(19532)), space, DateTime.Today.Day.ToString(), space,
                    GARRERIAMain.MsgManager.Localize(StringTable.Get(19547)), space, DateTime.Today.Month.ToString(), space,
                    GARRERIAMain.MsgManager.Localize(StringTable.Get(19566)), space, DateTime.Today.Year.ToString());
            }
            if (paraname == StringTable.Get(36318))
            {
                return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36402))).ToString().Trim());
            }
            if (paraname == StringTable.Get(36369))
            {
                // The current position is looked up as of DateTime.Today, not the report period.
                return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, ((Object)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36402))).ToString().Trim(), DateTime.Today);
            }
            return String.Empty;
        }
        #endregion

        #region GetParameterList
        /// <summary>
        /// Lists the twelve parameter names the report requests, in this order; the indexes
        /// returned by Add run from 0 to 11.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arrPrarameter = new ArrayList();
            int iPrarameter = arrPrarameter.Add(StringTable.Get(19123));
            int iListEployee = arrPrarameter.Add(StringTable.Get(19148));
            int iFromDate = arrPrarameter.Add(StringTable.Get(36343));
            int iToDate = arrPrarameter.Add(StringTable.Get(36352));
            int iName = arrPrarameter.Add(StringTable.Get(19179));
            int iPosition = arrPrarameter.Add(StringTable.Get(19206));
            int iPosition_CreateReport = arrPrarameter.Add(StringTable.Get(19275));
            int iEmployeeName = arrPrarameter.Add(StringTable.Get(19229));
            int iDay = arrPrarameter.Add(StringTable.Get(19252));
            int iMonth = arrPrarameter.Add(StringTable.Get(19322));
            int iEmployeeId = arrPrarameter.Add(StringTable.Get(36318));
            int iWorkplaceName = arrPrarameter.Add(StringTable.Get(36369));
            return arrPrarameter;
        }

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base release its
        /// own resources.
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
        /// Only creates the components container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
