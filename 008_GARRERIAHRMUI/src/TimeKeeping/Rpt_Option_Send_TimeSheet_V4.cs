/*
 * Builds the data behind a one-day timesheet report. It reads the configured reason ids, then
 * loads the attendance rows for that day, either for the given employee ids or for all employees.
 * Each row then gets its first time, last time, key, source and note columns rewritten before the
 * report binds to them. The full constructor runs LoadData, SetDataSource and SetParameter in that
 * order, and GetParameter answers the report parameter names that GetPrarameterList returns. The
 * _is_AM flag decides which time-in or time-out branches of the note logic can fire. All SQL text,
 * column names and messages come from StringTable, and the numeric switches come from
 * IntConstants.
 */
#region using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using Resources;
using StringComparer = Resources.StringComparer;

#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// A TransactionOutput report whose data is filled once, in the full constructor; the
    /// parameterless constructor only sets _is_AM and the component container, so it loads no rows
    /// and leaves m_dataSet null.
    /// </summary>
    public class Rpt_Option_Send_TimeSheet_V4 : TransactionOutput
    {
        #region Declare
        /// <summary>
        /// Employee filter; an empty value sends LoadData down the all-employees query, while a
        /// non-empty value is placed directly into the SQL text of three queries.
        /// </summary>
        private string _employee_id = string.Empty;
        /// <summary>
        /// Holds the main table under tablename and, on the per-employee path, the two lookup
        /// tables; SetDataSource hands the whole set to the report.
        /// </summary>
        private DataSet m_dataSet;
        /// <summary>
        /// Day whose rows are loaded; it is bound as the date parameter of every query in LoadData.
        /// </summary>
        private DateTime _date_send = DateTime.Now;
        /// <summary>
        /// When true, the time-in branches of the note logic can fire; when false, the time-out
        /// branches can fire instead.
        /// </summary>
        private bool _is_AM;

        #endregion
        #region Initialize
        /// <summary>
        /// Constructor
        /// </summary>
        public Rpt_Option_Send_TimeSheet_V4()
        {
            // The flag is true when the configured constant is nonzero.
            _is_AM = IntConstants.Get(328840) != 0;
            InitializeComponent();
        }
        /// <summary>
        /// Constructor daTainterminal
        /// 
        /// </summary>
        /// <param name="garreriaMain">Mot tham so ki thua class co so</param>
        /// <param name="tablename">Mot tham so ki thua class co so</param>
        /// <param name="filename">Mot tham so ki thua class co so</param>
        /// <param name="numberblank">Mot tham so ki thua class co so</param>
        /// <param name="employee_id"></param>
        /// <param name="_date_send"></param>
        /// <param name="is_am"></param>
        public Rpt_Option_Send_TimeSheet_V4(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,  string employee_id,DateTime _date_send, bool is_am = true)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _is_AM = IntConstants.Get(328844) != 0;
            _is_AM = is_am;
            // Only this constructor creates the DataSet that LoadData fills and SetDataSource
            // binds.
            m_dataSet = new DataSet();
            _employee_id = employee_id;
            this._date_send = _date_send;
            InitializeComponent();
            // LoadData reads _employee_id and _date_send, so it must come after they are set, and
            // it must run before SetDataSource, which binds m_dataSet.
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// loadr ra cac thông tin ví d nh thoi gian lam viec, lyd do xin lyd
        /// </summary>
        private void LoadData()
        {
            // Collects one reason id for each of four reason types; an id stays empty when no row
            // has that type, and the later comparisons then match against an empty string.
            var reasonForget = string.Empty;
            var reasonUnknown = string.Empty;
            var reasonCome = string.Empty;
            var reasonWork = string.Empty;
            // The reason table is loaded with a fixed query that binds no parameters.
            var sql = StringTable.Get(823760);
            var query = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            var dataTable4Reason = GARRERIAMain.DbMain.LoadDataTable(query, StringTable.Get(59753));
            var colReasonType = StringTable.Get(823924);
            var colReasonId = StringTable.Get(59722);
            foreach (DataRow oDataRow in dataTable4Reason.Rows)
            {
                // Rows whose RowState equals a configured constant are left out of the scan.
                if ((int) oDataRow.RowState != IntConstants.Get(328564))
                {
                    // The stored type is uppercased before it is compared with each type constant;
                    // when several rows share a type, the later row's id overwrites the earlier
                    // one.
                    var type = oDataRow[colReasonType].ToString().ToUpper();
                    if (StringComparer.AreEqual(type, Hr_Reason_Type.Is_Unknow.ToUpper()))
                    {
                        reasonUnknown = oDataRow[colReasonId].ToString();
                    }
                    else if (StringComparer.AreEqual(type, Hr_Reason_Type.Is_Forget.ToUpper()))
                    {
                        reasonForget = oDataRow[colReasonId].ToString();
                    }
                    else if (StringComparer.AreEqual(type, Hr_Reason_Type.Is_Come.ToUpper()))
                    {
                        reasonCome = oDataRow[colReasonId].ToString();
                    }
                    else if (StringComparer.AreEqual(type, Hr_Reason_Type.Is_Work))
                    {
                        reasonWork = oDataRow[colReasonId].ToString();
                    }
                }
            }

            // Column names, the two date formats and the note separator, shared by both branches
            // below.
            var colDate = StringTable.Get(284956);
            var colFirstTime = StringTable.Get(825295);
            var colLastTime = StringTable.Get(825318);
            var colScan1 = StringTable.Get(657902);
            var colScan2 = StringTable.Get(657931);
            var colTimeIn = StringTable.Get(657875);
            var colTimeOut = StringTable.Get(657958);
            var colInFlag = StringTable.Get(701907);
            var colOutFlag = StringTable.Get(701928);
            var colInReason = StringTable.Get(663643);
            var colOutReason = StringTable.Get(663678);
            var colKey = StringTable.Get(684051);
            var colSource = StringTable.Get(825489);
            var colInSource = StringTable.Get(701826);
            var colOutSource = StringTable.Get(701878);
            var colNote = StringTable.Get(826153);
            var fmtDate = StringTable.Get(396311);
            var fmtDateTime = StringTable.Get(26117);
            var separator = StringTable.Get(92772);
            // NV_NGAY holds the current row's day value and NV_GHICHU builds its note; the loops
            // reset both for each row.
            DateTime NV_NGAY;
            string NV_GHICHU;

            // A non-empty id runs three queries and fills the lookup names; an empty id runs one
            // query filtered by the forget and unknown reason ids and skips the lookups.
            if (StringComparer2.NotEqual(_employee_id, string.Empty))
            {
                // The query text ends with the date parameter name, and then the id is placed
                // between two fixed pieces; which pair is used depends on where a given character
                // falls in the id.
                sql = StringJoiner.Concat(StringTable.Get(827702), GARRERIAMain.BuildParameterName(colDate));
                if (_employee_id.IndexOf((char) IntConstants.Get(328568)) > IntConstants.Get(328572))
                {
                    sql = StringConcatenatorFour.Concatenate(sql, StringTable.Get(829194), _employee_id, StringTable.Get(329969));
                }
                else
                {
                    sql = StringConcatenatorFour.Concatenate(sql, StringTable.Get(829267), _employee_id, StringTable.Get(4915));
                }
                query = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The date is bound as a typed parameter, so only the id part of the text changes
                // between calls.
                GARRERIAMain.DbMain.AddInParameter(query, colDate, (DbType) IntConstants.Get(328576), _date_send);
                // Earlier rows are cleared so that reloading into the same DataSet does not append
                // to them.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(query, m_dataSet, tablename);
                // DataTable now refers to the table inside m_dataSet, so the edits made in the
                // loop below are what the report shows.
                DataTable = m_dataSet.Tables[tablename];

                // First lookup table, built the same way as the main query but with its own text
                // pieces.
                var tableLookup1 = StringTable.Get(80627);
                sql = StringJoiner.Concat(StringTable.Get(829338), GARRERIAMain.BuildParameterName(colDate));
                if (_employee_id.IndexOf((char) IntConstants.Get(328580)) > IntConstants.Get(328584))
                {
                    sql = StringConcatenatorFour.Concatenate(sql, StringTable.Get(830310), _employee_id, StringTable.Get(329969));
                }
                else
                {
                    sql = StringConcatenatorFour.Concatenate(sql, StringTable.Get(830387), _employee_id, StringTable.Get(4915));
                }
                query = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(query, colDate, (DbType) IntConstants.Get(328588), _date_send);
                if (m_dataSet.Tables[tableLookup1] != null)
                {
                    m_dataSet.Tables[tableLookup1].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(query, m_dataSet, tableLookup1);
                var firstLookupTable = m_dataSet.Tables[tableLookup1];
                // colKey becomes the primary key so Rows.Find can look rows up by a time value
                // later on; duplicate key values in the loaded rows would make the PrimaryKey
                // assignment throw.
                var firstLookupKey = DataColumnArrayFactory.Create(IntConstants.Get(328592));
                firstLookupKey[IntConstants.Get(328596)] = m_dataSet.Tables[tableLookup1].Columns[colKey];
                firstLookupTable.PrimaryKey = firstLookupKey;

                // Second lookup table, keyed the same way; it is used only when the first table
                // has no match for a value.
                var tableLookup2 = StringTable.Get(140691);
                sql = StringJoiner.Concat(StringTable.Get(830462), GARRERIAMain.BuildParameterName(colDate));
                if (_employee_id.IndexOf((char) IntConstants.Get(328600)) > IntConstants.Get(328604))
                {
                    sql = StringConcatenatorFour.Concatenate(sql, StringTable.Get(830936), _employee_id, StringTable.Get(329969));
                }
                else
                {
                    sql = StringConcatenatorFour.Concatenate(sql, StringTable.Get(831023), _employee_id, StringTable.Get(4915));
                }
                query = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(query, colDate, (DbType) IntConstants.Get(328608), _date_send);
                if (m_dataSet.Tables[tableLookup2] != null)
                {
                    m_dataSet.Tables[tableLookup2].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(query, m_dataSet, tableLookup2);
                var secondLookupTable = m_dataSet.Tables[tableLookup2];
                var secondLookupKey = DataColumnArrayFactory.Create(IntConstants.Get(328612));
                secondLookupKey[IntConstants.Get(328616)] = m_dataSet.Tables[tableLookup2].Columns[colKey];
                secondLookupTable.PrimaryKey = secondLookupKey;

                // Target columns on the main row, and the name column read from each lookup table.
                var colInLookup = StringTable.Get(831819);
                var colOutLookup = StringTable.Get(831877);
                var colLookupName1 = StringTable.Get(831850);
                var colLookupName2 = StringTable.Get(684481);

                // Each row is fixed in place: first and last times first, then key, source and
                // note, then the lookup names.
                foreach (DataRow oDataRow3 in DataTable.Rows)
                {
                    NV_NGAY = Convert.ToDateTime(oDataRow3[colDate]);
                    // A first time equal to the row's day value counts as unrecorded; it is
                    // replaced by scan1, or by scan2 if scan1 also equals the day value, and it is
                    // left unchanged when both do.
                    if (Convert.ToDateTime(oDataRow3[colFirstTime]).CompareTo(NV_NGAY) == 0)
                    {
                        if (Convert.ToDateTime(oDataRow3[colScan1]).CompareTo(NV_NGAY) != 0)
                        {
                            oDataRow3[colFirstTime] = oDataRow3[colScan1];
                        }
                        else if (Convert.ToDateTime(oDataRow3[colScan2]).CompareTo(NV_NGAY) != 0)
                        {
                            oDataRow3[colFirstTime] = oDataRow3[colScan2];
                        }
                        oDataRow3.EndEdit();
                    }
                    // The last time uses the reverse order, scan2 before scan1; with scan1 at
                    // 07:55 and scan2 at 17:10, an unrecorded first time becomes 07:55 and an
                    // unrecorded last time becomes 17:10.
                    if (Convert.ToDateTime(oDataRow3[colLastTime]).CompareTo(NV_NGAY) == 0)
                    {
                        if (Convert.ToDateTime(oDataRow3[colScan2]).CompareTo(NV_NGAY) != 0)
                        {
                            oDataRow3[colLastTime] = oDataRow3[colScan2];
                        }
                        else if (Convert.ToDateTime(oDataRow3[colScan1]).CompareTo(NV_NGAY) != 0)
                        {
                            oDataRow3[colLastTime] = oDataRow3[colScan1];
                        }
                        oDataRow3.EndEdit();
                    }

                    // Only the first matching branch of the chain below runs, so the branch order
                    // sets the priority; each branch also sets the key, either time-in or time-out
                    // formatted with fmtDate, or the day formatted with fmtDateTime.
                    NV_GHICHU = string.Empty;
                    var inReason = oDataRow3[colInReason].ToString();
                    var outReason = oDataRow3[colOutReason].ToString();
                    // The highest-priority case: both flags equal configured constants, so the key
                    // comes from time-in and colSource is copied from the in-source column.
                    if (Convert.ToInt16(oDataRow3[colInFlag]) == IntConstants.Get(328620) &&
                        Convert.ToInt16(oDataRow3[colOutFlag]) == IntConstants.Get(328624))
                    {
                        NV_GHICHU = GetText(825339, 825436);
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colTimeIn]).ToString(fmtDate);
                        oDataRow3[colSource] = oDataRow3[colInSource];
                    }
                    else if (Convert.ToInt16(oDataRow3[colInFlag]) == 0 &&
                             StringComparer.AreEqual(inReason, reasonCome) && _is_AM)
                    {
                        // Time-in flag zero with the in-reason equal to the come reason id; this
                        // case fires only when _is_AM is true, and otherwise the afternoon come
                        // case further down is tried.
                        NV_GHICHU = GetText(831108, 831183);
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colDate]).ToString(fmtDateTime);
                    }
                    else if (StringComparer2.NotEqual(inReason, reasonCome) &&
                             StringComparer2.NotEqual(inReason, reasonUnknown) &&
                             StringComparer2.NotEqual(inReason, reasonForget) &&
                             Convert.ToDateTime(oDataRow3[colTimeIn]).TimeOfDay.Ticks == 0L && _is_AM)
                    {
                        // Fires when _is_AM is true and the in-reason is none of come, unknown or
                        // forget, and time-in has a zero TimeOfDay, meaning it sits exactly at
                        // midnight.
                        NV_GHICHU = GetText(831226, 831301);
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colDate]).ToString(fmtDateTime);
                    }
                    else if (StringComparer.AreEqual(outReason, reasonCome) && !_is_AM &&
                             Convert.ToInt16(oDataRow3[colOutFlag]) == 0)
                    {
                        // Afternoon counterpart of the come case; it tests the out-reason and the
                        // out flag.
                        NV_GHICHU = GetText(831348, 831423);
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colDate]).ToString(fmtDateTime);
                    }
                    else if (StringComparer.AreEqual(outReason, reasonWork) &&
                             Convert.ToInt16(oDataRow3[colOutFlag]) == 0)
                    {
                        // A work reason on the time-out side with a zero out flag fires whatever
                        // the value of _is_AM.
                        NV_GHICHU = GetText(831468, 769971);
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colDate]).ToString(fmtDateTime);
                    }
                    else if (StringComparer2.NotEqual(outReason, reasonCome) &&
                             StringComparer2.NotEqual(outReason, reasonUnknown) &&
                             StringComparer2.NotEqual(outReason, reasonForget) &&
                             Convert.ToDateTime(oDataRow3[colScan2]).TimeOfDay.Ticks == 0L && !_is_AM)
                    {
                        // Afternoon counterpart of the midnight case; the zero time-of-day test is
                        // made on scan2.
                        NV_GHICHU = GetText(831547, 831622);
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colDate]).ToString(fmtDateTime);
                    }
                    else if (Convert.ToInt16(oDataRow3[colInFlag]) == IntConstants.Get(328628))
                    {
                        // The flag cases key the row by the time-in or time-out value formatted
                        // with fmtDate and copy the matching source column.
                        NV_GHICHU = GetText(764132, 764201);
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colTimeIn]).ToString(fmtDate);
                        oDataRow3[colSource] = oDataRow3[colInSource];
                    }
                    else if (Convert.ToInt16(oDataRow3[colOutFlag]) == IntConstants.Get(328632))
                    {
                        NV_GHICHU = GetText(764423, 765044);
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colTimeOut]).ToString(fmtDate);
                        oDataRow3[colSource] = oDataRow3[colOutSource];
                    }
                    else if (StringComparer.AreEqual(inReason, reasonForget) || StringComparer.AreEqual(outReason, reasonForget))
                    {
                        // A separator is added only when the note is already longer than a
                        // configured length.
                        if (NV_GHICHU.Length > IntConstants.Get(328636))
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, separator);
                        }
                        // The day value equal to time-in picks the in-side text, the day value
                        // equal to time-out picks the out-side text, and otherwise a third text is
                        // used.
                        if (Convert.ToDateTime(oDataRow3[colDate]).CompareTo(Convert.ToDateTime(oDataRow3[colTimeIn])) == 0)
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(825510, 825583));
                        }
                        else if (Convert.ToDateTime(oDataRow3[colDate]).CompareTo(Convert.ToDateTime(oDataRow3[colTimeOut])) == 0)
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(825660, 825735));
                        }
                        else
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(764569, 825810));
                        }
                        // All reason-based cases key the row by its day value in fmtDateTime form,
                        // unlike the flag cases.
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colDate]).ToString(fmtDateTime);
                    }
                    else if (StringComparer.AreEqual(inReason, reasonUnknown) || StringComparer.AreEqual(outReason, reasonUnknown))
                    {
                        if (NV_GHICHU.Length > IntConstants.Get(328640))
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, separator);
                        }
                        // Both sides unknown gives one combined text; otherwise the side that is
                        // unknown picks the text.
                        if (StringComparer.AreEqual(inReason, reasonUnknown) && StringComparer.AreEqual(outReason, reasonUnknown))
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(831671, 831752));
                        }
                        else if (StringComparer.AreEqual(inReason, reasonUnknown))
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(825869, 825944));
                        }
                        else if (StringComparer.AreEqual(outReason, reasonUnknown))
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(826011, 826088));
                        }
                        oDataRow3[colKey] = Convert.ToDateTime(oDataRow3[colDate]).ToString(fmtDateTime);
                    }

                    // The note column is written only when the note is longer than a configured
                    // length, so a row that matched no branch keeps the note it was loaded with.
                    if (NV_GHICHU.Length > IntConstants.Get(328644))
                    {
                        oDataRow3[colNote] = NV_GHICHU;
                        oDataRow3.EndEdit();
                    }
                    // Any exception from the lookups is caught and ignored, so the row keeps the
                    // changes already made to it.
                    try
                    {
                        // Rows.Find matches the time-in value against colKey in each lookup table;
                        // the first table's name wins when both tables match, and with no match
                        // the column keeps its loaded value.
                        var inFirstLookupRow = m_dataSet.Tables[tableLookup1].Rows.Find(oDataRow3[colTimeIn]);
                        var inSecondLookupRow = m_dataSet.Tables[tableLookup2].Rows.Find(oDataRow3[colTimeIn]);
                        if (inFirstLookupRow != null)
                        {
                            oDataRow3[colInLookup] = inFirstLookupRow[colLookupName1].ToString();
                        }
                        else if (inSecondLookupRow != null)
                        {
                            oDataRow3[colInLookup] = inSecondLookupRow[colLookupName2].ToString();
                        }

                        // The same two-table lookup, done for the time-out value.
                        var outFirstLookupRow = m_dataSet.Tables[tableLookup1].Rows.Find(oDataRow3[colTimeOut]);
                        var outSecondLookupRow = m_dataSet.Tables[tableLookup2].Rows.Find(oDataRow3[colTimeOut]);
                        if (outFirstLookupRow != null)
                        {
                            oDataRow3[colOutLookup] = outFirstLookupRow[colLookupName1].ToString();
                        }
                        else if (outSecondLookupRow != null)
                        {
                            oDataRow3[colOutLookup] = outSecondLookupRow[colLookupName2].ToString();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else if (StringComparer.AreEqual(_employee_id, string.Empty))
            {
                // Parameter names for the forget and unknown reason ids found in the reason scan.
                var paramForget = StringTable.Get(702269);
                var paramUnknown = StringTable.Get(827656);
                // The query is assembled from fixed pieces and parameter names, with each reason
                // parameter named twice in the text; the array size and slot indexes come from
                // configured constants.
                var sqlParts = StringArrayFactory.CreateStringArray(IntConstants.Get(328648));
                sqlParts[IntConstants.Get(328652)] = StringTable.Get(831910);
                sqlParts[IntConstants.Get(328656)] = GARRERIAMain.BuildParameterName(colDate);
                sqlParts[IntConstants.Get(328660)] = StringTable.Get(833398);
                sqlParts[IntConstants.Get(328664)] = GARRERIAMain.BuildParameterName(paramForget);
                sqlParts[IntConstants.Get(328668)] = StringTable.Get(827560);
                sqlParts[IntConstants.Get(328672)] = GARRERIAMain.BuildParameterName(paramForget);
                sqlParts[IntConstants.Get(328676)] = StringTable.Get(827607);
                sqlParts[IntConstants.Get(328680)] = GARRERIAMain.BuildParameterName(paramUnknown);
                sqlParts[IntConstants.Get(328684)] = StringTable.Get(827560);
                sqlParts[IntConstants.Get(328688)] = GARRERIAMain.BuildParameterName(paramUnknown);
                sqlParts[IntConstants.Get(328692)] = StringTable.Get(32813);
                sql = StringConcatenator.Concatenate(sqlParts);
                query = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(query, colDate, (DbType) IntConstants.Get(328696), _date_send);
                // Both reason ids are bound as parameters, so an id that the reason scan left
                // empty is passed as an empty string.
                GARRERIAMain.DbMain.AddInParameter(query, paramForget, (DbType) IntConstants.Get(328700), reasonForget);
                GARRERIAMain.DbMain.AddInParameter(query, paramUnknown, (DbType) IntConstants.Get(328704), reasonUnknown);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                // The result replaces any earlier rows of the main table, the same as on the
                // per-employee path.
                GARRERIAMain.DbMain.LoadDataSet(query, m_dataSet, tablename);
                DataTable = m_dataSet.Tables[tablename];
                foreach (DataRow datarow2 in DataTable.Rows)
                {
                    // Same first and last time fix-up as on the per-employee path.
                    NV_NGAY = Convert.ToDateTime(datarow2[colDate]);
                    if (Convert.ToDateTime(datarow2[colFirstTime]).CompareTo(NV_NGAY) == 0)
                    {
                        if (Convert.ToDateTime(datarow2[colScan1]).CompareTo(NV_NGAY) != 0)
                        {
                            datarow2[colFirstTime] = datarow2[colScan1];
                        }
                        else if (Convert.ToDateTime(datarow2[colScan2]).CompareTo(NV_NGAY) != 0)
                        {
                            datarow2[colFirstTime] = datarow2[colScan2];
                        }
                        datarow2.EndEdit();
                    }
                    if (Convert.ToDateTime(datarow2[colLastTime]).CompareTo(NV_NGAY) == 0)
                    {
                        if (Convert.ToDateTime(datarow2[colScan2]).CompareTo(NV_NGAY) != 0)
                        {
                            datarow2[colLastTime] = datarow2[colScan2];
                        }
                        else if (Convert.ToDateTime(datarow2[colScan1]).CompareTo(NV_NGAY) != 0)
                        {
                            datarow2[colLastTime] = datarow2[colScan1];
                        }
                        datarow2.EndEdit();
                    }

                    // This chain differs from the per-employee one: its morning and afternoon
                    // no-reason cases have no midnight test, it has no work-reason case, it adds a
                    // case for both flags zero with a come reason, and it ends with one more
                    // general branch.
                    NV_GHICHU = string.Empty;
                    var inReason = datarow2[colInReason].ToString();
                    var outReason = datarow2[colOutReason].ToString();
                    if (Convert.ToInt16(datarow2[colInFlag]) == IntConstants.Get(328708) &&
                        Convert.ToInt16(datarow2[colOutFlag]) == IntConstants.Get(328712))
                    {
                        NV_GHICHU = GetText(825339, 825436);
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colTimeIn]).ToString(fmtDate);
                        datarow2[colSource] = datarow2[colInSource];
                    }
                    else if (Convert.ToInt16(datarow2[colInFlag]) == 0 &&
                             StringComparer.AreEqual(inReason, reasonCome) && _is_AM)
                    {
                        // For example, with come reason id R, a row with a zero in flag and
                        // in-reason R gets this note and a key of its day value in fmtDateTime
                        // form when _is_AM is true; when _is_AM is false, the out-side cases are
                        // tried instead.
                        NV_GHICHU = GetText(831108, 831183);
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colDate]).ToString(fmtDateTime);
                    }
                    else if (StringComparer2.NotEqual(inReason, reasonCome) &&
                             StringComparer2.NotEqual(inReason, reasonUnknown) &&
                             StringComparer2.NotEqual(inReason, reasonForget) && _is_AM)
                    {
                        // Fires when _is_AM is true and the in-reason is none of come, unknown or
                        // forget, with no check on the time-in value.
                        NV_GHICHU = GetText(831226, 831301);
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colDate]).ToString(fmtDateTime);
                    }
                    else if (StringComparer.AreEqual(outReason, reasonCome) && !_is_AM &&
                             Convert.ToInt16(datarow2[colOutFlag]) == 0)
                    {
                        NV_GHICHU = GetText(831348, 831423);
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colDate]).ToString(fmtDateTime);
                    }
                    else if (StringComparer2.NotEqual(outReason, reasonCome) &&
                             StringComparer2.NotEqual(outReason, reasonUnknown) &&
                             StringComparer2.NotEqual(outReason, reasonForget) && !_is_AM)
                    {
                        // Fires when _is_AM is false and the out-reason is none of come, unknown
                        // or forget, again with no time check.
                        NV_GHICHU = GetText(831547, 831622);
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colDate]).ToString(fmtDateTime);
                    }
                    else if (Convert.ToInt16(datarow2[colInFlag]) == 0 &&
                             Convert.ToInt16(datarow2[colOutFlag]) == 0 &&
                             (StringComparer.AreEqual(inReason, reasonCome) || StringComparer.AreEqual(outReason, reasonCome)))
                    {
                        // Both flags zero with a come reason on either side; this case is reached
                        // only when no earlier branch matched.
                        NV_GHICHU = GetText(833588, 770293);
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colDate]).ToString(fmtDateTime);
                    }
                    else if (Convert.ToInt16(datarow2[colInFlag]) == IntConstants.Get(328716))
                    {
                        NV_GHICHU = GetText(764132, 764201);
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colTimeIn]).ToString(fmtDate);
                        datarow2[colSource] = datarow2[colInSource];
                    }
                    else if (Convert.ToInt16(datarow2[colOutFlag]) == IntConstants.Get(328720))
                    {
                        NV_GHICHU = GetText(764423, 765044);
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colTimeOut]).ToString(fmtDate);
                        datarow2[colSource] = datarow2[colOutSource];
                    }
                    else if (StringComparer.AreEqual(inReason, reasonForget) || StringComparer.AreEqual(outReason, reasonForget))
                    {
                        if (NV_GHICHU.Length > IntConstants.Get(328724))
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, separator);
                        }
                        if (Convert.ToDateTime(datarow2[colDate]).CompareTo(Convert.ToDateTime(datarow2[colTimeIn])) == 0)
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(825510, 825583));
                        }
                        else if (Convert.ToDateTime(datarow2[colDate]).CompareTo(Convert.ToDateTime(datarow2[colTimeOut])) == 0)
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(825660, 825735));
                        }
                        else
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(764569, 765092));
                        }
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colDate]).ToString(fmtDateTime);
                    }
                    else if (StringComparer.AreEqual(inReason, reasonUnknown) || StringComparer.AreEqual(outReason, reasonUnknown))
                    {
                        if (NV_GHICHU.Length > IntConstants.Get(328728))
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, separator);
                        }
                        // There is no combined text for both sides here: when the in-reason is
                        // unknown, the in-side text is used even if the out-reason is also
                        // unknown.
                        if (StringComparer.AreEqual(inReason, reasonUnknown))
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(825869, 825944));
                        }
                        else if (StringComparer.AreEqual(outReason, reasonUnknown))
                        {
                            NV_GHICHU = StringJoiner.Concat(NV_GHICHU, GetText(826011, 826088));
                        }
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colDate]).ToString(fmtDateTime);
                    }
                    else if ((StringComparer2.NotEqual(inReason, reasonCome) && StringComparer2.NotEqual(inReason, reasonUnknown)) ||
                             StringComparer2.NotEqual(outReason, reasonCome) || StringComparer2.NotEqual(outReason, reasonUnknown))
                    {
                        // Last branch of the chain; it has its own text and keys the row by its
                        // day value.
                        NV_GHICHU = GetText(833657, 770373);
                        datarow2[colKey] = Convert.ToDateTime(datarow2[colDate]).ToString(fmtDateTime);
                    }

                    // The note is written under the same length rule as on the per-employee path.
                    if (NV_GHICHU.Length > IntConstants.Get(328732))
                    {
                        datarow2[colNote] = NV_GHICHU;
                        datarow2.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the strings for both ids and passes them to the main form's resource manager
        /// for a localized text; every note fragment above is built this way.
        /// </summary>
        private string GetText(int nameId, int textId)
        {
            return GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(nameId), StringTable.Get(textId));
        }
        #endregion

        /// <summary>
        /// gn c nh data source
        /// </summary>
        public override void SetDataSource()
        {
            // Binds the report to the whole DataSet and selects the member named by a fixed
            // string; without an earlier LoadData, m_dataSet is empty or null at this point.
            DataSource = m_dataSet;
            DataMember = StringTable.Get(827671);
        }

        /// <summary>
        /// cp nht cac thuoc tinh v d nh nam thang ngay hien tai
        /// </summary>
        /// <param name="paraname"></param>
        /// <returns></returns>
        protected override string GetParameter(string paraname)
        {
            // Maps each report parameter name to its value; some names read a system variable
            // under the same name and others read a different one, and a null or unmatched name
            // falls through to an empty string.
            if (paraname != null)
            {
                if (StringComparer.AreEqual(paraname, StringTable.Get(19123)))
                {
                    // Each system variable is converted with ToString and trimmed before it is
                    // returned.
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
                }
                if (StringComparer.AreEqual(paraname, StringTable.Get(19148)))
                {
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
                }
                if (StringComparer.AreEqual(paraname, StringTable.Get(19179)))
                {
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
                }
                if (StringComparer.AreEqual(paraname, StringTable.Get(19206)))
                {
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
                }
                if (StringComparer.AreEqual(paraname, StringTable.Get(36343)))
                {
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
                }
                if (StringComparer.AreEqual(paraname, StringTable.Get(36352)))
                {
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36352)).ToString().Trim();
                }
                if (StringComparer.AreEqual(paraname, StringTable.Get(19275)))
                {
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
                }
                if (StringComparer.AreEqual(paraname, StringTable.Get(19252)))
                {
                    // Builds a text from today's day, month and year, placing localized labels and
                    // a fixed piece between them; it uses the current clock, not _date_send.
                    var parts = StringArrayFactory.CreateStringArray(IntConstants.Get(328756));
                    parts[IntConstants.Get(328760)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19532));
                    parts[IntConstants.Get(328764)] = StringTable.Get(4915);
                    parts[IntConstants.Get(328768)] = DateTime.Today.Day.ToString();
                    parts[IntConstants.Get(328772)] = StringTable.Get(4915);
                    parts[IntConstants.Get(328776)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
                    parts[IntConstants.Get(328780)] = StringTable.Get(4915);
                    parts[IntConstants.Get(328784)] = DateTime.Today.Month.ToString();
                    parts[IntConstants.Get(328788)] = StringTable.Get(4915);
                    parts[IntConstants.Get(328792)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19566));
                    parts[IntConstants.Get(328796)] = StringTable.Get(4915);
                    parts[IntConstants.Get(328800)] = DateTime.Today.Year.ToString();
                    return StringConcatenator.Concatenate(parts);
                }
                if (StringComparer.AreEqual(paraname, StringTable.Get(19322)))
                {
                    var colDate = StringTable.Get(1271);
                    // With no rows the text is empty; otherwise the day, month and year are each
                    // parsed from the date column of the row at a configured index and joined with
                    // fixed pieces.
                    if (DataTable.Rows.Count == 0)
                    {
                        return string.Empty;
                    }
                    var parts = StringArrayFactory.CreateStringArray(IntConstants.Get(328804));
                    parts[IntConstants.Get(328808)] = DateTime.Parse(DataTable.Rows[IntConstants.Get(328812)][colDate].ToString()).Day.ToString();
                    parts[IntConstants.Get(328816)] = StringTable.Get(19583);
                    parts[IntConstants.Get(328820)] = DateTime.Parse(DataTable.Rows[IntConstants.Get(328824)][colDate].ToString()).Month.ToString();
                    parts[IntConstants.Get(328828)] = StringTable.Get(19598);
                    parts[IntConstants.Get(328832)] = DateTime.Parse(DataTable.Rows[IntConstants.Get(328836)][colDate].ToString()).Year.ToString();
                    return StringConcatenator.Concatenate(parts);
                }
            }
            return string.Empty;
        }
        public override ArrayList GetPrarameterList()
        {
            // Lists the report parameter names; GetParameter returns an empty string for any name
            // it does not match.
            var num = new ArrayList();
            num.Add(StringTable.Get(19123));
            num.Add(StringTable.Get(19148));
            num.Add(StringTable.Get(36343));
            num.Add(StringTable.Get(36352));
            num.Add(StringTable.Get(19179));
            num.Add(StringTable.Get(19206));
            num.Add(StringTable.Get(19275));
            num.Add(StringTable.Get(19229));
            num.Add(StringTable.Get(19252));
            num.Add(StringTable.Get(19322));
            return num;
        }

        /// <summary>
        /// The component container is disposed only on the disposing path, and the base class then
        /// releases its own resources.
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
        #region Declarations
        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;
        #endregion

        #region IDisposable

        /// <summary>
        /// Called by both constructors; it creates only the component container.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
