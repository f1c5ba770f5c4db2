/*
 * Holds one yearly table of per-employee Sabbatical figures. LoadData runs a stored procedure for
 * the period mDay_Start to mDay_End and caches the system settings in private fields, LoadFields
 * declares the column metadata, and CheckBusinessRules validates edited rows before they are
 * saved. Re_Calc_Sabbatical rewrites the computed figure columns of changed rows in place from
 * those cached settings and each row's dates, so LoadData must have run first; after the isempty
 * constructor the settings stay zero or false. Calc_Sabbatical_Last_Year fills each loaded row's
 * carry-in column from the previous period's balance, capped by a setting. The static
 * Calc_Sabbatical reads the settings itself, builds its own query and applies a variant of the
 * same arithmetic to a freshly loaded table that it returns.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Security;
using System.Data;


namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Business object over one table whose rows carry a key column that em_id and Employee_Id
    /// select on. The base ObjectBase supplies DataSet, DataTable, TableName, FieldCollection and
    /// the id and name field settings used below. Every setting the instance calculations need is
    /// cached in the private fields by LoadData rather than read at calculation time.
    /// </summary>
    public class Dm_Timesheet_Year_Sabbatical_V1 : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Created lazily by LoadDataConfig. It stays null until that method has run once, and it
        /// is only loaded with data from the second call on.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical_Config mForm_Config;
        #region implementation of private parameter
        //
        private decimal mWorkDayToHour_Org;
        /// <summary>
        /// Hours-per-day fallback for rows whose own rate column is not positive and whose
        /// organization type is not Hr_Organization_Type.Direct. mWorkDayToHour_Org covers the
        /// Direct case. Both are read from system settings in LoadData.
        /// </summary>
        private decimal mWorkDayToHour_Pr;
        private int mDay_Kyniem_Phep_Andothers;
        /// <summary>
        /// Day-of-month cut-off. It is passed to GetNumberMonth as its day argument, decides
        /// whether a reference date is replaced, and decides whether a start date counts an extra
        /// month. Because every test against it is a strict comparison, a zero value makes all "Day
        /// &lt; cut-off" tests false.
        /// </summary>
        private int mDigit_For_Calc_SabbaticalLeave;
        /// <summary>
        /// Multiplier inside the divisor that turns a month count into numberOfDaySabbatical. A
        /// zero setting makes the divisor zero, and the decimal division then throws
        /// DivideByZeroException.
        /// </summary>
        private int mSabbatical_Year_Max;
        /// <summary>
        /// Upper cap for numberOfDaySabbatical after truncation; a larger quotient is replaced by
        /// this value. Calc_Sabbatical reads the same setting into its local
        /// mDigit_For_Calc_SabbaticalLeave_Up.
        /// </summary>
        private int mRound_Up_Sabbatical_Limit;
        /// <summary>
        /// When positive, Re_Calc_Sabbatical subtracts it once from each of three figure columns
        /// that are at least this large, then recomputes the balance. Zero or a negative value
        /// disables that step.
        /// </summary>
        private int mSabbatical_Year_Max_ByClientConfig;
        /// <summary>
        /// When set, Re_Calc_Sabbatical replaces dNgayVao with the alternate date column. dNgayVao
        /// decides the branch (start before mDay_Start or not) and drives the proration.
        /// </summary>
        private bool mCalc_ForMatedMale;
        /// <summary>
        /// When set, Re_Calc_Sabbatical replaces only dDayRefresh_Vao, the date where the
        /// GetNumberMonth count begins, with the alternate date column. Both flags may be on
        /// together, and each one touches only its own date.
        /// </summary>
        private bool mCalc_ForMatedFemale;
        /// <summary>
        /// Cap applied by Calc_Sabbatical_Last_Year: the carried value is the smaller of the
        /// previous period's balance and this setting. For example, a balance of 7 with a cap of 5
        /// carries 5, while a balance of 3 carries 3.
        /// </summary>
        private int mLimit_Contat_Company;
        //
        #endregion
        #region implementation of public parameter
        public DateTime mDay_Start = DateTime.Today;
        /// <summary>
        /// Together with mDay_Start, this is the period sent to the stored procedure. Both default
        /// to today, and Re_Calc_Sabbatical does nothing while they are equal. A caller therefore
        /// has to set a real range and reload before recalculating. It also bounds the reference
        /// date d.
        /// </summary>
        public DateTime mDay_End = DateTime.Today;
        //
        public string Employee_Id = string.Empty;
        //
        private DateTime dtServer = DateTime.Now;
        /// <summary>
        /// Reference date of the instance calculation: the server date, pulled back to mDay_End
        /// when it is later. Re_Calc_Sabbatical overwrites it at the start of each run before
        /// reading it.
        /// </summary>
        private DateTime d = DateTime.Today;
        /// <summary>
        /// Remembered by LoadDataConfig and handed to the config object, upper-cased, as its
        /// FormName.
        /// </summary>
        private string mFormName = string.Empty;
        /// <summary>
        /// System-setting expression, cleaned in LoadData by a Replace and by cutting characters
        /// from both ends when the string is long enough. Calc_Sabbatical builds its own local copy
        /// almost the same way, without the final Trim, and embeds it in its SQL.
        /// </summary>
        private string vExpression_ForHr_Sabbatical = string.Empty;
        //
        #endregion
        #region Contructor for Dm_TimeSheet_Year_Sabbatical_V1
        public Dm_Timesheet_Year_Sabbatical_V1(GARRERIAMain ftsmain)
            : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5267751))
        {
            // Loads rows before building the field list. It uses the default period of today to
            // today and an empty Employee_Id. Callers that need another period or employee set
            // those fields and call LoadData again.
            LoadData();
            LoadFields();
        }
        //
        public Dm_Timesheet_Year_Sabbatical_V1(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5267751))
        {
            // With isempty true no query runs and none of the cached settings are read. The
            // numeric fields stay zero and the flags stay false until LoadData is called, and
            // Re_Calc_Sabbatical depends on them.
            if (!isempty)
            {
                LoadData();
            }

            // Field metadata is built whatever isempty says, since CheckBusinessRules iterates
            // FieldCollection.
            LoadFields();
        }
        #endregion
        #region Create List of Column_Tmp
        /// <summary>
        /// List of column_tmp of this object
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,SABBATICAL_YEAR_MAX_T,LIMIT_T,REST_T,REST_YEAR_T";
        //
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(',');
        //
        #endregion
        #region Load Fields

        public override void LoadFields()
        {
            // Each entry is fetched from FieldManager by TableName, field name and DbType, plus a
            // boolean flag. CheckBusinessRules later reads IsRequired, FieldName and FieldType
            // from this list. Only entries declared DbType.Decimal get its range check, and fields
            // that are not columns of DataTable are skipped there. The list is replaced, not
            // appended to, on every call.
            FieldCollection = new List<FieldInfo>()
                                      {

GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431540) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431548) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431556) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38176),
           DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431564) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(32115),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431572) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38398),
           DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431580) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12172),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431588) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12203),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431596) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1934833),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431604) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431612) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36371),
           DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431620) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36412),
           DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431628) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38328),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431636) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1099197),
           DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431644) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12238),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431652) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1934874),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431660) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238358),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431668) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403),
           DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431676) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36188),
           DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431684) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(101298),
           DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431692) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238446),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431700) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238459),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431708) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238472),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431716) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238485),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431724) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238498),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431732) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238511),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431740) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238524),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431748) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238537),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431756) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238550),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431764) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238563),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431772) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238578),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431780) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238593),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431788) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238608),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431796) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238631),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431804) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238654),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431812) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238677),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431820) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238700),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431828) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238723),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431836) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238746),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431844) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238769),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431852) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238792),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431860) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238815),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431868) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238840),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431876) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238865),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431884) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238890),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431892) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238919),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431900) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238940),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431908) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238961),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431916) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238982),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431924) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239003),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431932) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239024),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431940) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239045),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431948) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239066),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431956) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239087),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431964) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239108),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431972) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239131),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431980) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239154),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431988) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239177),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(431996) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239194),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432004) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239235),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432012) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432020) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432028) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239346),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432036) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239381),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432044) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239426),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432052) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432060) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432068) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239492),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432076) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239511),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432084) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(153666),
           DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432092) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432100) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239524),
           DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432108) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239547),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432116) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(174735),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432124) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(268585),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432132) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(180052),
           DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432140) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239580),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432148) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239611),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432156) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239666),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432164) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239711),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432172) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239760),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432180) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239785),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432188) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239808),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432196) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239861),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432204) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239916),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432212) != 0)
,
 
GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239975),
           DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432220) != 0)

            };
            //
            for (int i = (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432224)); i <= (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432324)); i += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432320))
            {
                // For each loop index, nine decimal fields are added, each named by a fixed prefix
                // followed by the index as text. The suffix is the plain decimal string of i, so
                // an index of 10 gives a two-digit suffix rather than a padded one.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240046) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432232) != 0));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240055) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432240) != 0));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240064) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432248) != 0));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240073) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432256) != 0));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240082) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432264) != 0));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240095) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432272) != 0));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240108) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432280) != 0));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240121) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432288) != 0));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240134) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432296) != 0));
                // Two more decimal fields per index are added only while i stays within a second
                // fixed bound. Indexes past that bound get nine fields, the rest get eleven.
                if (i <= (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432300)))
                {
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240155) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432308) != 0));
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240174) + i.ToString(), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432316) != 0));
                }
            }

            ExcludedFieldList = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5276288);
        }

        #endregion//Load Fields
        #region Load Data

        /// <summary>
        /// Reloads the table for the current period and caches every system setting the instance
        /// calculations use. The steps run in this order: load rows into DataSet under TableName,
        /// show any error from the out-parameter, read the settings, stamp every row's user column,
        /// and accept all changes.
        /// </summary>
        public override void LoadData()
        {
            // Name of the stored procedure. It becomes the command text, and setting CommandType
            // to StoredProcedure right after makes the provider call it by name instead of parsing
            // it as SQL.
            string sSql = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277692);
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            command.CommandType = CommandType.StoredProcedure;
            //
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5273902), DbType.String, GARRERIAMain.WorkingDay);
            // The period bounds are read from mDay_Start and mDay_End when LoadData runs. A caller
            // must set them before calling, not after.
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2174718), DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2174739), DbType.DateTime, mDay_End);
            // The current user's organization lists are passed as plain strings, in the form
            // UserInfo holds them, so the procedure can limit the rows to those organizations.
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277775), DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277818), DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1787328), DbType.String, Employee_Id);
            // This input and the next are fixed values rather than caller settings.
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277865), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432360));
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36675), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432368));
            // Output parameter through which the procedure returns an error text. It is read after
            // the load and shown to the user when it is not empty.
            GARRERIAMain.DbMain.AddOutParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1355954), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432376));
            // Clearing first makes a reload replace the held rows instead of adding to them. On
            // the first call the table may not exist yet, and the null test skips the clear.
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            //
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);

            // DBNull.Value.ToString() yields an empty string, so a procedure that leaves the
            // output parameter unset counts as no error. The conditional returns the same text on
            // both sides.
            String sError = command.Parameters[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1355954)].Value.ToString() == "" ? string.Empty : command.Parameters[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1355954)].Value.ToString();
            //
            if (sError.Length > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432380))
                GARRERIAMessageBox.ShowErrorMessage(sError);
            //
            mWorkDayToHour_Org = Convert.ToDecimal(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240795)]);
            // A null setting converts to zero or false, but text that cannot be converted makes
            // LoadData throw. That happens after the rows have already been loaded, so the table
            // can be filled while some settings remain unset.
            mWorkDayToHour_Pr = Convert.ToDecimal(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240850)]);
            // ToString is called on the setting value directly, so this setting must not be null.
            vExpression_ForHr_Sabbatical = (GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609699)]).ToString();
            vExpression_ForHr_Sabbatical = vExpression_ForHr_Sabbatical.Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4749), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5024));
            // Only a string longer than a fixed length is cut. Substring starts at a fixed offset
            // and drops a fixed number of characters in total, then Trim removes surrounding white
            // space. A shorter string is kept exactly as the Replace left it.
            if (vExpression_ForHr_Sabbatical.Length > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432384))
            {
                vExpression_ForHr_Sabbatical = vExpression_ForHr_Sabbatical.Substring(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432388), vExpression_ForHr_Sabbatical.Length - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432392)).Trim();
            }
            mDigit_For_Calc_SabbaticalLeave = Convert.ToInt32(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240909)]);
            mSabbatical_Year_Max = Convert.ToInt32(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240940)]);
            mRound_Up_Sabbatical_Limit = Convert.ToInt32(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240985)]);
            mLimit_Contat_Company = Convert.ToInt32(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241028)]);
            mDay_Kyniem_Phep_Andothers = Convert.ToInt32(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241101)]);
            // Zero or less here disables the subtraction step in Re_Calc_Sabbatical.
            mSabbatical_Year_Max_ByClientConfig = Convert.ToInt32(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241178)]);
            // Convert.ToBoolean accepts bool values and the strings True or False in any letter
            // case. Any other text throws FormatException and ends LoadData here.
            mCalc_ForMatedMale = Convert.ToBoolean(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241235)]);
            mCalc_ForMatedFemale = Convert.ToBoolean(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241312)]);
            //
            foreach (DataRow dr in DataTable.Rows)
            {
                // Every loaded row gets the current user's id written into one column.
                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982)] = GARRERIAMain.UserInfo.UserID;
                dr.EndEdit();
            }
            // AcceptChanges returns every row to Unchanged, so the stamping above does not count
            // as an edit. Re_Calc_Sabbatical and CheckBusinessRules act only on rows whose
            // RowState is not Unchanged. Right after LoadData, therefore, neither of them touches
            // any row until rows are edited.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Runs the same stored procedure with the same period and user filters, then also points
        /// DataTable at the loaded table, attaches lookup tables through LoadOtherDm and adds the
        /// temporary columns through AddColumnTmp. It neither reads the system settings nor stamps
        /// rows, so the cached setting fields keep whatever values they already had.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sSql = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277692);
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            command.CommandType = CommandType.StoredProcedure;
            //
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5273902), DbType.String, GARRERIAMain.WorkingDay);
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2174718), DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2174739), DbType.DateTime, mDay_End);
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277775), DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277818), DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1787328), DbType.String, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277865), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432428));
            GARRERIAMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36675), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432436));
            GARRERIAMain.DbMain.AddOutParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1355954), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432444));

            // Same clear-before-load rule as in LoadData, so reloading does not stack rows.
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            //
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);

            // Same DBNull handling as LoadData. Here the message is only shown after LoadOtherDm
            // has run.
            string sError = command.Parameters[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1355954)].Value.ToString() == "" ? string.Empty : command.Parameters[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1355954)].Value.ToString();
            //
            DataTable = DataSet.Tables[TableName];
            #region For this form, Load data for union data datatable(s)
            //
            LoadOtherDm();
            // The error display comes after the lookup tables are attached, and AddColumnTmp still
            // runs afterwards. A procedure error therefore still leaves the DataSet with its
            // lookup tables and temporary columns.
            if (sError.Length > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432448))
                GARRERIAMessageBox.ShowErrorMessage(sError);
            //
            bool bAddColumnTmp = AddColumnTmp();
            #endregion For this form, Load data for union data datatable(s)
        }
        //
        public bool AddColumnTmp()
        {
            // Adds each listed name that is not yet a column of DataTable, so repeated calls never
            // add a column twice. Any exception, for example from a null DataTable, ends the loop
            // and returns the failure flag. Columns added before the failure stay in place.
            try
            {
                // The local variable refers to the shared static array itself, not a copy. Writing
                // into sTmpArr would change ARR_LIST_COLUMN_TMP for every instance.
                string[] sTmpArr = ARR_LIST_COLUMN_TMP;
                //
                for (int i = (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432452)); i < sTmpArr.Length; i += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432460))
                {
                    // LIST_COLUMN_TMP splits on commas into forty names: thirty-six EX_
                    // letter-digit columns and four others. Which of them the loop visits depends
                    // on its fixed start and step.
                    string sCol = sTmpArr[i];
                    if (!DataTable.Columns.Contains(sCol))
                    {
                        // The column type comes from a fixed type name resolved with Type.GetType,
                        // and the default is a fixed value. New rows therefore get that value in
                        // each temporary column instead of DBNull.
                        DataColumn dr = DataTable.Columns.Add(sCol, Type.GetType(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(196217)));
                        DataTable.Columns[sCol].DefaultValue = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432456);
                    }
                }
                // Both returns compare a fixed value with zero. LoadEmptyData stores the result
                // but does not branch on it.
                return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432464) != 0;
            }
            catch
            {
                return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432468) != 0;
            }
        }
        //
        public override void LoadOtherDm()
        {
            // DataTableCollection.IndexOf returns -1 for a name it does not hold, and the table is
            // added only when the index is below the fixed bound. The added table is a Copy, so
            // later edits inside this DataSet don't reach the shared
            // GARRERIAMain.TablePr_Hr_Organization.
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31283)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432472))
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13813)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432476))
            {
                // TableManager builds this lookup table inside this DataSet. The same presence
                // test above keeps repeated calls from loading it twice.
                DataTable dt1_B = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13813), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31517));
            }
        }
        //
        /// <summary>
        /// Set data for configuration
        /// </summary>
        /// <param name="_name_form"></param>
        public void LoadDataConfig(string _name_form)
        {
            //
            mFormName = _name_form;
            //
            if (mForm_Config == null)
            {
                // On the first call the config object is only constructed and the method returns,
                // so FormName is neither set nor loaded. From the second call on, the upper-cased
                // form name is assigned and its data loaded. For example, a first call with
                // "Form1" only creates the object, and a second call with "Form1" loads it as
                // "FORM1".
                mForm_Config = new Dm_Timesheet_Year_Sabbatical_Config(GARRERIAMain, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432480) != 0);
                return;
            }
            mForm_Config.FormName = mFormName.ToUpper();
            mForm_Config.LoadData();
        }
        /// <summary>
        /// Function to calculate sabbatical last year
        /// </summary>
        /// <param name="start_date"></param>
        /// <param name="end_date"></param>
        /// <returns></returns>
        public bool Calc_Sabbatical_Last_Year(DateTime start_date, DateTime end_date)
        {
            //
            string sSql = string.Empty;
            // The query text is built from fixed pieces around two parameter names produced by
            // BuildParameterName. The dates therefore reach the database as typed parameters, not
            // as text.
            sSql = string.Concat(new string[] {
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5274905),
                GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79346)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5275225),
                GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79365)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5275377)
            });
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            //
            GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79346), DbType.DateTime, start_date.AddYears(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432512)));
            GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79365), DbType.DateTime, end_date.AddYears(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432520)));
            //
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5268123));
            // The result is taken back from DataSet by the fixed name it was loaded under.
            DataTable dtBalance = DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5268123)];
            // Making the key column the primary key lets Rows.Find look rows up by that key. If
            // the query returns the same key twice, assigning PrimaryKey throws because the values
            // are not unique.
            dtBalance.PrimaryKey = new DataColumn[] { dtBalance.Columns[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] };
            //
            if (DataTable != null)
            {
                // Nothing is changed, and the method still returns its fixed flag, when DataTable
                // is null or when either table's row count does not exceed the fixed threshold.
                if (DataTable.Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432532))
                {
                    if (dtBalance.Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432536))
                    {
                        foreach (DataRow dr in DataTable.Rows)
                        {
                            // Rows of DataTable with no matching key in the balance table keep
                            // their carry-in value unchanged.
                            DataRow drb = dtBalance.Rows.Find(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)]);
                            if (drb != null)
                            {
                                // The balance from the previous period's row is capped at
                                // mLimit_Contat_Company and written into this row's carry-in
                                // column, which Re_Calc_Sabbatical later adds to its totals. For
                                // example, a balance of 12 with a cap of 10 writes 10, and a
                                // balance of 4 writes 4. A DBNull balance makes Convert.ToDecimal
                                // throw.
                                if (Convert.ToDecimal(drb[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)]) <= Convert.ToDecimal(this.mLimit_Contat_Company))
                                {
                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239194)] = drb[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)];
                                }
                                else
                                {
                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239194)] = this.mLimit_Contat_Company;
                                }
                                // Writing the value moves an Unchanged row to Modified, which is
                                // what makes Re_Calc_Sabbatical pick the row up afterwards.
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
            // Fixed result, so callers cannot tell from it whether any row was updated.
            return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432540) != 0;
        }
        #endregion
        #region Set Role for security systems

        /// <summary>
        /// Picks the permission function by security mode: the CRUD function when
        /// IsCheckSecurityNew is on, the older function code otherwise. Exactly one of the two
        /// fields is set on each call.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL_V1;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL_V1;
            }
        }
        #endregion
        //
        #region For work with sabbatical
        //
        /// <summary>
        /// Set the expression of a column by data configuration
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="column_name"></param>
        public void SetExpression(string expression, string column_name)
        {
            // An empty expression resets the target column's Expression to a fixed string; any
            // other text is applied as given. The target is column_name plus a fixed suffix, so
            // callers pass the base name. A missing column makes Columns[...] return null and the
            // assignment throw, and an expression the DataTable cannot parse throws as well. Both
            // reach the caller.
            try
            {
                if (expression == string.Empty)
                {
                    //
                    DataTable.Columns[column_name + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2554647)].Expression = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(94631);
                }
                else
                {
                    string s = string.Empty;
                    s = column_name + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2554647);
                    Modified_Expression = string.Empty;
                    // Modified_Expression is cleared and then, being empty, always set to
                    // expression. The column therefore gets exactly the caller's text, and the
                    // public field keeps the last non-empty expression applied.
                    if (Modified_Expression == string.Empty)
                    {
                        //
                        Modified_Expression = expression;
                    }
                    // Once a column has a non-empty Expression it is computed and read-only, so
                    // code that writes values into it afterwards throws.
                    DataTable.Columns[s].Expression = Modified_Expression;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //
        /// <summary>
        /// Expression
        /// </summary>
        public string Modified_Expression = string.Empty;
        //
        #region ==== Business rules ====
        public override void CheckBusinessRules()
        {
            // Starts from a fixed default, then is reset to a second fixed value when IdField is
            // set and typed as a string. For any other id type the default decides whether the id
            // checks run.
            bool bCheckIfEmptyRow = (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432544) != 0);
            if (IdField.Length != 0)
            {
                if (IdFieldType == (DbType.String))
                    bCheckIfEmptyRow = (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432552) != 0);
            }
            //
            int iRow = (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432556));
            // iRow counts every row in DataTable, valid or not. The row number carried by each
            // exception therefore follows the row's position in the table.
            foreach (DataRow  dr in DataTable.Rows)
            {
                // IsValidRow comes from the base class. Rows it rejects go to the branch below
                // that only handles deleted rows.
                if (IsValidRow(dr))
                {
                    // Unchanged rows are skipped, so validation covers only rows added or edited
                    // since the last AcceptChanges.
                    if (dr.RowState == (DataRowState.Added) ||
                        dr.RowState == (DataRowState.Modified))
                    {
						foreach (FieldInfo fi in FieldCollection)
                        {
                            // A required field whose text is blank after Trim stops validation
                            // with an exception naming the table, field and row number. Later rows
                            // are not checked.
                            if (fi.IsRequired)
					        {			
							    if (DataTable.Columns.IndexOf(fi.FieldName) >= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432568))
						        {
                                    if (dr[fi.FieldName].ToString().Trim().Length == 0)
                                    {
                                        throw new GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1643974),
                                                               TableName, fi.FieldName,
                                                               iRow);
                                    }
                                }
						    }
                            // Decimal fields that hold a value are range-checked against two fixed
                            // bounds. DBNull values skip the check, so an empty decimal field
                            // passes unless it is also marked required.
                            if (dr.Table.Columns.IndexOf(fi.FieldName) >= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432572))
                            {
                                if (dr[fi.FieldName] != (DBNull.Value) && fi.FieldType == (DbType.Decimal))
                                {
                                    if (DataTable.Columns.IndexOf(fi.FieldName) >= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432580))
                                    {
                                        try
                                        {
                                            // A value that cannot be converted throws from
                                            // Convert.ToDecimal. The catch passes it on, just like
                                            // the range exception.
                                            if (Convert.ToDecimal(dr[fi.FieldName]) < new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c048cb5b97ae9090757790eb9bcf1289a(432584)) || Convert.ToDecimal(dr[fi.FieldName]) > new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c048cb5b97ae9090757790eb9bcf1289a(432592)))
                                            {
                                                throw new GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3396437),
                                                    TableName, fi.FieldName, iRow);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }
                            }
                            // A date column is stamped with the current time once per field in
                            // FieldCollection, so the row ends with the time of the last
                            // assignment. Writing it keeps a Modified row Modified and an Added
                            // row Added.
                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239524)] = DateTime.Now;
                        }

                        //
                        if (bCheckIfEmptyRow)
                        {
                            if (dr.RowState == (DataRowState.Added) ||
                                dr.RowState == (DataRowState.Modified))
                            {
                                //
                                string id = dr[IdField].ToString().Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5021), string.Empty);
                                // A fixed substring is removed from the id, and the row is written
                                // back only when that changed something. Ids that were already
                                // clean get no extra edit.
                                if (dr[IdField].ToString() != id)
                                {
                                    dr[IdField] = id;
                                    dr.EndEdit();
                                }

                                // An id that is empty after the removal is rejected.
                                if (dr[IdField].ToString() == string.Empty)
                                {
                                    throw new GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277900),
                                                       TableName, IdField, iRow);
                                }

                                // NameField is checked only when the object defines one.
                                if (NameField != string.Empty)
                                {
                                    if (dr[NameField].ToString() == string.Empty)
                                        throw new GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3396478),
                                                       TableName, NameField, iRow);
                                }

                                // Functions.IsTiengViet decides this rejection. The offending id
                                // is shown in a message box before the exception is thrown, so the
                                // user sees both.
                                if (Functions.IsTiengViet(dr[IdField].ToString()))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(dr[IdField].ToString());
                                    throw new GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3396511),
                                        TableName, IdField, iRow);
                                }
                                try
                                {
                                    // With CheckIdStruct on, IdManager validates added rows by
                                    // their current id and modified rows by the id they had when
                                    // loaded, through DataRowVersion.Original. Any
                                    // GARRERIAException it throws is rethrown with this table,
                                    // field and row number, keeping its ExceptionID.
                                    if (CheckIdStruct)
                                    {
                                        if (dr.RowState == DataRowState.Added)
                                        {
                                            GARRERIAMain.IdManager.Validate(DataTable, TableName, dr[IdField].ToString());
                                        }
                                        else
                                        {
                                            GARRERIAMain.IdManager.Validate(DataTable, TableName, dr[IdField, (DataRowVersion.Original)].ToString());
                                        }
                                    }
                                }
                                catch (GARRERIAException ex)
                                {
                                    throw new GARRERIAException(null, ex.ExceptionID, TableName, IdField, iRow);
                                }

                            }
                        }
                    }
                    iRow += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432616);
                }
                else
                {
                    // Deleted rows are checked only when bCheckIfEmptyRow is set. A deleted row's
                    // current values cannot be read, which is why the id comes from the Original
                    // version.
                    if (bCheckIfEmptyRow)
                    {
                        if (dr.RowState == (DataRowState.Deleted))
                        {
                            try
                            {
                                if (CheckIdStruct)
                                {
                                    GARRERIAMain.IdManager.ValidateDelete(DataTable, TableName, dr[IdField, (DataRowVersion.Original)].ToString());
                                }
                            }
                            catch (GARRERIAException ex)
                            {
                                throw new GARRERIAException(null, ex.ExceptionID, TableName, IdField, iRow);
                            }
                        }
                    }
                    // The counter also advances in this branch, so the numbering stays aligned
                    // with positions in DataTable.
                    iRow += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432628);
                }
            }
        }
        #endregion
        //
        public static DataTable ExecuteSql(GARRERIAMain garreRiaMain, string sql, DateTime Start_Date, DateTime End_Date)
        {
            // Runs caller-supplied SQL text and returns the result as a table under a fixed name.
            // Each date is added as a parameter only when the SQL text contains that parameter
            // name, so a query that uses neither gets no parameters. The test is a plain substring
            // match, so a name that appears inside a literal or comment also adds the parameter.
            try
            {
                DbCommand command = garreRiaMain.DbMain.GetSqlStringCommand(sql);
                if (sql.Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277929)))
                {
                    garreRiaMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277929), DbType.DateTime, Start_Date);
                }
                if (sql.Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277948)))
                {
                    garreRiaMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277948), DbType.DateTime, End_Date);
                }
                //
                return garreRiaMain.DbMain.LoadDataTable(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5277963));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //
        private int GetNumberMonth(DateTime fromDate, DateTime toDate, int day)
        {
            // Turns each date into its Year times a fixed factor plus its Month, and takes the
            // difference less a fixed offset as the base count. The day-of-month adjustments
            // follow. When toDate does not compare above fromDate by the fixed threshold, a fixed
            // value is returned at once, without any adjustment.
            int ret = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432640);
            if (toDate.CompareTo(fromDate) <= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432644))
                return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432648);
            ret = toDate.Year * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432652) + toDate.Month - (fromDate.Year * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432656) + fromDate.Month) - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432660);
            // A from day before the cut-off and a to day after it are each checked on their own,
            // so both adjustments can apply.
            if (fromDate.Day < day)
                ret += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432664);
            // Both tests are strict, so a date falling exactly on the cut-off day gets no
            // adjustment. For example, with cut-off 15, a from-day of 15 and a to-day of 15 leave
            // the base count unchanged, while a from-day of 3 and a to-day of 20 trigger both
            // additions.
            if (toDate.Day > day)
                ret += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432668);
            return ret;
        }
        //
        public bool Re_Calc_Sabbatical(bool calc_by_sql_config, string em_id)
        {
            // The hours-per-day rate is chosen anew for each computed row. It is declared outside
            // the loop, but every computing path assigns it before use.
            decimal dWorkDayToHour = decimal.Zero;
            //
            if (DataTable != null)
            {
                // Equal period bounds skip the whole recalculation, and the method still returns
                // its fixed flag. This is the situation for a freshly constructed object, whose
                // bounds both default to today.
                if (mDay_Start.CompareTo(mDay_End) != 0)
                {
                    // The reference date comes from the server rather than the local clock, and is
                    // pulled back to mDay_End when it lies past the period. It is stored in the d
                    // field and shared by every row.
                    dtServer = Functions.GetShortDateTimeServer(GARRERIAMain);
                    d = dtServer.Date;
                    if (d.CompareTo(mDay_End) > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432672)) d = mDay_End;
                    // The month comes from a setting converted with Convert.ToInt16. It must be a
                    // valid month number, otherwise the DateTime constructor two lines below
                    // throws ArgumentOutOfRangeException.
                    int thangTinhCong_Org = Convert.ToInt16(GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5274124)].ToString());
                    // A date is built from the current year's start at the configured month and a
                    // fixed day, then shifted by a fixed number of years. dDayMax is that date
                    // plus a fixed number of days, and it is the limit a row's start date is
                    // compared against.
                    System.DateTime newDayStartHrSabbatical = GARRERIAMain.DayStartOfCurrentYear;
                    newDayStartHrSabbatical = new DateTime(newDayStartHrSabbatical.Year, thangTinhCong_Org, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432676));
                    newDayStartHrSabbatical = newDayStartHrSabbatical.AddYears(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432680));
                    DateTime dDayMax = newDayStartHrSabbatical.AddDays(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c19e9e18edcb8816e7fced2d1af5dfeae(432684));
                    //
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        // Rows still Unchanged are skipped. Only rows added or edited since the
                        // last AcceptChanges are recalculated, such as those that
                        // Calc_Sabbatical_Last_Year has written.
                        if (dr.RowState != (DataRowState.Unchanged))
                        {
                            // An empty em_id recalculates every changed row. Otherwise only rows
                            // whose key column equals em_id as text are recalculated.
                            if (em_id.Length == 0 || dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString() == em_id)
                            {
                                // Each row starts from the shared reference date, so an adjustment
                                // made for one row does not carry into the next.
                                DateTime dDayRefresh = d;
                                // With calc_by_sql_config true none of the computation below runs,
                                // including the client-config and status steps. The row only gets
                                // EndEdit and keeps the values it already holds.
                                if (!calc_by_sql_config)
                                {
                                    bool bCalculated = false;
                                    // A row is computed only if its start-date column is not
                                    // DBNull and that date compares below dDayMax by the fixed
                                    // threshold. Otherwise bCalculated stays false and the row's
                                    // figures are reset further down.
                                    if (dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)] != (null))
                                    {
                                        if ((dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)]) != DBNull.Value)
                                        {
                                            newDayStartHrSabbatical = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)]);
                                            if (newDayStartHrSabbatical.CompareTo(dDayMax) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432696))
                                            {
                                                // Rows whose status differs from
                                                // Hr_Default_Values.EMPLOYEE_STATUS take their
                                                // reference date from another date column instead of
                                                // the server date. That column must then hold a
                                                // date, since Convert.ToDateTime throws on DBNull.
                                                if (dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38328)].ToString() != Hr_Default_Values.EMPLOYEE_STATUS)
                                                {
                                                    newDayStartHrSabbatical = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1099197)]);
                                                    dDayRefresh = newDayStartHrSabbatical.Date;
                                                }
                                                // When the reference day falls before the cut-off,
                                                // it is replaced by a fixed day in the same month,
                                                // moved by a fixed number of days. The month count
                                                // and the month-based accrual below use this
                                                // adjusted date.
                                                if (dDayRefresh.Day < mDigit_For_Calc_SabbaticalLeave)
                                                {
                                                    dDayRefresh = new DateTime(dDayRefresh.Year, dDayRefresh.Month, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432700));
                                                    dDayRefresh = dDayRefresh.AddDays(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c19e9e18edcb8816e7fced2d1af5dfeae(432704));
                                                }
                                                //              
                                                if (Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239547)]) > decimal.Zero)
                                                {
                                                    // A positive per-row rate wins. Otherwise
                                                    // Hr_Organization_Type.Direct rows use
                                                    // mWorkDayToHour_Org and all other rows use
                                                    // mWorkDayToHour_Pr. The rate column must not be
                                                    // DBNull, because Convert.ToDecimal throws on it.
                                                    dWorkDayToHour = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239547)]);
                                                }
                                                else if (dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1934833)].ToString() == Hr_Organization_Type.Direct)
                                                {
                                                    dWorkDayToHour = mWorkDayToHour_Org;
                                                }
                                                else
                                                {
                                                    dWorkDayToHour = mWorkDayToHour_Pr;
                                                }
                                                //
                                                DateTime dNgayVao = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)], GARRERIAMain.GARRERIACultureInfo);
                                                DateTime dDayRefresh_Vao = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)], GARRERIAMain.GARRERIACultureInfo);
                                                if (mCalc_ForMatedMale)
                                                {
                                                    newDayStartHrSabbatical = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38398)], GARRERIAMain.GARRERIACultureInfo);

                                                    dNgayVao = newDayStartHrSabbatical.Date;
                                                }
                                                if (mCalc_ForMatedFemale)
                                                {
                                                    newDayStartHrSabbatical = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38398)], GARRERIAMain.GARRERIACultureInfo);

                                                    dDayRefresh_Vao = newDayStartHrSabbatical.Date;
                                                }
                                                //
                                                if (dNgayVao.CompareTo(mDay_Start) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432712))
                                                {
                                                    // The month count from dDayRefresh_Vao to the
                                                    // reference date, measured with the cut-off day, is
                                                    // divided by a fixed factor times
                                                    // mSabbatical_Year_Max, then truncated and capped.
                                                    // For instance, a count of 23 over a divisor of 5
                                                    // gives 4.6, which is truncated to 4; with a cap of
                                                    // 3 the stored value is 3.
                                                    decimal numberOfDaySabbatical = Convert.ToDecimal(GetNumberMonth(dDayRefresh_Vao, dDayRefresh, mDigit_For_Calc_SabbaticalLeave)) / Convert.ToDecimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432716) * mSabbatical_Year_Max);
                                                    // The int cast drops the fraction toward zero, so
                                                    // 4.6 becomes 4 and -0.4 becomes 0. A quotient too
                                                    // large for an int makes the cast throw
                                                    // OverflowException.
                                                    numberOfDaySabbatical = Convert.ToDecimal((int)numberOfDaySabbatical);
                                                    if (numberOfDaySabbatical > Convert.ToDecimal(mRound_Up_Sabbatical_Limit))
                                                    {
                                                        numberOfDaySabbatical = Convert.ToDecimal(mRound_Up_Sabbatical_Limit);
                                                    }
                                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239235)] = numberOfDaySabbatical;
                                                    // When the reference date does not compare above
                                                    // mDay_Start by the threshold, the accrual column
                                                    // gets a fixed value. Otherwise it is the rate over
                                                    // a fixed divisor, times the reference month number,
                                                    // rounded by Functions.Round_05. For a rate r,
                                                    // divisor k and reference month 4, that is
                                                    // Round_05(4r/k).
                                                    if (dDayRefresh.CompareTo(mDay_Start) <= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432720))
                                                    {
                                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432724);
                                                    }
                                                    else
                                                    {
                                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = Functions.Round_05((dWorkDayToHour / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432728))) * Convert.ToDecimal(dDayRefresh.Month));
                                                    }
                                                    // The total column is the rate plus the truncated
                                                    // extra value. The carry-in and deduction are
                                                    // applied to it further down, after both branches.
                                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = dWorkDayToHour + numberOfDaySabbatical;
                                                }
                                                else
                                                {
                                                    // Start dates not before mDay_Start get no extra
                                                    // value. Instead the total is prorated: the months
                                                    // from the start month up to a fixed month, times
                                                    // the rate, over a fixed divisor, then
                                                    // Functions.Round_05. A start day before the cut-off
                                                    // adds a fixed number to that month difference.
                                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239235)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432732);
                                                    if (dNgayVao.Day < mDigit_For_Calc_SabbaticalLeave)
                                                    {
                                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = Functions.Round_05((Convert.ToDecimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432736) - dNgayVao.Month + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432740)) * dWorkDayToHour) / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432744)));
                                                        // In the same early-day case, the accrual takes the
                                                        // months from the start month to the reference
                                                        // month, with the same fixed addition. It falls back
                                                        // to a fixed value when the reference date is not
                                                        // past mDay_Start.
                                                        if (dDayRefresh.CompareTo(mDay_Start) <= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432748))
                                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432752);
                                                        else
                                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = Functions.Round_05((dWorkDayToHour / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432756))) * Convert.ToDecimal(dDayRefresh.Month - dNgayVao.Month + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432760)));
                                                    }
                                                    else
                                                    {
                                                        // For a start day on or after the cut-off, both
                                                        // proration formulas are used without the fixed
                                                        // month addition, and there is no fallback for a
                                                        // reference date at or before mDay_Start.
                                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = Functions.Round_05((Convert.ToDecimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432764) - dNgayVao.Month) * dWorkDayToHour) / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432768)));
                                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = Functions.Round_05((dWorkDayToHour / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432772))) * Convert.ToDecimal(dDayRefresh.Month - dNgayVao.Month));
                                                    }
                                                }
                                                // The carry-in column, the one
                                                // Calc_Sabbatical_Last_Year fills, is added to the
                                                // total and the deduction column is subtracted.
                                                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239194)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239346)]);
                                                // The sum column is carry-in plus accrual plus extra
                                                // minus the deduction. The total column, by
                                                // contrast, starts from the rate instead of the
                                                // accrual. For example, carry-in 2, accrual 5, extra
                                                // 1 and deduction 0 give a sum of 8.
                                                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239194)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239235)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239346)]);
                                                // The balance is the sum minus two further columns
                                                // plus a third. It is the value
                                                // Calc_Sabbatical_Last_Year reads from the previous
                                                // period's rows. Continuing the example, a sum of 8
                                                // with 3 and 1 subtracted and 0 added gives 4.
                                                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239177)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239381)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239511)]);
                                                dr.EndEdit();
                                                bCalculated = true;
                                            }
                                        }
                                    }
                                    // Rows that could not be computed have their extra, total,
                                    // accrual, carry-in, deduction and two other columns reset to
                                    // fixed values, and the sum and balance are rebuilt from them.
                                    // This also replaces any carry-in that
                                    // Calc_Sabbatical_Last_Year had set.
                                    if (!bCalculated)
                                    {
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239235)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432776);
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432780);
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432784);
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239194)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432788);
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239346)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432792);
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239381)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432796);
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239426)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432800);
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432804);
                                        // This balance subtracts the same two columns but does not
                                        // add the third, so it can differ from the computed path's
                                        // formula when that column is non-zero.
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239177)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239381)]);
                                    }
                                    //                                        
                                    if (mSabbatical_Year_Max_ByClientConfig > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432808))
                                    {
                                        // The total, accrual and sum columns are each checked on
                                        // their own, and each loses
                                        // mSabbatical_Year_Max_ByClientConfig once if it is at
                                        // least that large. With a setting of 10, a total of 15
                                        // becomes 5 and an accrual of 8 stays 8. The balance is
                                        // then rebuilt from the reduced sum without the added
                                        // third column.
                                        if (Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)]) >= Convert.ToDecimal(this.mSabbatical_Year_Max_ByClientConfig))
                                        {
                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)]) - Convert.ToDecimal(this.mSabbatical_Year_Max_ByClientConfig);
                                        }

                                        if (Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)]) >= Convert.ToDecimal(this.mSabbatical_Year_Max_ByClientConfig))
                                        {
                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)]) - Convert.ToDecimal(this.mSabbatical_Year_Max_ByClientConfig);
                                        }

                                        if (Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)]) >= Convert.ToDecimal(this.mSabbatical_Year_Max_ByClientConfig))
                                        {
                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)]) - Convert.ToDecimal(this.mSabbatical_Year_Max_ByClientConfig);
                                        }
                                        //
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239177)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239381)]);
                                    }


                                    // For rows whose status differs from the default, a non-zero
                                    // balance is copied into another column and added into one of
                                    // the columns the balance subtracts. The balance itself is
                                    // then set to a fixed value, so the moved amount now appears
                                    // among the subtractions.
                                    if (dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38328)].ToString() != Hr_Default_Values.EMPLOYEE_STATUS)
                                    {
                                        if (Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)]) != decimal.Zero)
                                        {
                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239426)] = dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)];

                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239381)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239381)]);
                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432812);
                                        }
                                    }
                                    // This last column is the total minus one of the subtracted
                                    // columns plus the added column. It is computed for every row
                                    // handled here, whether or not the date checks passed.
                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239492)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239177)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239511)]);
                                }
                                // EndEdit runs for every row that passed the RowState and em_id
                                // tests, including the calc_by_sql_config path. Rows are left
                                // Modified, since no AcceptChanges follows.
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
            // Always returns the same fixed flag, whatever was or was not computed.
            return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432816) != 0;
        }
        //
        public static DataTable Calc_Sabbatical(DateTime date_cal, GARRERIAMain garreriaMain, String condition)
        {
            // Builds and runs its own query for the month containing date_cal and reads every
            // setting from garreriaMain itself. It then computes the same family of columns on the
            // returned table and hands that table back. No instance state is used, so it works
            // without LoadData.
            DataTable vTable;
            // The configured month fixes dtToDateOfYear_Last below. A value outside the valid
            // month range makes that DateTime constructor throw.
            int thang_tinh_combo = Convert.ToInt16(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5274124)].ToString());
            decimal mWorkDayToHour_Org = Convert.ToDecimal(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240795)]);
            decimal mWorkDayToHour_Pr = Convert.ToDecimal(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240850)]);
            // Cleaned as in LoadData but without the final Trim, then embedded in the SQL through
            // Functions.PopulateString.
            string vExpression_ForHr_Sabbatical = (garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609699)]).ToString();
            vExpression_ForHr_Sabbatical = vExpression_ForHr_Sabbatical.Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4749), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5024));
            if (vExpression_ForHr_Sabbatical.Length > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432820))
            {
                vExpression_ForHr_Sabbatical = vExpression_ForHr_Sabbatical.Substring(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432824), vExpression_ForHr_Sabbatical.Length - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432828));
            }
            int mDigit_For_Calc_SabbaticalLeave = Convert.ToInt32(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240909)]);
            int mSabbatical_Year_Max = Convert.ToInt32(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240940)]);
            int mLimit_Contat_Company = Convert.ToInt32(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241028)]);
            int mDay_Kyniem_Phep_Andothers = Convert.ToInt32(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241101)]);
            int mSabbatical_Year_Max_ByClientConfig = Convert.ToInt32(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241178)]);
            bool mCalc_ForMatedMale = Convert.ToBoolean(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241235)]);
            bool mCalc_ForMatedFemale = Convert.ToBoolean(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241312)]);
            //
            int mDigit_For_Calc_SabbaticalLeave_Up = Convert.ToInt32(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5240985)]);
            // Switches between two formulas for the accrual, total and sum columns below. The cap
            // read just above comes from the same setting that LoadData stores in
            // mRound_Up_Sabbatical_Limit.
            bool mUseComeToWork = Convert.ToBoolean(garreriaMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5241395)]);
            //
            string sEmployeeStatus = Hr_Default_Values.GetEmployee_Status_Default(garreriaMain);
            DbCommand command = null;
            string sql = string.Empty;
            // The query period starts on the first day of date_cal's month. The end is that date
            // moved by a fixed number of months and then by a fixed number of days.
            DateTime dFromDateOfYear = new DateTime(date_cal.Year, date_cal.Month, 01);
            DateTime dtToDateOfYear = dFromDateOfYear.AddMonths(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432836)).AddDays(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c19e9e18edcb8816e7fced2d1af5dfeae(432840));
            // A fixed day in date_cal's year at the configured month. Start dates before it take
            // the extra-value branch, and reference dates not after it get the fixed accrual.
            DateTime dtToDateOfYear_Last = new DateTime(date_cal.Year, thang_tinh_combo, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(432848));
            // The SQL is assembled from fixed fragments plus mDay_Kyniem_Phep_Andothers as decimal
            // digits, the cleaned expression, the caller's condition with the key column renamed,
            // and both organization filters with one column renamed. Only the dates, the year and
            // the status go in as parameters. The condition therefore has to be a complete SQL
            // filter fragment already built by the caller.
            string[] _a1 = {
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5263489),
                mDay_Kyniem_Phep_Andothers.ToString(),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5264149),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1938696)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1938715),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1938696)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5244256),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1938696)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5266247),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5266859)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(92954),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79365)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5266888),
                Functions.PopulateString(vExpression_ForHr_Sabbatical),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5266937),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5267429)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5267458),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5267429)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5267503),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38328)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3239449),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38328)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3239510),
                garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79365)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4521129),
                condition.Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3055732)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289),
                GARRERIA.Base.Classes.ObjectBase.GetOrganizationFilter(garreriaMain).Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12172), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5257758)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289),
                GARRERIA.Base.Classes.ObjectBase.GetPrOrganizationFilter(garreriaMain).Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1775084)),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1942917)
            };
            // Some parameter names occur more than once in the text, but each parameter is added
            // only once below.
            sql = string.Concat(_a1);
            command = garreriaMain.DbMain.GetSqlStringCommand(sql);
            //
            garreriaMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1938696), DbType.DateTime, date_cal);
            // Besides date_cal itself, the parameters carry the month's start and end bounds, the
            // configured-month date, the end bound's year as an Int32, and the default employee
            // status.
            garreriaMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79346), DbType.DateTime, dFromDateOfYear);
            garreriaMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79365), DbType.DateTime, dtToDateOfYear);
            garreriaMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5266859), DbType.DateTime, dtToDateOfYear_Last);
            garreriaMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5267429), DbType.Int32, dtToDateOfYear.Year);
            garreriaMain.DbMain.AddInParameter(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38328), DbType.String, sEmployeeStatus);
            // The loaded table is named with the same fixed string that both constructors pass to
            // the base class.
            vTable = garreriaMain.DbMain.LoadDataTable(command, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5267751));
            //
            DataTable dtBalance = vTable;
            // dtBalance and vTable refer to the same table object. Setting the key column as
            // primary key requires unique keys, and a duplicate makes the assignment throw.
            dtBalance.PrimaryKey = new DataColumn[] { vTable.Columns[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] };
            decimal dWorkDayToHour = decimal.Zero;
            if (vTable != null)
            {
                // The whole calculation is skipped when both period bounds are equal, and the rows
                // are returned as queried.
                if (dFromDateOfYear.CompareTo(dtToDateOfYear) != 0)
                {
                    // The reference date is date_cal without its time part, pulled back to the
                    // period's end bound when later. Each row then starts from this value in d.
                    DateTime dtServer = date_cal.Date;
                    DateTime d;
                    DateTime newDayStartHrSabbatical;
                    //
                    if (dtServer.CompareTo(dtToDateOfYear) > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433012)) dtServer = dtToDateOfYear;
                    // Rows are computed only when their start date compares below the
                    // configured-month date shifted by a fixed number of years and days.
                    DateTime dDayMax = (dtToDateOfYear_Last.AddYears(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433016)).AddDays(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c19e9e18edcb8816e7fced2d1af5dfeae(433020)));
                    foreach (DataRow dr in vTable.Rows)
                    {
                        // Only rows whose state is not Unchanged are computed. Rows the loader
                        // leaves Unchanged come back exactly as queried.
                        if (dr.RowState != (DataRowState.Unchanged))
                        {
                            d = dtServer;
                            if (dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)] != (null))
                            {
                                if ((dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)]) != DBNull.Value)
                                {
                                    newDayStartHrSabbatical = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)]);
                                    if (newDayStartHrSabbatical.CompareTo(dDayMax) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433032))
                                    {
                                        // Same early-day replacement of the reference date as in
                                        // Re_Calc_Sabbatical. There is no status-based choice of
                                        // reference date here.
                                        if (d.Day < mDigit_For_Calc_SabbaticalLeave)
                                        {
                                            d = new DateTime(d.Year, d.Month, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433036));
                                            d = d.AddDays(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c19e9e18edcb8816e7fced2d1af5dfeae(433040));
                                        }
                                        if (Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239547)]) > decimal.Zero)
                                        {
                                            dWorkDayToHour = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239547)]);
                                        }
                                        else if (dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1934833)].ToString() == Hr_Organization_Type.Direct)
                                        {
                                            dWorkDayToHour = mWorkDayToHour_Org;
                                        }
                                        else
                                        {
                                            dWorkDayToHour = mWorkDayToHour_Pr;
                                        }
                                        // Parsed without the application culture, unlike the
                                        // instance method. The two flags swap in the alternate
                                        // date column the same way they do there.
                                        DateTime dNgayVao = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)]);
                                        DateTime dDayRefresh_Vao = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5238403)]);

                                        if (mCalc_ForMatedMale)
                                        {
                                            newDayStartHrSabbatical = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38398)]);

                                            dNgayVao = newDayStartHrSabbatical.Date;
                                        }
                                        if (mCalc_ForMatedFemale)
                                        {
                                            newDayStartHrSabbatical = Convert.ToDateTime(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38398)]);

                                            dDayRefresh_Vao = newDayStartHrSabbatical.Date;
                                        }
                                        //
                                        if (dNgayVao.CompareTo(dtToDateOfYear_Last) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433048))
                                        {
                                            // Difference between the reference month number and
                                            // the start month number. A negative result is
                                            // corrected by adding a fixed number; for example,
                                            // reference month 2 and start month 10 give -8 before
                                            // the correction.
                                            decimal numbMonth = Convert.ToDecimal(d.Month - dNgayVao.Month);
                                            // Months from the start month to a fixed month. Both
                                            // counts gain one when the start day is before the
                                            // cut-off.
                                            decimal numbMonthToWork = Convert.ToDecimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433052) - dNgayVao.Month);

                                            if (numbMonth < decimal.Zero)
                                            {
                                                numbMonth = new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433056)) + numbMonth;
                                            }
                                            if (dNgayVao.Day < mDigit_For_Calc_SabbaticalLeave)
                                            {
                                                numbMonth = numbMonth + decimal.One;
                                                numbMonthToWork = numbMonthToWork + decimal.One;
                                            }
                                            int dayLe = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433060);
                                            // Same arithmetic as GetNumberMonth from
                                            // dDayRefresh_Vao to d with the cut-off day, but
                                            // inlined without its early return. A start date later
                                            // than d can therefore produce a negative count.
                                            dayLe = d.Year * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433064) + d.Month - (dDayRefresh_Vao.Year * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433068) + dDayRefresh_Vao.Month) - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433072);
                                            if (dDayRefresh_Vao.Day < mDigit_For_Calc_SabbaticalLeave) dayLe += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433076);
                                            if (d.Day > mDigit_For_Calc_SabbaticalLeave) dayLe += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433080);
                                            int monthLe = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433084);
                                            // A date in d's year whose month is the start month
                                            // moved by a fixed number of months, on a fixed day.
                                            // monthLe counts from dDayRefresh_Vao to it by the
                                            // same rule. If the moved month wraps into the next
                                            // year, only the month is kept and the year stays d's.
                                            DateTime dLe = new DateTime(d.Year, dDayRefresh_Vao.AddMonths(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433088)).Month, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433092));
                                            monthLe = dLe.Year * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433096) + dLe.Month - (dDayRefresh_Vao.Year * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433100) + dDayRefresh_Vao.Month) - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433104);
                                            if (dDayRefresh_Vao.Day < mDigit_For_Calc_SabbaticalLeave) monthLe += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433108);
                                            if (dLe.Day > mDigit_For_Calc_SabbaticalLeave) monthLe += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433112);
                                            //
                                            int yearLe = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433116);
                                            // A fixed month and day in d's year. yearLe counts
                                            // from dDayRefresh_Vao to it by the same rule.
                                            dLe = new DateTime(d.Year, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433120), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433124));
                                            yearLe = dLe.Year * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433128) + dLe.Month - (dDayRefresh_Vao.Year * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433132) + dDayRefresh_Vao.Month) - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433136);

                                            if (dDayRefresh_Vao.Day < mDigit_For_Calc_SabbaticalLeave) yearLe += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433140);
                                            if (dLe.Day > mDigit_For_Calc_SabbaticalLeave) yearLe += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433144);

                                            // Each count is divided by a fixed factor times
                                            // mSabbatical_Year_Max. A zero setting makes these
                                            // divisions throw DivideByZeroException.
                                            decimal dSaNgayChinh = Convert.ToDecimal(dayLe) / Convert.ToDecimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433148) * mSabbatical_Year_Max);
                                            decimal dSoNgayDangKy = Convert.ToDecimal(monthLe) / Convert.ToDecimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433152) * mSabbatical_Year_Max);
                                            decimal dSoNgayLamViec = Convert.ToDecimal(yearLe) / Convert.ToDecimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433156) * mSabbatical_Year_Max);

                                            // Each quotient is truncated toward zero and capped at
                                            // mDigit_For_Calc_SabbaticalLeave_Up. For example, 3.9
                                            // becomes 3 and, with a cap of 2, is stored as 2.
                                            dSaNgayChinh = Convert.ToDecimal((int)dSaNgayChinh);
                                            if (dSaNgayChinh > Convert.ToDecimal(mDigit_For_Calc_SabbaticalLeave_Up))
                                            { dSaNgayChinh = Convert.ToDecimal(mDigit_For_Calc_SabbaticalLeave_Up); }
                                            dSoNgayDangKy = Convert.ToDecimal((int)dSoNgayDangKy);
                                            if (dSoNgayDangKy > Convert.ToDecimal(mDigit_For_Calc_SabbaticalLeave_Up))
                                            { dSoNgayDangKy = Convert.ToDecimal(mDigit_For_Calc_SabbaticalLeave_Up); }
                                            dSoNgayLamViec = Convert.ToDecimal((int)dSoNgayLamViec);
                                            if (dSoNgayLamViec > Convert.ToDecimal(mDigit_For_Calc_SabbaticalLeave_Up))
                                            { dSoNgayLamViec = Convert.ToDecimal(mDigit_For_Calc_SabbaticalLeave_Up); }
                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239235)] = dSaNgayChinh;
                                            // In this mode the accrual adds a share of the extra
                                            // value over numbMonth months to the rate-based
                                            // accrual. The total blends the two other truncated
                                            // values, weighted by numbMonthToWork and by its
                                            // complement to a fixed number, each over a fixed
                                            // divisor.
                                            if (mUseComeToWork)
                                            {
                                                if (d.CompareTo(dtToDateOfYear_Last) <= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433160))
                                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433164);
                                                else
                                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = Functions.Round_05(((dWorkDayToHour / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433168))) * Convert.ToDecimal(d.Month)) + ((dSaNgayChinh * numbMonth) / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433172))));
                                                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = Functions.Round_05(dWorkDayToHour + ((dSoNgayDangKy * (new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433176)) - numbMonthToWork)) / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433180))) + ((dSoNgayLamViec * numbMonthToWork) / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433184))));
                                            }
                                            else
                                            {
                                                // Without it, the accrual is rate-based only and the
                                                // total is the rate plus the extra value, as in
                                                // Re_Calc_Sabbatical.
                                                if (d.CompareTo(dtToDateOfYear_Last) <= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433188))
                                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433192);
                                                else
                                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = Functions.Round_05((dWorkDayToHour / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433196))) * Convert.ToDecimal(d.Month));
                                                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = dWorkDayToHour + dSaNgayChinh;
                                            }
                                        }
                                        else
                                        {
                                            // Start dates not before dtToDateOfYear_Last get the
                                            // same proration as the instance method. It is
                                            // measured against d and dtToDateOfYear_Last instead
                                            // of the instance's reference date and mDay_Start.
                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239235)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433200);
                                            if (dNgayVao.Day < mDigit_For_Calc_SabbaticalLeave)
                                            {
                                                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = Functions.Round_05((Convert.ToDecimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433204) - dNgayVao.Month + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433208)) * dWorkDayToHour) / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433212)));
                                                if (d.CompareTo(dtToDateOfYear_Last) <= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433216))
                                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433220);
                                                else
                                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = Functions.Round_05((dWorkDayToHour / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433224))) * Convert.ToDecimal(d.Month - dNgayVao.Month + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433228)));
                                            }
                                            else
                                            {
                                                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = Functions.Round_05((Convert.ToDecimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433232) - dNgayVao.Month) * dWorkDayToHour) / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433236)));
                                                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = Functions.Round_05((dWorkDayToHour / new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433240))) * Convert.ToDecimal(d.Month - dNgayVao.Month));
                                            }
                                        }
                                        // The carry-in is added and the deduction subtracted from
                                        // the total, as in Re_Calc_Sabbatical.
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239276)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239194)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239346)]);
                                        if (mUseComeToWork)
                                        {
                                            // With mUseComeToWork the sum leaves out the extra
                                            // column, since the accrual above already includes a
                                            // share of it.
                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239194)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239346)]);
                                        }
                                        else
                                        {
                                            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239194)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239235)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239346)]);
                                        }
                                        // The balance is the sum minus one column plus another.
                                        // Only one of the two subtracted columns used by the
                                        // instance method appears here.
                                        dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239177)]) + Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239511)]);
                                        dr.EndEdit();
                                    }
                                }
                            }
                            //
                            if (mSabbatical_Year_Max_ByClientConfig > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(433244))
                            {
                                // This applies to every changed row, including rows the date
                                // checks skipped. It reduces only the accrual and sum columns, not
                                // the total, and then rebuilds the balance without the added
                                // column.
                                if (Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)]) >= Convert.ToDecimal(mSabbatical_Year_Max_ByClientConfig))
                                {
                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239315)]) - Convert.ToDecimal(mSabbatical_Year_Max_ByClientConfig);
                                }
                                if (Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)]) >= Convert.ToDecimal(mSabbatical_Year_Max_ByClientConfig))
                                {
                                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)]) - Convert.ToDecimal(mSabbatical_Year_Max_ByClientConfig);
                                }
                                dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239483)] = Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622360)]) - Convert.ToDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5239177)]);
                            }
                            //
                            dr.EndEdit();
                        }
                    }
                }
            }
            // Returns the same table object that was loaded. The computed rows are edited but not
            // accepted, so their RowState still shows the changes.
            return vTable;
        }
        //
        #endregion
    }
}
