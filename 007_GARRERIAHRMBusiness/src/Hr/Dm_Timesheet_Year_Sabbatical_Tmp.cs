/*
 * Loads one row per employee of annual leave data through a stored procedure into a DataTable. It
 * then recomputes each row's seniority, yearly, accrued, available, remaining, paid-out and total
 * leave from system settings, and saves the changed rows back as a table-valued parameter.
 * CalcSabbaticalService drives the batch path: it may refresh the static settings with
 * LoadVariablesStatic, fills the table with GetUsp_LoadDataTimesheetSabbatical, runs
 * CalcSabbatical (helped by CalculateMonthNum and isUpdateData), applies a configured form
 * calculation and persists with the static UpdateData. The static fields are shared by every
 * instance and call, so results depend on when LoadVariablesStatic last ran. The instance side
 * loads on construction and saves through the overridden UpdateData after a permission check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{

    #region "Class Dm_Timesheet_Year_Sabbatical_Tmp"

    /// <summary>
    /// Business object over the DM_TIMESHEET_YEAR_SABBATICAL_TMP table. The static members work
    /// without an instance, while the instance members bind the same procedures to the object's own
    /// DataSet and DataTable.
    /// </summary>
    public class Dm_Timesheet_Year_Sabbatical_Tmp : GARRERIA.Base.Classes.ObjectBase
    {
        #region "Private Methods"

        /// <summary>
        /// Leave settings live in static fields, so one LoadVariablesStatic call changes them for
        /// every instance and every later static calculation in the process. These two decimals
        /// have no initializer and stay zero until loaded. That makes the basic allowance zero for
        /// rows that have no SB_BASIS_DAY of their own.
        /// </summary>
        static decimal mSABB_TOTAL_DAY_NORMAL;
        static decimal mSABB_TOTAL_DAY_MANAGE;
        static string mMETHODCALCYEARSABBATICAL = string.Empty;
        static string mCALCULATETYPESABBATICAL = string.Empty;
        /// <summary>
        /// These integer settings start from Hr_Default_Values and are replaced by
        /// LoadVariablesStatic. mSTARTSABBATICALDAY is the day that splits a month,
        /// mSTARTSABBATICALMONTH the number of years per seniority step, and mBASIS_REAL the
        /// seniority cap. mSAB_HOURMAX caps leave figures and is off when not positive.
        /// mSAB_HOUR_MONTH_DEFAULT is the floor used by Calc_Sabbatical_Last_Year.
        /// </summary>
        static int mSTARTSABBATICALDAY = Hr_Default_Values.SB_STARTSABBATICALDAY;
        static int mSTARTSABBATICALMONTH = Hr_Default_Values.SB_SAB_STARTSABBATICALMONTH;
        static int mBASIS_REAL = Hr_Default_Values.SB_BASIS_REAL;
        static int mBASIS_DAY = Hr_Default_Values.SB_BASIS_DAY;
        static int mSAB_HOURMAX = Hr_Default_Values.SB_SAB_HOURMAX;
        static int mSAB_HOUR_MONTH_DEFAULT = Hr_Default_Values.SB_SAB_HOUR_MONTH_DEFAULT;
        /// <summary>
        /// Each flag starts as its default integer tested against zero. In CalcSabbatical,
        /// mISJOINING_DATE and mISNONAPPLICAPLE_NEW move the two reference dates to JoiningDate,
        /// mISPERMANENTEXTENSION moves both to EndLastContract, and mISWITHOUTPAY selects the
        /// proportional formula and leaves seniority out of SabbaticalAvailable.
        /// </summary>
        static bool mISJOINING_DATE = Hr_Default_Values.SB_ISJOINING_DATE != 0;
        static bool mISNONAPPLICAPLE_NEW = Hr_Default_Values.SB_ISNONAPPLICAPLE_NEW != 0;
        static bool mISPERMANENTEXTENSION = Hr_Default_Values.SB_ISPERMANENTEXTENSION != 0;
        static bool mISWITHOUTPAY = Hr_Default_Values.SB_ISITHOUTPAY != 0;

        #endregion //"End - Private Methods"

        #region "Protected Methods"

        #endregion //"End - Protected Methods"
        #region "Public Methods"
        /// <summary>
        /// mDay_End, TimeWorkTypeId and ListEmployeeId are the filters read by LoadData and
        /// LoadEmptyData. Field initializers run before the constructor body, so a load triggered
        /// by a constructor always uses today's date and empty strings. To load another date or set
        /// of employees, set these fields and call LoadData again.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;
        public string ListEmployeeId = string.Empty;
        string mSbTypeId = string.Empty;
        public string TimeWorkTypeId = string.Empty;

        /// <summary>
        /// Loads rows first and then registers the field list, so the table is filled with the
        /// default filters.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical_Tmp(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIA.Base.Data.AYRA.TableNames.DM_TIMESHEET_YEAR_SABBATICAL_TMP)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the database call and only registers fields; DataTable is
        /// not assigned here, so LoadData or LoadEmptyData must run before the table is used.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical_Tmp(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIA.Base.Data.AYRA.TableNames.DM_TIMESHEET_YEAR_SABBATICAL_TMP)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }
        static Dm_Timesheet_Year_Sabbatical_Tmp()
        {
        }
        /// <summary>
        /// Set value to Database Field that don't want or don't have to on Record Database.
        /// </summary>
        public override void LoadFields()
        {
            // Describes the columns to the base class through FieldManager. There are 15 fixed
            // fields, then for each index 1 to 12 a decimal SBF_CASH_YEAR field and a DateTime
            // SBF_DATE_YEAR field. Indexes 1 to 6 also get a DateTime SBF_COMPANY_YEAR field, and
            // RECORDSTATUS comes last, 46 entries in all.
            FieldCollection = new List<Base.Systems.FieldInfo>
			{
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.EMPLOYEEID, DbType.String, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.FULLNAME, DbType.String, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.ORGANIZATIONID, DbType.String, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.ORGANIZATIONNAME, DbType.String, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.STATUS, DbType.String, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.EMPLOYEEORGREF, DbType.String, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.GROUPNAME, DbType.String, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.JOBPOSITIONNAME, DbType.String, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.CONTRACTDATEBEGIN, DbType.DateTime, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.PROBATIONENDDATE, DbType.DateTime, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.SB_BASIS_DAY, DbType.Decimal, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.SB_BASIS_REMAINDER, DbType.Decimal, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.SB_NONAPPLICABLE, DbType.Decimal, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.SBF_1COMPANY, DbType.Decimal, false),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.SBF_6COMPANY, DbType.Decimal, false)
			};
            // Each monthly name is the base constant followed by
            // Globals.ObjectConverter.ConvertToString(i), so the table must expose one column per
            // suffix. The company fields stop after the sixth index.
            for (int i = 1; i <= 12; i++)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.SBF_CASH_YEAR + Globals.ObjectConverter.ConvertToString(i), DbType.Decimal, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.SBF_DATE_YEAR + Globals.ObjectConverter.ConvertToString(i), DbType.DateTime, false));
                if (i <= 6)
                {
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.SBF_COMPANY_YEAR + Globals.ObjectConverter.ConvertToString(i), DbType.DateTime, false));
                }
            }
            // RECORDSTATUS is registered through the GetFieldInfo overload without the final flag
            // and then named in ExcludedFieldList, so the base class knows the column but treats
            // it as excluded.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Data.AYRA.FieldNames.RECORDSTATUS, DbType.Int32));
            ExcludedFieldList = GARRERIA.Base.Data.AYRA.FieldNames.RECORDSTATUS;
        }

        public override void LoadData()
        {
            var msg = string.Empty;
            // Loads with isLoadEmpty left at its default, CalcuNoAll. The Boolean result is not
            // examined: only a non-empty msg, whether from the procedure's error code or from a
            // caught exception, turns into a thrown Exception.
            bool loaded = GetUsp_LoadDataTimesheetSabbatical(this.GARRERIAMain, this.mDay_End, this.TableName, this.DataSet, ref msg,
                                                           this.TimeWorkTypeId, this.ListEmployeeId, GARRERIA.Base.Classes.CalcuCollection.CalcuAll);
            if (msg.Length > 0)
            {
                throw new Exception(msg);
            }

            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks the freshly loaded rows Unchanged. Only edits made afterwards, such as those
            // by CalcSabbatical or Calc_Sabbatical_Last_Year, then count as Modified when the
            // static UpdateData picks which rows to send.
            this.DataTable.AcceptChanges();
            LoadOtherDm();
        }
        /// <summary>
        /// Runs the same load as LoadData but passes CalcuAll as isLoadEmpty and skips
        /// AcceptChanges. It also refreshes the static settings before LoadOtherDm, so a later
        /// CalcSabbatical on this table uses current configuration.
        /// </summary>
        public override void LoadEmptyData()
        {
            var msg = string.Empty;
            bool loaded = GetUsp_LoadDataTimesheetSabbatical(this.GARRERIAMain, this.mDay_End, this.TableName, this.DataSet, ref msg,
                this.TimeWorkTypeId, this.ListEmployeeId, GARRERIA.Base.Classes.CalcuCollection.CalcuAll, GARRERIA.Base.Classes.CalcuCollection.CalcuAll);
            if (msg.Length > 0)
            {
                throw new Exception(msg);
            }
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The settings must be loaded here because CalcSabbatical reads the static fields
            // rather than SystemVars for most of its rules.
            LoadVariablesStatic(this.GARRERIAMain);
            LoadOtherDm();
        }

        /// <summary>
        /// lay thong tin
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="dateView"></param>
        /// <param name="tableName"></param>
        /// <param name="dataSet"></param>
        /// <param name="msg"></param>
        /// <param name="listEmployeeId"></param>
        /// <returns></returns>
        public static bool GetUsp_LoadDataTimesheetSabbatical(Base.Systems.GARRERIAMain garreriaMain,
                                                              DateTime dateView,
                                                              string tableName,
                                                              System.Data.DataSet dataSet,
                                                              ref string msg,
                                                              string TimeWorkTypeId,
                                                              string listEmployeeId = "",
                                                              short isCalcAll = GARRERIA.Base.Classes.CalcuCollection.CalcuAll,
                                                              short isLoadEmpty = GARRERIA.Base.Classes.CalcuCollection.CalcuNoAll)
        {
            // Runs P_HRM_INS_USP_LOAD_SABBATICAL as a text command with the user's organization
            // list, employee list, work type, view date, user id and the two mode flags, and fills
            // dataSet under tableName. Returns DEFAULT_YES only when the ERRORCODE output is
            // empty. A non-empty code is copied into msg. On an exception, its message is appended
            // to whatever msg already held.
            try
            {
                string storeName = GARRERIA.Base.Data.AYRA.StoredProcedureNames.P_HRM_INS_USP_LOAD_SABBATICAL;
                System.Data.Common.DbCommand dbCom = garreriaMain.DbMain.GetSqlStringCommand(storeName);
                dbCom.CommandType = System.Data.CommandType.Text;
                garreriaMain.DbMain.AddInParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.USERORGID, DbType.String, garreriaMain.UserInfo.ListPrOrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.LISTEMPLOYEEID, DbType.String, listEmployeeId);
                garreriaMain.DbMain.AddInParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.TIMEWORKTYPEID, DbType.String, TimeWorkTypeId);
                garreriaMain.DbMain.AddInParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.DATEVIEW, DbType.Date, dateView);
                garreriaMain.DbMain.AddInParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.USERID, DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.ISCALCALL, DbType.Int32, isCalcAll);
                garreriaMain.DbMain.AddInParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.ISLOADEMPTY, DbType.Int32, isLoadEmpty);
                garreriaMain.DbMain.AddOutParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.ERRORCODE, DbType.String, 1000);
                // Clears an existing table first, so rows from an earlier call do not mix with the
                // new result when the same DataSet is reused, as CalcSabbaticalService and
                // LoadData do.
                if (dataSet.Tables[tableName] != null)
                {
                    dataSet.Tables[tableName].Clear();
                }
                garreriaMain.DbMain.LoadDataSet(dbCom, dataSet, tableName);
                msg = Globals.ObjectCheck.CheckEquals(dbCom.Parameters[GARRERIA.Base.Data.AYRA.ParameterNames.ERRORCODE].Value.ToString(), string.Empty)
                          ? string.Empty
                          : dbCom.Parameters[GARRERIA.Base.Data.AYRA.ParameterNames.ERRORCODE].Value.ToString();
                if (Globals.ObjectCheck.CheckEquals(msg, string.Empty))
                {
                    return GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES;
                }

                return GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO;
            }
            catch (System.Exception ex)
            {
                msg = msg + ex.Message;
                return GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO;
            }
        }

        /// <summary>
        /// Lấy lịch sử phép cho tổng hợp nghỉ phép khi thêm mới
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="dateView"></param>
        /// <param name="listEmployeeId"></param>
        /// <returns></returns>
        public static System.Data.DataTable GetUsp_LoadDataSabbTN(Base.Systems.GARRERIAMain garreriaMain,
                                                              DateTime dateView,
                                                              string listEmployeeId)
        {
            try
            {
                // Runs USP_LOAD_DATA_SABBTN for the given employees and date and returns the rows
                // as a table named SABBTN, keyed on EmployeeID. The key is what lets
                // DataRowCollection.Find look a row up by employee id. A duplicate EmployeeID in
                // the result makes the PrimaryKey assignment throw.
                var storeName = GARRERIA.Base.Data.AYRA.StoredProcedureNames.USP_LOAD_DATA_SABBTN;
                System.Data.Common.DbCommand dbCom = garreriaMain.DbMain.GetSqlStringCommand(storeName);
                dbCom.CommandType = System.Data.CommandType.Text;
                garreriaMain.DbMain.AddInParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.LISTEMPLOYEEID, DbType.String, listEmployeeId);
                garreriaMain.DbMain.AddInParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.DATEVIEW, DbType.Date, dateView);
                System.Data.DataTable sabbaticalDays = garreriaMain.DbMain.LoadDataTable(dbCom, GARRERIA.Base.Data.AYRA.TableNames.SABBTN);
                sabbaticalDays.PrimaryKey = new System.Data.DataColumn[]
				{
					sabbaticalDays.Columns["EmployeeID"]
				};
                return sabbaticalDays;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the leave settings from SystemVars into the static fields; every conversion runs
        /// on the stored object, so a badly formatted value surfaces here as an exception.
        /// CalcSabbaticalService calls this only when isCalcLeave is set, and LoadEmptyData always
        /// calls it.
        /// </summary>
        public static void LoadVariablesStatic(Base.Systems.GARRERIAMain garreriaMain)
        {
            mSABB_TOTAL_DAY_NORMAL = Convert.ToDecimal(garreriaMain.SystemVars[Hr_Default_Values.SB_SAB_TOTAL_DAY_NORMAL_KEY]);
            mSABB_TOTAL_DAY_MANAGE = Convert.ToDecimal(garreriaMain.SystemVars[Hr_Default_Values.SABBSABB_TOTAL_DAY_MANAGE_KEY]);
            mMETHODCALCYEARSABBATICAL = garreriaMain.SystemVars[Hr_Default_Values.METHOD_CALC_YEAR_SABBATICAL_KEY].ToString();
            // After the configured text substitution, a value longer than five characters loses
            // its first two characters and its last one, and is then trimmed. For a ten-character
            // value, Substring(2, 7) keeps characters three to nine. Values of five characters or
            // fewer are kept unchanged.
            mMETHODCALCYEARSABBATICAL = mMETHODCALCYEARSABBATICAL.Replace(Hr_Default_Values.METHOD_CALC_YEAR_SABBATICAL_OLD_VALUE, Hr_Default_Values.METHOD_CALC_YEAR_SABBATICAL_NEW_VALUE);
            if (mMETHODCALCYEARSABBATICAL.Length > 5)
            {
                mMETHODCALCYEARSABBATICAL = mMETHODCALCYEARSABBATICAL.Substring(2, mMETHODCALCYEARSABBATICAL.Length - 3).Trim();
            }
            mSTARTSABBATICALDAY = GARRERIA.Base.Utilities.Functions.ConvertToInteger(garreriaMain.SystemVars[Hr_Default_Values.SB_STARTSABBATICALDAY_KEY]);
            mSTARTSABBATICALMONTH = GARRERIA.Base.Utilities.Functions.ConvertToInteger(garreriaMain.SystemVars[Hr_Default_Values.SB_SAB_STARTSABBATICALMONTH_KEY]);
            mBASIS_REAL = GARRERIA.Base.Utilities.Functions.ConvertToInteger(garreriaMain.SystemVars[Hr_Default_Values.SB_BASIS_REAL_KEY]);
            mBASIS_DAY = GARRERIA.Base.Utilities.Functions.ConvertToInteger(garreriaMain.SystemVars[Hr_Default_Values.SB_BASIS_DAY_KEY]);
            mSAB_HOURMAX = GARRERIA.Base.Utilities.Functions.ConvertToInteger(garreriaMain.SystemVars[Hr_Default_Values.SB_SAB_HOURMAX_KEY]);
            mSAB_HOUR_MONTH_DEFAULT = GARRERIA.Base.Utilities.Functions.ConvertToInteger(garreriaMain.SystemVars[Hr_Default_Values.SB_SAB_HOUR_MONTH_DEFAULT_KEY]);
            // Convert.ToBoolean accepts only true or false text, ignoring case, and throws
            // FormatException for other strings; a numeric value counts as true when non-zero.
            mISJOINING_DATE = Convert.ToBoolean(garreriaMain.SystemVars[Hr_Default_Values.SB_ISJOINING_DATE_KEY]);
            mISNONAPPLICAPLE_NEW = Convert.ToBoolean(garreriaMain.SystemVars[Hr_Default_Values.SB_ISNONAPPLICAPLE_NEW_KEY]);
            mISPERMANENTEXTENSION = Convert.ToBoolean(garreriaMain.SystemVars[Hr_Default_Values.SB_ISPERMANENTEXTENSION_KEY]);
            mISWITHOUTPAY = Convert.ToBoolean(garreriaMain.SystemVars[Hr_Default_Values.SB_ISITHOUTPAY_KEY]);
            mCALCULATETYPESABBATICAL = garreriaMain.SystemVars[Hr_Default_Values.SB_CALCULATETYPESABBATICAL_KEY].ToString();
        }

        /// <summary>
        /// Tinh so ngay phep nam cua nhan vien den ngay xem
        /// - Phep tham nien cong them theo chu ky nam
        /// - Phep duoc huong, phep con lai, phep thanh toan khi nghi viec
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="dataTable"></param>
        /// <param name="dateView"></param>
        /// <returns></returns>
        public static bool CalcSabbatical(Base.Systems.GARRERIAMain garreriaMain,
                                         System.Data.DataTable dataTable,
                                         DateTime dateView)
        {
            // Recomputes every non-deleted row of dataTable in place for the view date and returns
            // DEFAULT_YES; it never returns failure, so bad data shows up as exceptions. Rows
            // whose StartDate is earlier than dateSabLeaveStar get the full calculation, and all
            // others are zeroed. Every write goes through isUpdateData, so unchanged values do not
            // mark a row Modified and UpdateData does not resend rows whose figures stayed the
            // same.
            decimal total_sabbatical;
            decimal total_basic;

            // A null or empty table returns here, before the first row is read for the shared
            // period dates.
            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                return GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES;
            }

            #region Nạp giá trị hệ thống
            // These three settings are read from SystemVars on each call rather than from the
            // static fields. mCalculatorDay is used as the month of the period start, and mIsJoin
            // selects the formulas based on WorkingMonths.
            int mCalculatorDay = Convert.ToInt16((garreriaMain.SystemVars[Hr_Default_Values.L_CalculatorDay_KEY]).ToString());
            bool mIsJoin = Convert.ToBoolean(garreriaMain.SystemVars[Hr_Default_Values.L_IsJoin_KEY]);
            bool mIsReal = Convert.ToBoolean(garreriaMain.SystemVars[Hr_Default_Values.L_IsReal_KEY]);
            #endregion

            System.Data.DataTable dtSabbTNExcept = Hr_Default_Values.dtSabbTNExcept;
            DateTime dateSabLeaveStar;
            // The period start is built in the view year with mCalculatorDay as its month, so that
            // setting must be a valid month number or the DateTime constructor throws
            // ArgumentOutOfRangeException. dateSabLeaveStar, derived from it, is the cut-off that
            // decides which rows are calculated.
            DateTime day_start = new DateTime(dateView.Year, mCalculatorDay, Data.AppSetting.DEFAULT_FIRST_DAY_OF_MONTH);
            day_start = day_start.AddYears(Data.AppSetting.DEFAULT_NO);
            dateSabLeaveStar = day_start.AddDays(Data.AppSetting.DEFAULT_MINUS_ONE);//Ngày bắt đầu tính phép hoặc khai báo cụ thể
            var dateView_end = dateView.Date; //Ngày đến thời điểm hiện tại
            // date1 (CONTRACTDATEBEGIN) and CalculatorDate (EndDate) come from a single row and
            // serve as the period bounds for all rows, so the procedure must return the same
            // bounds on every row. date1 separates employees who joined before the period from
            // those who joined inside it.
            var date1 = Convert.ToDateTime(dataTable.Rows[Data.AppSetting.DEFAULT_NO][FieldNames.CONTRACTDATEBEGIN]);
            var CalculatorDate = Convert.ToDateTime(dataTable.Rows[Data.AppSetting.DEFAULT_NO]["EndDate"]);
            total_sabbatical = Data.AppSetting.DEFAULT_NO;
            // Assigning column values while enumerating is allowed because no rows are added or
            // removed inside the loop.
            System.Collections.IEnumerator Myenum = dataTable.Rows.GetEnumerator();
            while (Myenum.MoveNext())
            {
                System.Data.DataRow dr = (System.Data.DataRow)Myenum.Current;
                // Deleted rows are skipped because reading their current values would throw
                // DeletedRowInaccessibleException.
                if (dr.RowState != System.Data.DataRowState.Deleted)
                {
                    // dateView_end is reset for each row because the steps below may move it to a
                    // contract date, or back a month, for one employee only.
                    dateView_end = dateView.Date;//Ngày đến thời điểm hiện tại (default)
                    bool isCalculated = false;
                    //Tìm ngày bắt đầu tính phép
                    if (dr["StartDate"] != null)
                        if (dr["StartDate"] != System.DBNull.Value)
                        {
                            day_start = Convert.ToDateTime(dr["StartDate"]);
                            // Only a StartDate earlier than the cut-off enters the full
                            // calculation and sets isCalculated. A DBNull or later StartDate
                            // leaves isCalculated false, and the row is zeroed further down.
                            if (day_start.CompareTo(dateSabLeaveStar) < 0)
                            {
                                //Nhân viên nghỉ việc: tính đến ngày trước ngày nghỉ
                                if (Globals.ObjectCheck.Equals(dr["WorkingStatus"].ToString(), Hr_Default_Values.EMPLOYEE_STATUS))
                                {
                                    // For rows in this working status, the end date becomes
                                    // ContractDate shifted by DEFAULT_MINUS_ONE days, with
                                    // day_start reused as scratch for that value.
                                    day_start = Convert.ToDateTime(dr["ContractDate"]);
                                    day_start = day_start.AddDays(Data.AppSetting.DEFAULT_MINUS_ONE);
                                    dateView_end = day_start.Date;
                                }
                                //Chuyển về cuối tháng trước
                                if (dateView_end.Day < mSTARTSABBATICALDAY)
                                {
                                    // Once the end is moved back, every formula that uses
                                    // dateView_end.Month counts one month fewer for an employee
                                    // whose end falls before the split day.
                                    dateView_end = new DateTime(dateView_end.Year, dateView_end.Month, Data.AppSetting.DEFAULT_FIRST_DAY_OF_MONTH);
                                    dateView_end = dateView_end.AddDays(Data.AppSetting.DEFAULT_MINUS_ONE);
                                }
                                // Precedence of the basic allowance: a non-zero SB_BASIS_DAY on
                                // the row wins. Otherwise, rows whose LoaiToChuc equals
                                // Hr_Organization_Type.Direct take mSABB_TOTAL_DAY_NORMAL, and all
                                // other rows take mSABB_TOTAL_DAY_MANAGE.
                                total_basic = decimal.Zero;
                                //Lấy số phép khai báo mặc định đầu vào
                                if (Convert.ToDecimal(dr[FieldNames.SB_BASIS_DAY]) != decimal.Zero)
                                {
                                    total_basic = Convert.ToDecimal(dr[FieldNames.SB_BASIS_DAY]);
                                }
                                else if (Globals.ObjectCheck.Equals(dr["LoaiToChuc"].ToString(), GARRERIA.Base.Business.Hr_Organization_Type.Direct))
                                {
                                    total_basic = mSABB_TOTAL_DAY_NORMAL;
                                }
                                else
                                {
                                    total_basic = mSABB_TOTAL_DAY_MANAGE;
                                }

                                // d1 decides whether the employee counts as joined before or
                                // inside the period and, in the second case, the month from which
                                // accrual starts. d2 is the base date for seniority. Both start
                                // from StartDate, parsed with the application's culture.
                                DateTime d1 = Convert.ToDateTime(dr["StartDate"], garreriaMain.GARRERIACultureInfo);
                                DateTime d2 = Convert.ToDateTime(dr["StartDate"], garreriaMain.GARRERIACultureInfo);
                                //Tính theo ngày vào làm
                                if (mISJOINING_DATE)
                                {
                                    // The flag checks run in order, so the last one that applies
                                    // wins: a non-null EndLastContract under mISPERMANENTEXTENSION
                                    // overrides both d1 and d2, even after JoiningDate has set
                                    // them.
                                    day_start = Convert.ToDateTime(dr["JoiningDate"], garreriaMain.GARRERIACultureInfo);
                                    d1 = day_start.Date;
                                }
                                if (mISNONAPPLICAPLE_NEW)
                                {
                                    day_start = Convert.ToDateTime(dr["JoiningDate"], garreriaMain.GARRERIACultureInfo);
                                    d2 = day_start.Date;
                                }
                                //Perminant extension
                                if (mISPERMANENTEXTENSION)
                                {
                                    if ((dr["EndLastContract"]) != null)
                                        if ((dr["EndLastContract"] != System.DBNull.Value))
                                        {
                                            day_start = Convert.ToDateTime(dr["EndLastContract"], garreriaMain.GARRERIACultureInfo);
                                            d2 = day_start.Date;
                                            d1 = d2;
                                        }
                                }

                                // Joined before the period start date1: seniority is counted from
                                // d2, and the allowance covers the whole period.
                                if (d1.CompareTo(date1) < 0)
                                {
                                    //Vào làm trước kỳ tính phép
                                    int month_num = CalculateMonthNum(d2, dateView_end, mSTARTSABBATICALDAY);
                                    // Counts completed seniority steps of mSTARTSABBATICALMONTH
                                    // years using integer division, then drops one if the last
                                    // step's anniversary falls after dateView. For example, with
                                    // five-year steps, d2 in September and dateView in March ten
                                    // years later give 10 / 5 = 2. Since d2 plus ten years is
                                    // after dateView, year_num becomes 1. A zero step setting
                                    // throws DivideByZeroException.
                                    int year_num = (dateView.Year - d2.Year) / mSTARTSABBATICALMONTH;
                                    if (d2.AddYears(mSTARTSABBATICALMONTH * year_num) > dateView)
                                    {
                                        year_num -= 1;
                                    }
                                    // When the exception table holds a row for this EmployeeID,
                                    // its TotalMonth replaces the date-based count. Months become
                                    // whole years and then whole steps, both by integer division:
                                    // 130 months with five-year steps gives 130 / 12 = 10, then 10
                                    // / 5 = 2. Rows.Find requires that table to have a primary
                                    // key.
                                    if (dtSabbTNExcept != null)
                                    {
                                        if (dtSabbTNExcept.Rows.Count > 0)
                                        {
                                            System.Data.DataRow drSabbTN = dtSabbTNExcept.Rows.Find(dr["EmployeeID"].ToString());
                                            if (drSabbTN != null)
                                            {
                                                year_num = Convert.ToInt32(drSabbTN["TotalMonth"]) / 12 / mSTARTSABBATICALMONTH;
                                            }
                                        }
                                    }
                                    // Seniority is capped at mBASIS_REAL, and the capped value is
                                    // also what SeniorityYear stores.
                                    if (year_num > mBASIS_REAL)
                                    {
                                        year_num = mBASIS_REAL;
                                    }
                                    if (isUpdateData(dr["SeniorityYear"], year_num))
                                    {
                                        dr["SeniorityYear"] = year_num;
                                    }
                                    // With mIsJoin, the yearly figure is basic plus seniority, and
                                    // the accrued figure is that amount pro-rated by
                                    // WorkingMonths. For 12 basic days, 2 seniority days and 6
                                    // working months, (12 + 2) / 12 * 6 = 7 goes to Round_05, and
                                    // SabbaticalYear becomes 14.
                                    if (mIsJoin)
                                    {
                                        total_sabbatical = Functions.Round_05((total_basic + year_num) / 12 * Convert.ToDecimal(dr["WorkingMonths"]));
                                        if (isUpdateData(dr["SabbaticalCurrent"], total_sabbatical))
                                        {
                                            dr["SabbaticalCurrent"] = total_sabbatical;
                                        }
                                        total_sabbatical = total_basic + year_num;
                                        if (isUpdateData(dr["SabbaticalYear"], total_sabbatical))
                                        {
                                            dr["SabbaticalYear"] = total_sabbatical;
                                        }
                                    }
                                    else if (mISWITHOUTPAY)
                                    {
                                        // Proportional formula. wD is the number of months from
                                        // the period start month to the end month; it becomes zero
                                        // when the end falls in an earlier year than dateView, and
                                        // a zero is then raised to one. hW is the number of months
                                        // after the period start month. A period start day before
                                        // mSTARTSABBATICALDAY adds one to both. For a January
                                        // period start on day 1, a split day of 15 and a September
                                        // end: wD = 8 + 1 = 9 and hW = 11 + 1 = 12.
                                        DateTime dd = date1;
                                        decimal wD = dateView_end.Month - dd.Month;
                                        if (dateView_end.Year < dateView.Year)
                                            wD = decimal.Zero;
                                        if (wD == decimal.Zero)
                                            wD = 1 + wD;
                                        decimal hW = 12 - dd.Month;
                                        if (dd.Day < mSTARTSABBATICALDAY)
                                        {
                                            wD = wD + decimal.One;
                                            hW = hW + decimal.One;
                                        }
                                        // ii counts months from d2 to the first of the month after
                                        // d2's month, placed in the end year; jj counts months
                                        // from d2 to the period end CalculatorDate.
                                        DateTime dm = d2;
                                        int mm = dateView_end.Year;
                                        day_start = d2.AddMonths(Data.AppSetting.DEFAULT_ONE);
                                        int ii = CalculateMonthNum(dm, new DateTime(mm, day_start.Month, Data.AppSetting.DEFAULT_FIRST_DAY_OF_MONTH), mSTARTSABBATICALDAY);
                                        int jj = CalculateMonthNum(d2, CalculatorDate, mSTARTSABBATICALDAY);
                                        // month_num, ii and jj become seniority fractions by
                                        // dividing by the number of months in one step: with
                                        // five-year steps, 30 months gives 30 / 60 = 0.5.
                                        decimal iW = (decimal)month_num / (12 * mSTARTSABBATICALMONTH);
                                        decimal jW = (decimal)ii / (12 * mSTARTSABBATICALMONTH);
                                        decimal kW = (decimal)jj / (12 * mSTARTSABBATICALMONTH);
                                        if (dateView_end.CompareTo(date1) <= 0)
                                        {
                                            if (isUpdateData(dr["SabbaticalCurrent"], 0))
                                            {
                                                dr["SabbaticalCurrent"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            // Accrued leave is the basic allowance spread over the
                                            // months up to the end month, plus iW weighted by wD.
                                            // For 12 basic days, end month 9, iW 0.5 and wD 9: 12
                                            // / 12 * 9 + 0.5 * 9 / 12 = 9.375 before Round_05. A
                                            // row whose end is not after date1 gets zero instead.
                                            total_sabbatical = Functions.Round_05(total_basic / 12 * dateView_end.Month + iW * wD / 12);
                                            if (isUpdateData(dr["SabbaticalCurrent"], total_sabbatical))
                                            {
                                                dr["SabbaticalCurrent"] = total_sabbatical;
                                            }
                                        }
                                        // The yearly figure weights jW by 12 - hW months and kW by
                                        // hW months. With 12 basic days, jW 0.5, kW 0.6 and hW 12:
                                        // 12 + 0 + 0.6 = 12.6 before Round_05.
                                        total_sabbatical = Functions.Round_05(total_basic + jW * (12 - hW) / 12 + kW * hW / 12);
                                        if (isUpdateData(dr["SabbaticalYear"], total_sabbatical))
                                        {
                                            dr["SabbaticalYear"] = total_sabbatical;
                                        }
                                    }
                                    else
                                    {
                                        // Default formula: accrued leave is the basic allowance
                                        // spread over the months up to the end month, or zero when
                                        // the end is not after date1. With 12 basic days and a
                                        // September end this gives 12 / 12 * 9 = 9 before
                                        // Round_05. The yearly figure adds the seniority days
                                        // directly.
                                        if (dateView_end.CompareTo(date1) <= 0)
                                        {
                                            if (isUpdateData(dr["SabbaticalCurrent"], 0))
                                            {
                                                dr["SabbaticalCurrent"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            total_sabbatical = Functions.Round_05(total_basic / 12 * dateView_end.Month);
                                            if (isUpdateData(dr["SabbaticalCurrent"], total_sabbatical))
                                            {
                                                dr["SabbaticalCurrent"] = total_sabbatical;
                                            }
                                        }
                                        total_sabbatical = total_basic + year_num;
                                        if (isUpdateData(dr["SabbaticalYear"], total_sabbatical))
                                        {
                                            dr["SabbaticalYear"] = total_sabbatical;
                                        }
                                    }
                                }
                                else
                                {
                                    //Vào làm trong kỳ tính phép
                                    if (isUpdateData(dr["SeniorityYear"], 0))
                                    {
                                        // Employees who joined inside the period get no seniority,
                                        // and their allowance counts only from d1's month onward.
                                        dr["SeniorityYear"] = 0;
                                    }
                                    // A joiner before the start day, or on it for NORRODOR, earns
                                    // the join month too. For example, joining in April with 12
                                    // basic days gives (12 - 4 + 1) * 12 / 12 = 9, and joining
                                    // later in the month gives 8.
                                    if (d1.Day < mSTARTSABBATICALDAY || (d1.Day <= mSTARTSABBATICALDAY && garreriaMain.Customer == CustomerCollection.NORRODOR))
                                    {
                                        total_sabbatical = Functions.Round_05((12 - d1.Month + 1) * total_basic / 12);
                                        if (isUpdateData(dr["SabbaticalYear"], total_sabbatical))
                                        {
                                            dr["SabbaticalYear"] = total_sabbatical;
                                        }
                                        if (mIsJoin)
                                        {
                                            total_sabbatical = Functions.Round_05(Convert.ToDecimal(dr["SabbaticalYear"]) / 12 * Convert.ToDecimal(dr["WorkingMonths"]));
                                            if (isUpdateData(dr["SabbaticalCurrent"], total_sabbatical))
                                            {
                                                dr["SabbaticalCurrent"] = total_sabbatical;
                                            }
                                        }
                                        else if (dateView_end.CompareTo(date1) <= 0)
                                        {
                                            if (isUpdateData(dr["SabbaticalCurrent"], 0))
                                            {
                                                dr["SabbaticalCurrent"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            total_sabbatical = Functions.Round_05(total_basic / 12 * (dateView_end.Month - d1.Month + 1));
                                            if (isUpdateData(dr["SabbaticalCurrent"], total_sabbatical))
                                            {
                                                dr["SabbaticalCurrent"] = total_sabbatical;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        total_sabbatical = Functions.Round_05((12 - d1.Month) * total_basic / 12);
                                        if (isUpdateData(dr["SabbaticalYear"], total_sabbatical))
                                        {
                                            dr["SabbaticalYear"] = total_sabbatical;
                                        }
                                        if (mIsJoin)
                                        {
                                            // With mIsJoin, a value of one in the row's Month
                                            // column for the join month (Month1 to Month12) adds
                                            // one day back to the yearly figure before it is
                                            // pro-rated. The column must exist for that month
                                            // number.
                                            if (Convert.ToDecimal(dr["Month" + d1.Month.ToString()]) == decimal.One)
                                            {
                                                if (isUpdateData(dr["SabbaticalYear"], total_sabbatical + decimal.One))
                                                {
                                                    dr["SabbaticalYear"] = total_sabbatical + decimal.One;
                                                }
                                            }
                                            // Reads SabbaticalYear back from the row, so it sees
                                            // the value just stored, including any extra day.
                                            // isUpdateData skips the write only when the row
                                            // already held that same value.
                                            total_sabbatical = Functions.Round_05(Convert.ToDecimal(dr["SabbaticalYear"]) / 12 * Convert.ToDecimal(dr["WorkingMonths"]));
                                            if (isUpdateData(dr["SabbaticalCurrent"], total_sabbatical))
                                            {
                                                dr["SabbaticalCurrent"] = total_sabbatical;
                                            }
                                        }
                                        else
                                        {
                                            // Without mIsJoin, accrual runs from the join month to
                                            // the end month: joining in April with 12 basic days
                                            // and a September end gives 12 / 12 * (9 - 4) = 5
                                            // before Round_05.
                                            total_sabbatical = Functions.Round_05(total_basic / 12 * (dateView_end.Month - d1.Month));
                                            if (isUpdateData(dr["SabbaticalCurrent"], total_sabbatical))
                                            {
                                                dr["SabbaticalCurrent"] = total_sabbatical;
                                            }
                                        }
                                    }
                                }

                                #region "Tính số phép còn lại"
                                // The yearly figure then gains the BasisDay carry-in and loses
                                // SabbaticalMinus, for example 12 + 3 - 1 = 14. Every branch above
                                // writes SabbaticalYear first, so repeated runs do not pile up.
                                total_sabbatical = Convert.ToDecimal(dr["SabbaticalYear"]) + Convert.ToDecimal(dr["BasisDay"]) - Convert.ToDecimal(dr["SabbaticalMinus"]);
                                if (isUpdateData(dr["SabbaticalYear"], total_sabbatical))
                                {
                                    dr["SabbaticalYear"] = total_sabbatical;
                                }
                                // With mISWITHOUTPAY, available leave is carry-in plus accrued
                                // minus deductions. Otherwise seniority days are added as well,
                                // for example 3 + 9 + 2 - 1 = 13.
                                if (mISWITHOUTPAY)
                                {
                                    total_sabbatical = Convert.ToDecimal(dr["BasisDay"]) + Convert.ToDecimal(dr["SabbaticalCurrent"]) - Convert.ToDecimal(dr["SabbaticalMinus"]);
                                    if (isUpdateData(dr["SabbaticalAvailable"], total_sabbatical))
                                    {
                                        dr["SabbaticalAvailable"] = total_sabbatical;
                                    }
                                }
                                else
                                {
                                    total_sabbatical = Convert.ToDecimal(dr["BasisDay"]) + Convert.ToDecimal(dr["SabbaticalCurrent"]) + Convert.ToDecimal(dr["SeniorityYear"]) - Convert.ToDecimal(dr["SabbaticalMinus"]);
                                    if (isUpdateData(dr["SabbaticalAvailable"], total_sabbatical))
                                    {
                                        dr["SabbaticalAvailable"] = total_sabbatical;
                                    }
                                }
                                // Remaining leave is available minus used and paid, plus
                                // adjustments: 13 - 4 - 0 + 1 = 10. It is recomputed after the cap
                                // below, and for rows in the leaving status it is the amount paid
                                // out.
                                total_sabbatical = Convert.ToDecimal(dr["SabbaticalAvailable"]) - Convert.ToDecimal(dr["SabbaticalUsed"]) - Convert.ToDecimal(dr["SabbaticalPaid"]) + Convert.ToDecimal(dr["SabbaticalAdjust"]);
                                if (isUpdateData(dr["SabbaticalRemain"], total_sabbatical))
                                {
                                    dr["SabbaticalRemain"] = total_sabbatical;
                                }
                                #endregion
                                dr.EndEdit();
                                isCalculated = true;
                            }
                        }

                    // Rows without a StartDate, or starting on or after dateSabLeaveStar, land
                    // here. Every entitlement figure is zeroed, and since paid has just been
                    // cleared, the remainder becomes minus the used leave, so 2 used days give -2;
                    // SabbaticalAdjust is not added on this path.
                    if (!isCalculated)
                    {
                        //Không thuộc kỳ tính phép
                        if (isUpdateData(dr["SeniorityYear"], 0))
                        {
                            dr["SeniorityYear"] = 0;
                        }
                        if (isUpdateData(dr["SabbaticalYear"], 0))
                        {
                            dr["SabbaticalYear"] = 0;
                        }
                        if (isUpdateData(dr["SabbaticalCurrent"], 0))
                        {
                            dr["SabbaticalCurrent"] = 0;
                        }
                        if (isUpdateData(dr["BasisDay"], 0))
                        {
                            dr["BasisDay"] = 0;
                        }
                        if (isUpdateData(dr["SabbaticalMinus"], 0))
                        {
                            dr["SabbaticalMinus"] = 0;
                        }
                        if (isUpdateData(dr["SabbaticalPaid"], 0))
                        {
                            dr["SabbaticalPaid"] = 0;
                        }
                        if (isUpdateData(dr["SabbaticalPayOff"], 0))
                        {
                            dr["SabbaticalPayOff"] = 0;
                        }
                        if (isUpdateData(dr["SabbaticalAvailable"], 0))
                        {
                            dr["SabbaticalAvailable"] = 0;
                        }
                        total_sabbatical = Convert.ToDecimal(dr["SabbaticalAvailable"]) - Convert.ToDecimal(dr["SabbaticalUsed"]) - Convert.ToDecimal(dr["SabbaticalPaid"]);
                        if (isUpdateData(dr["SabbaticalRemain"], total_sabbatical))
                        {
                            dr["SabbaticalRemain"] = total_sabbatical;
                        }
                    }

                    #region "Giới hạn số phép"
                    // The cap applies only when mSAB_HOURMAX is positive, and it clamps the
                    // yearly, accrued and available figures separately. With a cap of 14,
                    // available 16, used 3, paid 0 and adjust 1, available becomes 14 and the
                    // remainder 14 - 3 - 0 + 1 = 12. Rows from the zeroing path are also
                    // recomputed here, this time with SabbaticalAdjust included.
                    if (mSAB_HOURMAX > 0)
                    {
                        if (Convert.ToDecimal(dr["SabbaticalYear"]) > mSAB_HOURMAX)
                        {
                            total_sabbatical = mSAB_HOURMAX;
                            if (isUpdateData(dr["SabbaticalYear"], total_sabbatical))
                            {
                                dr["SabbaticalYear"] = total_sabbatical;
                            }
                        }
                        if (Convert.ToDecimal(dr["SabbaticalCurrent"]) > mSAB_HOURMAX)
                        {
                            total_sabbatical = mSAB_HOURMAX;
                            if (isUpdateData(dr["SabbaticalCurrent"], total_sabbatical))
                            {
                                dr["SabbaticalCurrent"] = total_sabbatical;
                            }
                        }
                        if (Convert.ToDecimal(dr["SabbaticalAvailable"]) > mSAB_HOURMAX)
                        {
                            total_sabbatical = mSAB_HOURMAX;
                            if (isUpdateData(dr["SabbaticalAvailable"], total_sabbatical))
                            {
                                dr["SabbaticalAvailable"] = total_sabbatical;
                            }
                        }
                        total_sabbatical = Convert.ToDecimal(dr["SabbaticalAvailable"]) - Convert.ToDecimal(dr["SabbaticalUsed"]) - Convert.ToDecimal(dr["SabbaticalPaid"]) + Convert.ToDecimal(dr["SabbaticalAdjust"]);
                        if (isUpdateData(dr["SabbaticalRemain"], total_sabbatical))
                        {
                            dr["SabbaticalRemain"] = total_sabbatical;
                        }
                    }
                    #endregion

                    #region "Thanh toán phép khi nghỉ việc"
                    // A row whose WorkingStatus equals EMPLOYEE_STATUS and whose remainder is
                    // non-zero has that remainder paid out. Remain 4 and paid 2 become pay-off 4,
                    // paid 6 and remain 0. All other rows end with pay-off and paid set to zero.
                    if (Globals.ObjectCheck.Equals(dr["WorkingStatus"].ToString(), Hr_Default_Values.EMPLOYEE_STATUS)
                        && Convert.ToDecimal(dr["SabbaticalRemain"]) != decimal.Zero)
                    {
                        total_sabbatical = Convert.ToDecimal(dr["SabbaticalRemain"]);
                        if (isUpdateData(dr["SabbaticalPayOff"], total_sabbatical))
                        {
                            dr["SabbaticalPayOff"] = total_sabbatical;
                        }
                        total_sabbatical = Convert.ToDecimal(dr["SabbaticalRemain"]) + Convert.ToDecimal(dr["SabbaticalPaid"]);
                        if (isUpdateData(dr["SabbaticalPaid"], total_sabbatical))
                        {
                            dr["SabbaticalPaid"] = total_sabbatical;
                        }
                        if (isUpdateData(dr["SabbaticalRemain"], 0))
                        {
                            dr["SabbaticalRemain"] = 0;
                        }
                    }
                    else
                    {
                        if (isUpdateData(dr["SabbaticalPayOff"], 0))
                        {
                            dr["SabbaticalPayOff"] = 0;
                        }
                        if (isUpdateData(dr["SabbaticalPaid"], 0))
                        {
                            dr["SabbaticalPaid"] = 0;
                        }
                    }
                    #endregion

                    // The total is the yearly figure less SabbaticalCut plus SabbaticalAdjust, for
                    // example 14 - 2 + 1 = 13. It is computed after capping, so it uses the capped
                    // yearly value.
                    total_sabbatical = Convert.ToDecimal(dr["SabbaticalYear"]) - Convert.ToDecimal(dr["SabbaticalCut"]) + Convert.ToDecimal(dr["SabbaticalAdjust"]);
                    if (isUpdateData(dr["SabbaticalTotal"], total_sabbatical))
                    {
                        dr["SabbaticalTotal"] = total_sabbatical;
                    }
                    dr.EndEdit();
                }
            }
            return GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES;
        }
        /// <summary>
        /// Serv update phep
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="dateView"></param>
        /// <param name="ParaSQL"></param>
        /// <param name="dataSet"></param>
        /// <param name="msg"></param>
        /// <param name="timeWorkTypeId"></param>
        /// <param name="listEmployeeId"></param>
        /// <param name="isCalcAll"></param>
        /// <param name="isCalcLeave"></param>
        /// <returns></returns>
        public static bool CalcSabbaticalService(Base.Systems.GARRERIAMain garreriaMain,
                                                  DateTime dateView,
                                                  System.Collections.Hashtable ParaSQL,
                                                  System.Data.DataSet dataSet,
                                                  ref string msg,
                                                  string timeWorkTypeId,
                                                  string listEmployeeId,
                                                  short isCalcAll = GARRERIA.Base.Classes.CalcuCollection.CalcuAll,
                                                  bool isCalcLeave = GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO)
        {
            // The requested date is moved only for customers other than NORRODOR, and only within
            // the server's current year. FUTURE raises it to today, PRESENT always uses today, and
            // PAST lowers it to today.
            if ((garreriaMain.Customer != CustomerCollection.NORRODOR))
            {
                DateTime dateViewDB = Functions.GetShortDateTimeServer(garreriaMain);
                //Xac dinh ngay tinh phep theo kieu tinh: hien tai, tuong lai, qua khu
                if (dateView.Year == dateViewDB.Year)
                {
                    if (Globals.ObjectCheck.Equals(mCALCULATETYPESABBATICAL, CalcuTypeSabbatical.FUTURE))
                    {
                        if (dateView.CompareTo(dateViewDB) < Data.AppSetting.DEFAULT_NO)
                            dateView = dateViewDB;
                    }
                    else if (Globals.ObjectCheck.Equals(mCALCULATETYPESABBATICAL, CalcuTypeSabbatical.PRESENT))
                    {
                        dateView = dateViewDB;
                    }
                    else if (Globals.ObjectCheck.Equals(mCALCULATETYPESABBATICAL, CalcuTypeSabbatical.PAST))
                    {
                        if (dateView.CompareTo(dateViewDB) > Data.AppSetting.DEFAULT_NO)
                            dateView = dateViewDB;
                    }
                }

            }

            // Batch entry point: loads rows into a table named after
            // DM_TIMESHEET_YEAR_SABBATICAL_TMP inside dataSet (created when null), recalculates
            // them, runs the configured form calculation and saves the changes. It returns
            // DEFAULT_NO with msg set when the load, the form calculation or the save fails. An
            // empty result returns DEFAULT_YES without calculating or saving.
            string storeTmp = GARRERIA.Base.Data.AYRA.TableNames.DM_TIMESHEET_YEAR_SABBATICAL_TMP;
            // formCode selects which configured form calculation Functions.CheckSysFormCalculation
            // applies to the table after CalcSabbatical.
            string formCode = "RIBBONHRM_SABBATICAL_CALCULATION_V2";

            #region DataSet
            // With isCalcLeave, the call does nothing and returns DEFAULT_YES unless the weekly
            // setting is on; when it is on, the static settings are refreshed first. Without
            // isCalcLeave the static settings are used as they stand, so they must already have
            // been loaded through LoadVariablesStatic or LoadEmptyData.
            if (isCalcLeave)
            {
                //Nạp giá trị hệ thống
                if (!Convert.ToBoolean(garreriaMain.SystemVars[Hr_Default_Values.SB_SAB_ISWEEKLY_KEY]))
                {
                    return GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES;
                }
                LoadVariablesStatic(garreriaMain);
            }

            if (dataSet == null)
            {
                dataSet = new System.Data.DataSet();
            }
            // Loads using the caller's isCalcAll and CalcuNoAll as isLoadEmpty. The table is
            // cleared inside that call, so a DataSet from an earlier run can be reused without
            // duplicated rows.
            if (!GetUsp_LoadDataTimesheetSabbatical(garreriaMain, dateView, storeTmp, dataSet, ref msg,
                timeWorkTypeId, listEmployeeId, isCalcAll, GARRERIA.Base.Classes.CalcuCollection.CalcuNoAll))
            {
                return GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO;
            }
            if (dataSet.Tables[storeTmp].Rows.Count > 0)
            {
                // CalcSabbatical changes the loaded rows in place; any exception it throws leaves
                // this method before anything is saved.
                bool isRe = CalcSabbatical(garreriaMain, dataSet.Tables[storeTmp], dateView);
                // When the caller supplies no parameters, they are built from the first row:
                // StartDate and EndDate as MM/dd/yyyy text, the end year and month, the employee
                // list through Functions.PopulateString, and the same list again as GroupIds.
                // Every value except ListEmployeeId is wrapped between two = characters. The / in
                // the date format is replaced by the current culture's date separator.
                if (ParaSQL == null)
                {
                    ParaSQL = new System.Collections.Hashtable();
                    ParaSQL.Add("StartDate", string.Concat("=", Convert.ToDateTime(dataSet.Tables[storeTmp].Rows[0][FieldNames.CONTRACTDATEBEGIN]).ToString(@"MM/dd/yyyy"), "="));
                    ParaSQL.Add("EndDate", string.Concat("=", Convert.ToDateTime(dataSet.Tables[storeTmp].Rows[0]["EndDate"]).ToString(@"MM/dd/yyyy"), "="));
                    ParaSQL.Add("Y", string.Concat("=", Convert.ToDateTime(dataSet.Tables[storeTmp].Rows[0]["EndDate"]).Year.ToString(), "="));
                    ParaSQL.Add("M", string.Concat("=", Convert.ToDateTime(dataSet.Tables[storeTmp].Rows[0]["EndDate"]).Month.ToString(), "="));
                    ParaSQL.Add("ListEmployeeId", Functions.PopulateString(listEmployeeId));
                    ParaSQL.Add("GroupIds", string.Concat("=", listEmployeeId, "="));
                }
                // A failed form calculation returns DEFAULT_NO before UpdateData runs, so no row
                // is saved in that case.
                if (!Functions.CheckSysFormCalculation(
                                                       garreriaMain,
                                                       formCode,
                                                       ParaSQL,
                                                       dataSet.Tables[storeTmp],
                                                       GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES == GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO,
                                                       GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES == GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO, ref msg,
                                                       AppForms.Module_HRMFT))
                {
                    return GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO;
                }

                // Only the rows left Modified by CalcSabbatical or by the form calculation reach
                // the database here.
                if (!UpdateData(garreriaMain, dataSet.Tables[storeTmp], ref msg))
                {
                    return GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO;
                }
            }
            #endregion
            return GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES;
        }

        /*
         * Kiểm tra giá trị có thay đổi
         */
        private static bool isUpdateData(object oldValue,
                                            object newValue)
        {
            // Compares both values as decimals, so 5 and 5.0 count as equal and a null counts as
            // zero, while a DBNull value makes Convert.ToDecimal throw InvalidCastException.
            // Because CalcSabbatical puts every assignment behind this check, rows whose figures
            // did not change keep their Unchanged state.
            if (Convert.ToDecimal(oldValue) != Convert.ToDecimal(newValue))
            {
                return GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES;
            }

            return GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO;
        }

        #region UpdateData

        /// <summary>
        /// Saves the Modified rows of tblUpdate in one stored procedure call. Returns DEFAULT_YES
        /// on success or when there is nothing to send; added, deleted and unchanged rows are not
        /// sent. On failure, msg holds the procedure's ERRORCODE or the exception message, and
        /// exceptions are also logged.
        /// </summary>
        public static bool UpdateData(GARRERIA.Base.Systems.GARRERIAMain garreriaMain,
            System.Data.DataTable tblUpdate, ref string msg)
        {
            try
            {
                msg = string.Empty;
                if (tblUpdate.Rows.Count > 0)
                {
                    DateTime dateServer;
                    dateServer = Functions.GetDateTimeServer(garreriaMain);
                    #region " Make record edit temp "
                    // The table returned by the USPINSRECORDEDITTEMP command holds the rows to
                    // send, and its columns decide which fields are copied from each edited row.
                    var storeTmp = GARRERIA.Base.Data.AYRA.TableNames.USPINSRECORDEDITTEMP;
                    System.Data.Common.DbCommand dbCom = garreriaMain.DbMain.GetSqlStringCommand(storeTmp);
                    System.Data.DataTable dtEditTemp = garreriaMain.DbMain.LoadDataTable(dbCom, TableNames.RECORDEDITTEMP);
                    foreach (System.Data.DataRow dr in tblUpdate.Rows)
                    {
                        if (dr.RowState == System.Data.DataRowState.Modified)
                        {
                            System.Data.DataRow dr1 = dtEditTemp.NewRow();
                            foreach (System.Data.DataColumn col in dtEditTemp.Columns)
                            {
                                // Copies values by column name, so every column of the edit table
                                // must exist in tblUpdate or the indexer throws ArgumentException.
                                // CREATEDBY and CREATEDDATE are then overwritten with the current
                                // user and the server time read once before the loop, so all rows
                                // share one timestamp.
                                dr1[col.ColumnName] = dr[col.ColumnName];
                                if (Globals.ObjectCheck.Equals(col.ColumnName, GARRERIA.Base.Data.AYRA.FieldNames.CREATEDBY))
                                {
                                    dr1[col.ColumnName] = garreriaMain.UserInfo.UserID;
                                }
                                else if (Globals.ObjectCheck.Equals(col.ColumnName, GARRERIA.Base.Data.AYRA.FieldNames.CREATEDDATE))
                                {
                                    dr1[col.ColumnName] = dateServer;
                                }
                            }
                            dr1.EndEdit();
                            dtEditTemp.Rows.Add(dr1);
                        }
                    }
                    #endregion
                    #region " Execute Store record edit temp "
                    try
                    {
                        if (dtEditTemp.Rows.Count > 0)
                        {
                            // Connection encryption is switched on only around this call and
                            // switched back off in the finally block, whether the call succeeds,
                            // returns an error code or throws.
                            garreriaMain.SetConnectionEncryption(GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES);
                            storeTmp = GARRERIA.Base.Data.AYRA.StoredProcedureNames.P_HRM_INS_USP_RECORDEDITTEMP;
                            dbCom = garreriaMain.DbMain.GetSqlStringCommand(storeTmp);
                            dbCom.CommandType = System.Data.CommandType.StoredProcedure;
                            // The edit table goes to SQL Server as a structured, table-valued
                            // parameter named by TableNames.RECORDEDITTEMP, so its columns must
                            // match the table type the procedure declares.
                            int i = dbCom.Parameters.Add(new System.Data.SqlClient.SqlParameter(GARRERIA.Base.Data.AYRA.TableNames.RECORDEDITTEMP, dtEditTemp)
                            {
                                SqlDbType = System.Data.SqlDbType.Structured
                            });
                            garreriaMain.DbMain.AddOutParameter(dbCom, GARRERIA.Base.Data.AYRA.ParameterNames.ERRORCODE, DbType.String, 1000);
                            int res = garreriaMain.DbMain.ExecuteNonQuery(dbCom);
                            // An empty ERRORCODE means success; any other text stays in msg and
                            // the method returns DEFAULT_NO.
                            msg = dbCom.Parameters[GARRERIA.Base.Data.AYRA.ParameterNames.ERRORCODE].Value.ToString();
                            if (Globals.ObjectCheck.Equals(msg, string.Empty))
                            {
                                return GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES;
                            }
                            else
                            {
                                return GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Base.Systems.ExceptionManager.SaveLogError("clsDM_TIMESHEET_YEAR_SABBATICAL_TMP::UpdateData::", ex);
                        msg = ex.Message;
                        return GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO;
                    }
                    finally
                    {
                        garreriaMain.SetConnectionEncryption(GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO);
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                Base.Systems.ExceptionManager.SaveLogError("clsDM_TIMESHEET_YEAR_SABBATICAL_TMP::UpdateData::", ex);
                msg = ex.Message;
                return GARRERIA.Base.Classes.DefaultValue.DEFAULT_NO;
            }
            // Reached when tblUpdate has no rows or none of them was Modified.
            return GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES;
        }
        #endregion

        /// <summary>
        /// Tinh so thang giua hai ngay, theo ngay bat dau tinh phep trong thang
        /// </summary>
        /// <param name="start_date">Ngay bat dau</param>
        /// <param name="end_date">Ngay ket thuc</param>
        /// <param name="day_num">Ngay bat dau tinh phep trong thang</param>
        /// <returns></returns>
        private static int CalculateMonthNum(DateTime start_date, DateTime end_date, int day_num)
        {
            // Counts the months between two dates when each month is split at day_num; an end not
            // after the start gives zero. Otherwise the calendar-month difference is reduced by
            // DEFAULT_ONE, and DEFAULT_ONE is added back once if the start day is before day_num
            // or, failing that, if the end day is after day_num. The else ensures at most one
            // month is added back.
            if (end_date.CompareTo(start_date) <= 0)
            {
                return 0;
            }
            //Số tháng
            int month_num = end_date.Year * Data.AppSetting.DEFAULT_TWELVE + end_date.Month - (start_date.Year * Data.AppSetting.DEFAULT_TWELVE + start_date.Month) - Data.AppSetting.DEFAULT_ONE;
            if (start_date.Day < day_num)
            {
                month_num = month_num + Data.AppSetting.DEFAULT_ONE;
            }
            else if (end_date.Day > day_num)
            {
                month_num = month_num + Data.AppSetting.DEFAULT_ONE;
            }
            return month_num;
        }

        /// <summary>
        /// Adds the tables used alongside this data to the DataSet when they are missing. One is a
        /// copy of the organization table, since a DataTable can belong to only one DataSet and the
        /// copy leaves the shared one untouched. The other is a localized table loaded through
        /// TableManager for PR_HR_CONTRACT keyed on EMPLOYEEID. The IndexOf checks stop repeated
        /// calls from adding a table twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Data.AYRA.TableNames.ORGANIZATION) < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Data.AYRA.TableNames.DM_TIMESHEET_YEAR_SABBATICAL_TMP) < 0)
            {
                System.Data.DataTable dtSbTmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.Data.AYRA.TableNames.DM_TIMESHEET_YEAR_SABBATICAL_TMP,
                GARRERIA.Base.Data.AYRA.TableNames.PR_HR_CONTRACT, GARRERIA.Base.Data.AYRA.FieldNames.EMPLOYEEID);
            }
        }

        /// <summary>
        /// Tổng hợp nghỉ phép
        /// </summary>
        /// <param name="start_date"></param>
        /// <param name="end_date"></param>
        /// <returns></returns>
        public bool Calc_Sabbatical_Last_Year(DateTime start_date, DateTime end_date)
        {
            // Loads leave history for the given range into TMP_SABHISTORY and sets each employee's
            // BasisDay carry-in from it. BasisReal is used when it reaches
            // mSAB_HOUR_MONTH_DEFAULT; otherwise that default acts as a floor. With a default of
            // 5, BasisReal 3 gives 5 and BasisReal 8 gives 8. Employees without a history row keep
            // their BasisDay, and the method returns DEFAULT_YES in every case.
            var strsql = string.Empty;
            string[] ss = new string[5];
            ss[0] = GARRERIA.Base.Data.AYRA.StoredProcedureNames.P_HRM_INS_USP_LOADTIMESHEETSABHISTORY;
            ss[1] = GARRERIAMain.BuildParameterName(GARRERIA.Base.Data.AYRA.FieldNames.STARTDATE);
            ss[2] = GARRERIA.Base.Data.AYRA.StoredProcedureNames.USP_LOADTIMESHEETSABHISTORY;
            ss[3] = GARRERIAMain.BuildParameterName(GARRERIA.Base.Data.AYRA.FieldNames.ENDDATE);
            ss[4] = GARRERIA.Base.Data.AYRA.StoredProcedureNames.USP_LOADTIMESHEETSABHISTORY;

            // The command text is the five entries of ss joined together, procedure names and
            // built parameter names, and the two dates are bound as parameters named after
            // STARTDATE and ENDDATE.
            strsql = string.Concat(ss);
            System.Data.Common.DbCommand myCom = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(myCom, GARRERIA.Base.Data.AYRA.FieldNames.STARTDATE, DbType.Date, start_date.AddYears(Data.AppSetting.DEFAULT_NO));
            GARRERIAMain.DbMain.AddInParameter(myCom, GARRERIA.Base.Data.AYRA.FieldNames.ENDDATE, DbType.Date, end_date.AddYears(Data.AppSetting.DEFAULT_NO));
            GARRERIAMain.DbMain.LoadDataSet(myCom, DataSet, GARRERIA.Base.Data.AYRA.TableNames.TMP_SABHISTORY);

            System.Data.DataTable dt_tmp = DataSet.Tables[GARRERIA.Base.Data.AYRA.TableNames.TMP_SABHISTORY];
            // The EmployeeID key is set after loading so that Rows.Find below can match each row;
            // duplicate ids in the history make this assignment throw.
            DataSet.Tables[GARRERIA.Base.Data.AYRA.TableNames.TMP_SABHISTORY].PrimaryKey = new System.Data.DataColumn[] { DataSet.Tables[GARRERIA.Base.Data.AYRA.TableNames.TMP_SABHISTORY].Columns[FieldNames.EMPLOYEEID] };
            decimal TotalSab;
            if (DataTable != null)
            {
                if (DataTable.Rows.Count > 0)
                {
                    if (dt_tmp.Rows.Count > 0)
                    {
                        TotalSab = Data.AppSetting.DEFAULT_NO;
                        System.Collections.IEnumerator Myenum = DataTable.Rows.GetEnumerator();
                        while (Myenum.MoveNext())
                        {
                            System.Data.DataRow dr = (System.Data.DataRow)Myenum.Current;
                            System.Data.DataRow dr_temp = dt_tmp.Rows.Find(dr["EmployeeId"]);
                            if (dr_temp != null)
                            {
                                TotalSab = Convert.ToDecimal(dr_temp["BasisReal"]);
                                // Run this after LoadData and before a save: the changed BasisDay
                                // values mark rows Modified, and CalcSabbatical reads BasisDay
                                // when it builds the yearly, available and remaining figures.
                                if (Globals.ObjectCheck.IsGreaterThanEquals(TotalSab, Globals.ObjectConverter.ConvertToDecimal(mSAB_HOUR_MONTH_DEFAULT)))
                                {
                                    if (isUpdateData(Convert.ToDecimal(dr["BasisDay"]), TotalSab))
                                    {
                                        dr["BasisDay"] = TotalSab;
                                    }
                                }
                                else if (isUpdateData(Convert.ToDecimal(dr["BasisDay"]), mSAB_HOUR_MONTH_DEFAULT))
                                {
                                    dr["BasisDay"] = mSAB_HOUR_MONTH_DEFAULT;
                                }
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
            return GARRERIA.Base.Classes.DefaultValue.DEFAULT_YES;
        }

        /// <summary>
        /// Sets one of the two function fields, chosen by IsCheckSecurityNew; UpdateData passes
        /// both fields to SecurityManager.CheckSecurity.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL_V1;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL_V1;
            }
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Update Data
        /// </summary>
        public override void UpdateData()
        {
            // Ends pending edits, applies the business rules and logs the data before checking
            // permissions, then saves through the static UpdateData and accepts the changes.
            try
            {
                EndEdit();
                CheckBusinessRules();
                LogData();

                // When the DEFAULT_ONE_KEY setting is true, the add, delete and edit permissions
                // are checked separately according to isCheckAddNew, isCheckDelete and
                // isCheckEdit, and only when a function field is set and the table has rows.
                // Otherwise a single update-and-edit check runs.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIA.Base.Classes.DefaultValue.DEFAULT_ONE_KEY]))
                {
                    if ((GARRERIAFunction != null || mMIRORIAFunction != null))
                    {
                        if (base.DataTable.Rows.Count > 0)
                        {
                            if (isCheckAddNew)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.AddAction, "");
                            }
                            if (isCheckDelete)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.DeleteAction, "");
                            }
                            if (isCheckEdit)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.EditAction, "");
                            }
                        }
                    }
                }
                else
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.UpdateAction, GARRERIA.Base.Classes.DataAction.EditAction);
                var msg = string.Empty;
                // A false result with an empty msg is not treated as an error, so AcceptChanges
                // still runs.
                if (!UpdateData(this.GARRERIAMain, this.DataTable, ref msg))
                {
                    if (!Globals.ObjectCheck.Equals(msg, string.Empty))
                    {
                        throw new Exception(msg);
                    }
                }
                // Accepting changes after the save returns every row to Unchanged, so the next
                // save sends only later edits.
                AcceptChanges();
            }
            catch (System.Exception ex)
            {
                // Errors are logged and passed to HandlingDbException with the table, its original
                // name and its id field. The bare throw then rethrows the original exception with
                // its stack trace.
                Base.Systems.ExceptionManager.SaveLogError("clsDM_TIMESHEET_YEAR_SABBATICAL_TMP::UpdateData::", ex);
                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                throw;
            }
        }

        #endregion //"End - Public Methods"

    }

    #endregion //"End - Class Dm_Timesheet_Year_Sabbatical_Tmp"
}
