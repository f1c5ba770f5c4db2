/*
 * Loads the rows of one table into the inherited DataSet for one line and a date window, and
 * describes that table's columns for the base class. A constructor builds the column list with
 * LoadFields and may call LoadData. LoadData reads a cut-over hour from the system variables and
 * may move startDate and endDate onto a working-day window. It then builds its SQL from resource
 * fragments with parameters that match the chosen fragment. LoadEmptyData runs a query with no
 * parameters and then LoadOtherDm, which adds up to three localized lookup tables to the same
 * DataSet, each only once.
 */
using GARRERIA.Global;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.Rendara
{
    /// <summary>
    /// Table-backed business object whose table name comes from a resource string passed to
    /// ObjectBase; DataSet, DataTable, TableName and FieldCollection used below are inherited
    /// members.
    /// </summary>
    public class Mes_Product_Detail : ObjectBase
    {
        public string Rp_Line_Id;
        /// <summary>
        /// Lower bound of the query window. Set it before calling LoadData, which may overwrite it
        /// together with endDate when it falls on today.
        /// </summary>
        public DateTime startDate;
        /// <summary>
        /// Upper bound of the window. LoadData binds it only in the branch where startDate is on
        /// the working day; in the other branches it is not sent to the database.
        /// </summary>
        public DateTime endDate;
        /// <summary>
        /// Bound to the query by LoadData under the same name and AnsiString type as the sixth
        /// entry that LoadFields registers.
        /// </summary>
        public string line_id;
        /// <summary>
        /// Builds the field list first and then queries at once. At that point startDate, endDate
        /// and line_id still hold their defaults, because nothing has set them yet.
        /// </summary>
        public Mes_Product_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, StringResources.GetString(7179946))
        {
            // IsCheckId is the result of comparing two resource strings. Each constructor compares
            // a different pair, so the three overloads can set it differently.
            IsCheckId = (StringResources.GetString(576812) == StringResources.GetString(576816));
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isEmpty is true, LoadData runs here before LoadFields, which is the reverse of the
        /// first constructor. When it is false, no data is loaded and only the field list is built.
        /// </summary>
        public Mes_Product_Detail(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, StringResources.GetString(7179946))
        {
            IsCheckId = (StringResources.GetString(576816) == StringResources.GetString(576820));
            if (isEmpty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the two-flag overload, but NoDanhmuc is passed on to the base constructor;
        /// LoadOtherDm tests a member of that name before it loads lookup tables.
        /// </summary>
        public Mes_Product_Detail(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, StringResources.GetString(7179946), NoDanhmuc)
        {
            IsCheckId = (StringResources.GetString(576820) == StringResources.GetString(576824));
            if (isEmpty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Creates a new list on each call, so calling this again replaces the column descriptions
        /// rather than adding to them. It registers 61 entries, in the order added. Each entry is a
        /// column name from a resource string, its DbType, and a flag given by comparing two
        /// resource strings.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7164859),
                DbType.Int64, StringResources.GetString(576224) == StringResources.GetString(576228)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176082),
                DbType.String, StringResources.GetString(576232) == StringResources.GetString(576236)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(2588678),
                DbType.String, StringResources.GetString(576240) == StringResources.GetString(576244)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(3864962),
                DbType.Int32, StringResources.GetString(576248) == StringResources.GetString(576252)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(1756646),
                DbType.Int32, StringResources.GetString(576256) == StringResources.GetString(576260)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7161558),
                DbType.AnsiString, StringResources.GetString(576264) == StringResources.GetString(576268)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176111),
                DbType.Int32, StringResources.GetString(576272) == StringResources.GetString(576276)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176132),
                DbType.Int32, StringResources.GetString(576280) == StringResources.GetString(576284)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(188217),
                DbType.String, StringResources.GetString(576288) == StringResources.GetString(576292)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176332),
                DbType.String, StringResources.GetString(576296) == StringResources.GetString(576300)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176363),
                DbType.Double, StringResources.GetString(576304) == StringResources.GetString(576308)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176380),
                DbType.Double, StringResources.GetString(576312) == StringResources.GetString(576316)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178553),
                DbType.Double, StringResources.GetString(576320) == StringResources.GetString(576324)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178592),
                DbType.Double, StringResources.GetString(576328) == StringResources.GetString(576332)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178623),
                DbType.Double, StringResources.GetString(576336) == StringResources.GetString(576340)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178664),
                DbType.Double, StringResources.GetString(576344) == StringResources.GetString(576348)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178679),
                DbType.Double, StringResources.GetString(576352) == StringResources.GetString(576356)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7162784),
                DbType.Double, StringResources.GetString(576360) == StringResources.GetString(576364)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7162805),
                DbType.Double, StringResources.GetString(576368) == StringResources.GetString(576372)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7162830),
                DbType.Double, StringResources.GetString(576376) == StringResources.GetString(576380)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(1838407),
                DbType.Double, StringResources.GetString(576384) == StringResources.GetString(576388)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(1838426),
                DbType.Double, StringResources.GetString(576392) == StringResources.GetString(576396)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7177485),
                DbType.Double, StringResources.GetString(576400) == StringResources.GetString(576404)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(3909361),
                DbType.AnsiString, StringResources.GetString(576408) == StringResources.GetString(576412)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176303),
                DbType.Double, StringResources.GetString(576416) == StringResources.GetString(576420)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176363),
                DbType.Double, StringResources.GetString(576424) == StringResources.GetString(576428)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176380),
                DbType.Double, StringResources.GetString(576432) == StringResources.GetString(576436)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176332),
                DbType.Double, StringResources.GetString(576440) == StringResources.GetString(576444)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(3864969),
                DbType.Int32, StringResources.GetString(576448) == StringResources.GetString(576452)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178698),
                DbType.Double, StringResources.GetString(576456) == StringResources.GetString(576460)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176276),
                DbType.String, StringResources.GetString(576464) == StringResources.GetString(576468)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176399),
                DbType.Double, StringResources.GetString(576472) == StringResources.GetString(576476)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176414),
                DbType.AnsiString, StringResources.GetString(576480) == StringResources.GetString(576484)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178737),
                DbType.AnsiString, StringResources.GetString(576488) == StringResources.GetString(576492)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178772),
                DbType.AnsiString, StringResources.GetString(576496) == StringResources.GetString(576500)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178809),
                DbType.AnsiString, StringResources.GetString(576504) == StringResources.GetString(576508)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178832),
                DbType.AnsiString, StringResources.GetString(576512) == StringResources.GetString(576516)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178857),
                DbType.AnsiString, StringResources.GetString(576520) == StringResources.GetString(576524)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178904),
                DbType.AnsiString, StringResources.GetString(576528) == StringResources.GetString(576532)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176462),
                DbType.Double, StringResources.GetString(576536) == StringResources.GetString(576540)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(3865012),
                DbType.String, StringResources.GetString(576544) == StringResources.GetString(576548)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(422593),
                DbType.String, StringResources.GetString(576552) == StringResources.GetString(576556)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176577),
                DbType.Double, StringResources.GetString(576560) == StringResources.GetString(576564)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176431),
                DbType.String, StringResources.GetString(576568) == StringResources.GetString(576572)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176653),
                DbType.Int32, StringResources.GetString(576576) == StringResources.GetString(576580)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176684),
                DbType.Int32, StringResources.GetString(576584) == StringResources.GetString(576588)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176721),
                DbType.Int32, StringResources.GetString(576592) == StringResources.GetString(576596)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176789),
                DbType.Int32, StringResources.GetString(576600) == StringResources.GetString(576604)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176810),
                DbType.Int32, StringResources.GetString(576608) == StringResources.GetString(576612)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176754),
                DbType.Int32, StringResources.GetString(576616) == StringResources.GetString(576620)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176833),
                DbType.Int32, StringResources.GetString(576624) == StringResources.GetString(576628)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176858),
                DbType.Int32, StringResources.GetString(576632) == StringResources.GetString(576636)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176887),
                DbType.Int32, StringResources.GetString(576640) == StringResources.GetString(576644)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176906),
                DbType.Int32, StringResources.GetString(576648) == StringResources.GetString(576652)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176929),
                DbType.Int32, StringResources.GetString(576656) == StringResources.GetString(576660)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176948),
                DbType.Int32, StringResources.GetString(576664) == StringResources.GetString(576668)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7176973),
                DbType.Int32, StringResources.GetString(576672) == StringResources.GetString(576676)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(1493231),
                DbType.Double, StringResources.GetString(576680) == StringResources.GetString(576684)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7178943),
                DbType.Double, StringResources.GetString(576688) == StringResources.GetString(576692)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7161592),
                DbType.Double, StringResources.GetString(576696) == StringResources.GetString(576700)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringResources.GetString(7161573),
                DbType.AnsiString, StringResources.GetString(576704) == StringResources.GetString(576708)));
            // Set after the list is built; the excluded-field names are a single resource string,
            // held separately from FieldCollection.
            ExcludedFieldList = StringResources.GetString(7178968);
        }

        /// <summary>
        /// Runs a fixed SQL text with no parameters, so the result does not depend on startDate,
        /// endDate or line_id.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlString = StringResources.GetString(7179007);
            // LoadDataSet fills the table named TableName inside the shared DataSet, and the next
            // line re-reads DataTable from there so it points at the filled table.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlString), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded only on this path; LoadData does not call LoadOtherDm.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // DateTime.Now is read once, so every comparison in this method sees the same instant,
            // or the working day it is moved to below.
            // Reading it again could straddle midnight or the cut-over hour and mix two working
            // days.
            DateTime todayDt = DateTime.Now;
           
            // Only the hour of the stored system value is used as the cut-over. DateTime.Parse
            // throws a FormatException if that value is not date/time text, and the exception
            // escapes LoadData before any query runs.
            int _HourCdt = DateTime.Parse(GARRERIAMain.SystemVars[StringResources.GetString(7168395)].ToString()).Hour;
            // The window is adjusted only when startDate and now give equal text under the shared
            // format pattern and also fall on the same calendar date. Any other startDate is left
            // as the caller set it.
            if (startDate.ToString(StringResources.GetString(1835420)).CompareTo(todayDt.ToString(StringResources.GetString(1835420))) == 0)
            {
                if(startDate.Date == todayDt.Date)
                {
                    // Example with a cut-over hour of 6 on day D. At 02:00, startDate becomes D-1
                    // 02:00 and endDate becomes D 02:00. At 08:00, startDate becomes D 08:00 and
                    // endDate becomes D+1 08:00. In both cases startDate takes the current time of
                    // day, not its own.
                    if (todayDt.Hour < _HourCdt)
                    {
                        startDate = todayDt.AddDays(-1);
                        endDate = todayDt;
                        // The later checks compare against the working day, not the calendar day.
                        todayDt = startDate;
                    }
                    else 
                    {
                        // The window is the 24 hours starting now, and todayDt stays equal to
                        // startDate. So the later checks also take the two-parameter branch.
                        startDate = todayDt;
                        endDate = todayDt.AddDays(1);
                    }
                }
            }

            // The SQL is built from three parts: a fixed head, one middle fragment picked by the
            // same tests that pick the parameters below, and a fixed tail.
            string sqlString = StringResources.GetString(7179429);
            // After an adjustment, todayDt equals startDate, so both tests here pass and the
            // fragment that expects start and end parameters is chosen.
            if (startDate.ToString(StringResources.GetString(1835420)).CompareTo(todayDt.ToString(StringResources.GetString(1835420))) == 0)
            {
                // Same formatted text but a different calendar date picks the second fragment,
                // which is matched below by a single parameter carrying startDate.
                sqlString += (startDate.Date == todayDt.Date ? StringResources.GetString(7168432) : StringResources.GetString(7168517));
            }
            else
            {
                // When the formatted text differs, this fragment is used. It is paired below with
                // a fixed 1754-01-01 value, and the caller's startDate is not sent at all.
                sqlString += StringResources.GetString(7168560);
            }
            sqlString += StringResources.GetString(7179905);
            // Clearing first stops rows from an earlier load from staying in the table, since
            // LoadDataSet fills the same table again. DataTable is null before the first load,
            // hence the check. Lookup tables in the DataSet are not touched.
            if (DataTable != null) DataTable.Clear();
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // These conditions repeat the ones used for the SQL fragment and must stay identical
            // to them. If they differ, the command text names parameters that are not supplied, or
            // the reverse.
            if (startDate.ToString(StringResources.GetString(1835420)).CompareTo(todayDt.ToString(StringResources.GetString(1835420))) == 0)
            {
                if (startDate.Date == todayDt.Date)
                {
                    // Dates are sent as text formatted with the shared pattern (DbType.String),
                    // not as DateTime values, so the SQL receives them in that text form.
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, StringResources.GetString(79346), DbType.String, startDate.ToString(StringResources.GetString(1835420)));
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, StringResources.GetString(79365), DbType.String, endDate.ToString(StringResources.GetString(1835420)));
                }
                else
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, StringResources.GetString(7168609), DbType.String, startDate.ToString(StringResources.GetString(1835420)));
                }
            }
            else
            {
                // This is the only branch that ignores startDate; the bound value is always
                // 1754-01-01 in the shared pattern.
                GARRERIAMain.DbMain.AddInParameter(dbCmd, StringResources.GetString(7168628), DbType.String, new DateTime(1754, 1, 1).ToString(StringResources.GetString(1835420)));
            }                
            // line_id is bound on every branch, so every middle fragment is used with this
            // parameter as well.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, StringResources.GetString(7161558), DbType.AnsiString, line_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            // Re-read after the fill so DataTable refers to the table that now sits in the DataSet
            // under TableName.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are added.
            if (!NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet has no table of that name yet,
                // so repeated calls do not load it twice.
                if (DataSet.Tables.IndexOf(StringResources.GetString(7159788)) < 0)
                {
                    // The table name, the DataSet and the same two resource-string arguments are
                    // passed to the TableManager, which adds the localized table to this DataSet.
                    var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringResources.GetString(7159788), StringResources.GetString(5553),
                        StringResources.GetString(37454));
                }
                // Second lookup table, guarded and loaded in the same way as the first.
                if (DataSet.Tables.IndexOf(StringResources.GetString(7163288)) < 0)
                {
                    var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringResources.GetString(7163288), StringResources.GetString(5553),
                        StringResources.GetString(37454));
                }
                // Third lookup table, guarded and loaded in the same way as the first two.
                if (DataSet.Tables.IndexOf(StringResources.GetString(7163190)) < 0)
                {
                    var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringResources.GetString(7163190), StringResources.GetString(5553),
                        StringResources.GetString(37454));
                }
            }
        }

    }
}
