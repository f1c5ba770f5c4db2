/*
 * Loads, validates and imports per-employee time-keeping output rows for the table named by
 * DataBaseTableNames.PrItemOutputSapTableName, building on the ObjectBase data layer. Constructors
 * call LoadData, which filters by DayStart, DayEnd, EmployeeId, TimeKeepingType and the user's
 * organization scope, and LoadFields, which registers the columns. LoadOtherDm adds the
 * Employee_Card and organization lookups, the Sys_FormCalculationCheck settings and the dm_
 * tables. UpdateDataIntoTable does nothing unless LoadSysFormCalculationCheck has first set the
 * formula, and it relies on the key columns and primary key set there to merge rows fetched over
 * ODBC into DataTable. The static helpers find or rename the form name whose period covers a work
 * date.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_Output_Sap : ObjectBase
    {
        #region "Fields"

        /// <summary>
        /// Column names parsed from List_Key. They become DataTable's primary key, and
        /// UpdateDataIntoTable reads the same names from each payroll row, so every name must exist
        /// in both tables. Stays null until LoadSysFormCalculationCheck reads a non-empty List_Key.
        /// </summary>
        private string[] m_ListKey;

        /// <summary>
        /// In this class only AddNew reads this, as the DateWork of a new row; it defaults to
        /// today.
        /// </summary>
        private DateTime m_DateWork = DateTime.Today;
        private string m_TimeKeepingType = string.Empty;
        private string m_EmployeeId = string.Empty;
        private DateTime m_DayStart = DateTime.Today;
        private DateTime m_DayEnd = DateTime.Today;

        /// <summary>
        /// SQL text taken from the FormCalculation column. While it is empty, UpdateDataIntoTable
        /// returns without opening any connection.
        /// </summary>
        private string m_Formula = string.Empty;
        /// <summary>
        /// The raw List_Key text, before it is parsed into m_ListKey.
        /// </summary>
        private string m_List_Key = string.Empty;

        #endregion

        #region " Class Constructors "

        /// <summary>
        /// No filter values are set before LoadData, so the query runs with today as both period
        /// ends and with empty EmployeeID and TimeKeepingType parameters.
        /// </summary>
        public Pr_Item_Output_Sap(GARRERIAMain ftsmain)
            : base(ftsmain, DataBaseTableNames.PrItemOutputSapTableName)
        {
            this.LoadData();
            this.LoadFields();

        }

        public Pr_Item_Output_Sap(GARRERIAMain ftsmain, DateTime daystart, DateTime dayend)
            : base(ftsmain, DataBaseTableNames.PrItemOutputSapTableName)
        {
            this.DayStart = daystart;
            this.DayEnd = dayend;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true the query is skipped, but fields are still registered so the object
        /// can be used without loading rows.
        /// </summary>
        public Pr_Item_Output_Sap(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DataBaseTableNames.PrItemOutputSapTableName)
        {
            if (!isempty) this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller. Unlike the other constructors, this one
        /// registers the fields before loading the data.
        /// </summary>
        public Pr_Item_Output_Sap(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, DataBaseTableNames.PrItemOutputSapTableName)
        {
            this.LoadFields();
            this.LoadData();

        }
        #endregion

        public DateTime DateWork
        {
            get { return m_DateWork; }
            set { m_DateWork = value; }
        }
        public string TimeKeepingType
        {
            get { return m_TimeKeepingType; }
            set { m_TimeKeepingType = value; }
        }
        public string EmployeeId
        {
            get { return m_EmployeeId; }
            set { m_EmployeeId = value; }
        }

        public DateTime DayStart
        {
            get { return m_DayStart; }
            set { m_DayStart = value; }
        }

        public DateTime DayEnd
        {
            get { return m_DayEnd; }
            set { m_DayEnd = value; }
        }

        private string cFormula
        {
            get { return m_Formula; }
            set { m_Formula = value; }
        }

        private string cList_Key
        {
            get { return m_List_Key; }
            set { m_List_Key = value; }
        }

        #region "Methods"

        /// <summary>
        /// Rebuilds FieldCollection from an empty list on each call, so calling it again does not
        /// duplicate entries. Only TimeKeepingItem_ID, TimeKeepingType and EmployeeID are
        /// registered as strings and DateWork as a date; every other column, including the *_ID and
        /// Payroll* columns, is registered as DbType.Double.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            #region "List of Fields"

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeKeepingItem_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateWork", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeKeepingType", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item0", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item1", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item2", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item3", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item4", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item5", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item6", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item7", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item8", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item9", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item10", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item11", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item12", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item13", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item14", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item15", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item16", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item17", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item18", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item19", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item20", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item21", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item22", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item23", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item24", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item25", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item26", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item27", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item28", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item29", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item30", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item31", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item32", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item33", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item34", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item35", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item36", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item37", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item38", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item39", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item40", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item41", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item42", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item43", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item44", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item45", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item46", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item47", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item48", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item49", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIN", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOUT", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MIN", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOUT", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIN", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FOUT", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime75", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime100", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime150", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime200", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime300", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Late", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Erest", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeHoliday", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeHoliday100", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeHoliday200", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeHoliday300", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeHoliday400", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeSunday", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeSunday100", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeSunday200", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeSunday300", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeSunday400", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NormalCrossDay", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HolidayCrossDay", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SundayCrossDay", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ListShiftID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ListIn", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ListOut", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkHour", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkHourSun", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkHourHol", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Absent", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATT", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MinConstraint", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtherExpense", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtherIncome", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Border_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Zone_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FunctionId", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FunctionPosition_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Institution_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Branch_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingSection", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobPosition", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractTypeID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractNumber", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PayrollMonth", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PayrollYear", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PayrollFromDay", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PayrollToDay", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkDate", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RealWorkDate", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NormalHours", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateOffset", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HolidayHours", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WeekendHours", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTMorning", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTDaytime", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTNighttime", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTWeekend_Morning", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTWeekend_Daytime", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTWeekend_Nighttime", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTHoliday_Morning", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTHoliday_Daytime", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTHoliday_Nighttime", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTLate_Morning", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTLate_Daytime", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTLate_Nighttime", DbType.Double, true));

            ExcludedFieldList = "ListShiftID from PR_Item_Output_sap";


            #endregion
        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet does not already contain it, so
        /// repeated calls keep the existing copies. The dm_ tables, by contrast, are reloaded on
        /// every call.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Employee_Card") < 0)
            {
                // Employee_Card rows are limited by the organization filter and by a LIKE match
                // against the LongID of the root pr_hr_organization rows, those with an empty
                // ParentID. ChekInvalidEmployeeId looks employees up in this table.
                DataTable dt_employeecard = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Employee_Card", "Employee_Card", GetOrganizationFilter() + " and ListPrOrganizationID like (select '%' + Isnull(LongID,-1) + '%' from pr_hr_organization where " + GetPrOrganizationFilter().Replace("A.ID", "ID") + " and Isnull(ParentID,'')='')");
            }

            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and adding
                // the shared instance would fail if it is already attached elsewhere.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (DataSet.Tables.IndexOf("Sys_FormCalculationCheck") < 0)
            {
                // This step sets DataTable.PrimaryKey, so DataTable must already be loaded.
                // LoadEmptyData loads it before calling LoadOtherDm.
                LoadSysFormCalculationCheck();
            }

            LoadDataDM_Auto(0);
        }

        /// <summary>
        /// Runs ten commands, for i = 0, 5, 10 and so on up to 45, because 50 exceeds the limit of
        /// 49. The command text is built as dm_{i}_empty_{isempty} and its result goes into table
        /// dm_{i}. For example, i = 10 with isempty = 1 runs "dm_10_empty_1" into table dm_10.
        /// </summary>
        public void LoadDataDM_Auto(int isempty)
        {
            for (int i = 0; i <= 49; i += 5)
            {
                string cmdtext = string.Format("dm_{0}_empty_{1}", i.ToString(), isempty);
                var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdtext);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "TimeKeepingType", DbType.String, TimeKeepingType);
                // Existing dm_ rows are cleared first so that a reload replaces the table's
                // contents instead of keeping old rows next to the new ones.
                if (DataSet.Tables["dm_" + i.ToString()] != null) DataSet.Tables["dm_" + i.ToString()].Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "dm_" + i.ToString());
            }
        }

        /// <summary>
        /// Reads the first configuration row for table Pr_Item_Output_sap. When no row is found,
        /// cFormula, cList_Key and the primary key keep their previous values, which are empty and
        /// unset on a new object.
        /// </summary>
        public void LoadSysFormCalculationCheck()
        {

            string sql_select = "select top 1 * from Sys_FormCalculationCheck where TableName=@TableName";
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_select);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TableName", DbType.String, "Pr_Item_Output_sap");
            DataTable dt_list_key_formula = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Sys_FormCalculationCheck");
            if (dt_list_key_formula != null)
            {
                if (dt_list_key_formula.Rows.Count > 0)
                {
                    cFormula = dt_list_key_formula.Rows[0]["FormCalculation"].ToString();
                    cList_Key = dt_list_key_formula.Rows[0]["List_Key"].ToString();

                    try
                    {

                        if (!string.IsNullOrEmpty(cList_Key))
                        {

                            // The trimmed key list and the "," separator are passed to
                            // Functions.ParseStringbySymbol. The resulting names, in their
                            // original order, define both the primary key and the order of the key
                            // values UpdateDataIntoTable builds.
                            m_ListKey = Functions.ParseStringbySymbol(cList_Key.ToString().Trim(), ",");

                            List<DataColumn> listKey = GetListkeyColumn(DataTable);

                            // DataTable.Rows.Find in UpdateDataIntoTable depends on this primary
                            // key. Setting it throws if the rows already loaded hold duplicate key
                            // values, and the catch below turns any such error into a message
                            // instead of stopping the load.
                            DataTable.PrimaryKey = listKey.ToArray();
                        }


                    }
                    catch (Exception ex)
                    {
                        // The message shows the key list, the table name and the exception text.
                        // The exception is not rethrown, so a bad key leaves the table without the
                        // new primary key.
                        GARRERIAMessageBox.ShowErrorMessage(string.Format("Lỗi list key<{0}> của bảng <{1}> khi tải cấu hình khóa:{2}", cList_Key.ToString().Trim(), "Pr_Item_Output_sap", ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Has an empty body, so a refresh request reloads nothing in this class.
        /// </summary>
        public override void RefreshDm()
        {

        }

        /// <summary>
        /// Returns true when employeeId is found in Employee_Card, which means the ID is known.
        /// Rows.Find needs a primary key on that table and throws MissingPrimaryKeyException
        /// without one. The table also has to be loaded already, through LoadOtherDm. Any exception
        /// is passed on to the caller.
        /// </summary>
        public Boolean ChekInvalidEmployeeId(string employeeId)
        {
            try
            {
                if (DataSet.Tables["Employee_Card"].Rows.Find(employeeId) != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Runs the base rules first and then checks only added and modified rows. r is the
        /// position of the row among the non-deleted rows, and it is reported with the error. For
        /// example, with rows [unchanged, deleted, added with an empty ID], the first row raises r
        /// to 1, the deleted row is skipped, and the error is thrown with r = 1.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int r = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {
                        // A DBNull EmployeeID also gives an empty string from ToString, so both
                        // missing and empty IDs fail here. All three checks raise the same code,
                        // BNE00002.
                        if (string.Equals(dr["EmployeeID"].ToString(), string.Empty))
                        {
                            throw new GARRERIAException(null, "BNE00002", TableNameOrig, "EmployeeID", r);
                        }

                        // Check invalid EmployeeID
                        if (dr.RowState == DataRowState.Added)
                        {

                            // A newly added row must name an employee that exists in
                            // Employee_Card.
                            if (!ChekInvalidEmployeeId(dr["EmployeeID"].ToString()))
                            {
                                throw new GARRERIAException(null, "BNE00002", TableNameOrig, "EmployeeID", r);
                            }

                        }

                        if (dr.RowState == DataRowState.Modified)
                        {
                            // A modified row is looked up only when its original ID was non-empty
                            // and the current ID differs from it. A row whose original ID was
                            // empty passes once it has any non-empty value.
                            if (!string.Equals(dr["EmployeeID", DataRowVersion.Original].ToString(), string.Empty))
                            {
                                if (!string.Equals(dr["EmployeeID"].ToString(), dr["EmployeeID", DataRowVersion.Original].ToString()))
                                {
                                    if (!ChekInvalidEmployeeId(dr["EmployeeID"].ToString()))
                                    {
                                        throw new GARRERIAException(null, "BNE00002", TableNameOrig, "EmployeeID", r);
                                    }
                                }
                            }
                        }

                    }
                    r += 1;
                }
            }
        }

        /// <summary>
        /// The command text starts as the value of PrItemOutputSapTableName, and organization
        /// conditions are appended to it as " and ..." clauses. The four parameters are bound
        /// whether or not any condition is appended.
        /// </summary>
        public override void LoadData()
        {
            string cmdText = DataBaseTableNames.PrItemOutputSapTableName;
            // An OrganizationID of "-1" adds no organization condition. Otherwise, every "ID" in
            // the organization filter is rewritten to "LongID" before it is placed in the
            // subquery.
            if (!string.Equals(GARRERIAMain.UserInfo.OrganizationID, "-1"))
            {
                cmdText += " and ListPrOrganizationID like (select '%' + Isnull(LongID,-1) + '%' from pr_hr_organization where " + GetOrganizationFilter().Replace("ID", "LongID") + " and Isnull(ParentID,'')='')";
            }

            // "A.ID" is rewritten to "ID" because the subquery selects from pr_hr_organization
            // without the alias A.
            if (!string.Equals(GARRERIAMain.UserInfo.ListPrOrganizationID, ""))
            {
                cmdText += " and ListPrOrganizationID like (select '%' + Isnull(LongID,-1) + '%' from pr_hr_organization where " + GetPrOrganizationFilter().Replace("A.ID", "ID") + " and Isnull(ParentID,'')='')";
            }
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DayEnd", DbType.DateTime, DayEnd);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "EmployeeID", DbType.String, EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TimeKeepingType", DbType.String, TimeKeepingType);
            // Existing rows are cleared so that the reload replaces them. DataTable is then
            // pointed again at the DataSet's table of that name.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }

        public override void LoadEmptyData()
        {
            // Appending " and 1=0" makes the query match no rows, so only the table's columns are
            // loaded. LoadOtherDm then runs against that empty table.
            string cmdText = DataBaseTableNames.PrItemOutputSapTableName + " and 1=0";
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT_SUP;
        }

        /// <summary>
        /// Starts from the base row and fills the defaults in order: DateWork, a new GUID string as
        /// TimeKeepingItem_ID, the current TimeKeepingType and EmployeeId, and Point_ID = -1.
        /// EndEdit then commits the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow r = base.AddNew();
            r["DateWork"] = DateWork;
            r["TimeKeepingItem_ID"] = System.Guid.NewGuid().ToString();
            r["TimeKeepingType"] = TimeKeepingType;
            r["EmployeeID"] = EmployeeId;
            r["Point_ID"] = -1;
            r.EndEdit();
            return r;
        }

        /// <summary>
        /// The prefix is "dm_Payroll_sap_" followed by timeKeepingType and "_". The query returns
        /// the first FormName that differs from that bare prefix and whose DayStart_FromDate to
        /// DayStart_ToDate range contains dateWork. When there is no such row, ExecuteScalar
        /// returns null and the method builds the default name. For type "A", that name is
        /// "dm_Payroll_sap_A_" followed by the date in MM/dd/yyyy form.
        /// </summary>
        public static String GetFormNameCalculation(GARRERIAMain garreriaMain, string timeKeepingType, DateTime dateWork)
        {
            var result = string.Concat("dm_Payroll_sap_", timeKeepingType, "_");
            string[] strSQL = new string[7];
            strSQL[0] = "select top 1 FormName from Sys_FormCalculationCheck where FormName <>'";
            // Single quotes in the prefix are doubled so that a quote in timeKeepingType stays
            // inside the SQL string literal.
            strSQL[1] = result.Replace("'", "''");
            strSQL[2] = "' and DayStart_FromDate <='";
            strSQL[3] = dateWork.ToString("MM/dd/yyyy");
            strSQL[4] = "' and DayStart_ToDate >='";
            strSQL[5] = dateWork.ToString("MM/dd/yyyy");
            strSQL[6] = "'";
            var strCmd = string.Concat(strSQL);
            var command = garreriaMain.DbMain.GetSqlStringCommand(strCmd);
            var value = garreriaMain.DbMain.ExecuteScalar(command);
            if (value != null)
            {
                return value.ToString();
            }
            else
            {
                return string.Concat(result, dateWork.ToString("MM/dd/yyyy"));
            }
            
        }

        /// <summary>
        /// Runs the configured formula against the WageManagement database and merges the result
        /// into DataTable. Each payroll row is matched to a loaded row by the m_ListKey values and
        /// updated, or added as a new row when no match exists. Each row of dttable supplies a
        /// DestColumn and SrcColumn pair, and a pair is used only when DataTable has DestColumn and
        /// the payroll result has SrcColumn. Errors are passed on to the caller.
        /// </summary>
        public void UpdateDataIntoTable()
        {
            try
            {
                string cmdCompany = "select top 1 CompanyName from dbo.App_Companies";
                var dbCmdCompany = GARRERIAMain.DbMain.GetSqlStringCommand(cmdCompany);
                GARRERIAMain.DbMain.AddInParameter(dbCmdCompany, "TableName", DbType.String, TableName);
                DataTable dttable = GARRERIAMain.DbMain.LoadDataTable(dbCmdCompany, "App_Companies");

                if (!string.IsNullOrEmpty(cFormula))
                {

                    try
                    {
                        // The server, user name and decrypted password all come from system
                        // variables.
                        string Server = GARRERIAMain.SystemVars.GetSystemVar("PAYROLLSERVER").ToString();
                        string UserName = GARRERIAMain.SystemVars.GetSystemVar("PAYROLLUSERNAME").ToString();
                        string Password = Functions.Decrypt(GARRERIAMain.SystemVars.GetSystemVar("PAYROLLPASS").ToString());

                        // The PAYROLLSERVER value is placed at the very start of the connection
                        // string with no keyword before it, so it must itself hold the leading
                        // ODBC connection keywords.
                        string[] strCon = new string[6];
                        strCon[0] = Server;
                        strCon[1] = ";Uid=";
                        strCon[2] = UserName;
                        strCon[3] = ";Pwd=";
                        strCon[4] = Password;
                        strCon[5] = ";database=WageManagement";
                        var conStr = string.Concat(strCon);
                        // The using block closes and disposes the connection even when the query
                        // or the merge throws.
                        using (OdbcConnection connPayroll = new OdbcConnection(conStr))
                        {
                            connPayroll.Open();

                            string strSQL = cFormula;

                            // Placeholders are replaced as plain text, so the date format and any
                            // quoting have to fit the SQL in the formula.
                            strSQL = strSQL.Replace("{DayStart}", DayStart.ToString("MM/dd/yyyy"));
                            strSQL = strSQL.Replace("{DayEnd}", DayEnd.ToString("MM/dd/yyyy"));
                            if (EmployeeId.Trim().Length > 0)
                            {
                                // The first character of the trimmed ID is dropped and a single
                                // opening quote is put in front. For example, "0123" becomes
                                // "'123". No closing quote is added here.
                                strSQL = strSQL.Replace("{EmployeeID}", string.Concat("'", EmployeeId.Trim().ToString().Substring(1).Replace("'", "''")));
                            }
                            else
                            {
                                strSQL = strSQL.Replace("{EmployeeID}", "");
                            }

                            GARRERIAMain.WaitDialogSetCaption("Đang tải dữ liệu/Loading data...");
                            using (OdbcCommand cmd = new OdbcCommand(strSQL, connPayroll))
                            {
                                cmd.CommandTimeout = GARRERIAMain.SQLCommandTimeout;
                                OdbcDataAdapter adapter = new OdbcDataAdapter(cmd);
                                DataTable tblPayroll = new DataTable();
                                int nRecord = adapter.Fill(tblPayroll);
                                if (tblPayroll != null)
                                {
                                    if (tblPayroll.Rows.Count > 0)
                                    {
                                        GARRERIAMain.WaitDialogSetCaption("Đang phân tích dữ liệu/Analysing data...");
                                        // One array is reused for every payroll row. Each row
                                        // overwrites every slot before Find is called, so no
                                        // values from the previous row remain.
                                        object[] listKeyValue = new object[m_ListKey.Length];
                                        string employeeId = string.Empty;
                                        foreach (DataRow dr in tblPayroll.Rows)
                                        {
                                            // The payroll ID is converted by dropping its first
                                            // two characters and putting "0" in front. For
                                            // example, "AB123" becomes "0123". An ID shorter than
                                            // two characters makes Substring throw.
                                            employeeId = string.Concat("0", dr["EmployeeID"].ToString().Substring(2));

                                            // Payroll rows whose converted ID is not in
                                            // Employee_Card are skipped without any message.
                                            if (this.ChekInvalidEmployeeId(employeeId))
                                            {
                                                for (int i = 0; i < m_ListKey.Length; i += 1)
                                                {
                                                    var keyValue = dr[m_ListKey[i]];
                                                    if (keyValue != DBNull.Value)
                                                    {
                                                        // Each value is converted to the type of the
                                                        // matching DataTable column so that Find compares
                                                        // typed values. For example, the text "5" for a
                                                        // Double key column becomes 5.0. A DBNull value is
                                                        // stored as null.
                                                        listKeyValue[i] = Convert.ChangeType(keyValue, DataTable.Columns[m_ListKey[i]].DataType);
                                                    }
                                                    else
                                                    { listKeyValue[i] = null; }

                                                }
                                                // This is a primary-key lookup. It needs the key set
                                                // by LoadSysFormCalculationCheck, with as many
                                                // columns as m_ListKey has entries.
                                                DataRow drWork = DataTable.Rows.Find(listKeyValue);
                                                if (drWork != null)
                                                {
                                                    foreach (DataRow dr_dm in dttable.Rows)
                                                    {
                                                        if (DataTable.Columns.Contains(dr_dm["DestColumn"].ToString()))
                                                        {
                                                            if (tblPayroll.Columns.Contains(dr_dm["SrcColumn"].ToString()))
                                                            {
                                                                // The EmployeeID column always receives the
                                                                // converted ID, never the raw payroll value, and it
                                                                // is written only when it differs from the current
                                                                // value.
                                                                if (string.Equals(dr_dm["DestColumn"].ToString(), "EmployeeID"))
                                                                {
                                                                    if (!string.Equals(drWork[dr_dm["DestColumn"].ToString()].ToString(), employeeId))
                                                                    {
                                                                        drWork[dr_dm["DestColumn"].ToString()] = employeeId;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // The other mapped columns on an existing row go
                                                                    // through MiroRiaFormulaColumn.SetValue, while new
                                                                    // rows below get the raw value assigned directly.
                                                                    MiroRiaFormulaColumn.SetValue(drWork, dr_dm["DestColumn"].ToString(), dr[dr_dm["SrcColumn"].ToString()], false, 0);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Commits the edits made to the existing row.
                                                    drWork.EndEdit();
                                                }
                                                else
                                                {
                                                    // base.AddNew is called instead of this class's
                                                    // AddNew, so a new row gets no TimeKeepingItem_ID
                                                    // GUID, DateWork or Point_ID default. Those columns
                                                    // are filled only if the mappings supply them.
                                                    DataRow dr_new = base.AddNew();
                                                    dr_new["TimeKeepingType"] = TimeKeepingType;
                                                    dr_new["CompanyName"] = -1;
                                                    foreach (DataRow dr_dm in dttable.Rows)
                                                    {
                                                        if (DataTable.Columns.Contains(dr_dm["DestColumn"].ToString()))
                                                        {
                                                            if (tblPayroll.Columns.Contains(dr_dm["SrcColumn"].ToString()))
                                                            {
                                                                if (string.Equals(dr_dm["DestColumn"].ToString(), "EmployeeID"))
                                                                {
                                                                    dr_new[dr_dm["DestColumn"].ToString()] = employeeId;
                                                                }
                                                                else
                                                                {
                                                                    // Unlike on existing rows, the raw payroll value is
                                                                    // assigned directly, so it must be convertible to
                                                                    // the column's type.
                                                                    dr_new[dr_dm["DestColumn"].ToString()] = dr[dr_dm["SrcColumn"].ToString()];
                                                                }
                                                            }
                                                        }
                                                    }
                                                    dr_new.EndEdit();
                                                }
                                            }
                                            
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps each name in m_ListKey, in order, to the DataTable column of the same name. The
        /// DataColumnCollection indexer gives null for a name the table does not have, and that
        /// null goes into the list.
        /// </summary>
        private List<DataColumn> GetListkeyColumn(DataTable table)
        {
            List<DataColumn> listKey = new List<DataColumn>();
            for (int c = 0; c < m_ListKey.Length; c += 1)
            {
                DataColumn dc = table.Columns[m_ListKey[c]];
                listKey.Add(dc);
            }
            return listKey;
        }

        /// <summary>
        /// Uses the same lookup as GetFormNameCalculation. It returns true when a matching name is
        /// already in place, when a row has been renamed, and when no row covers the date, so only
        /// msg tells these cases apart. It returns false only when an exception occurs, with the
        /// exception text placed in msg.
        /// </summary>
        public static Boolean SetFormNameCalculation(GARRERIAMain garreriaMain, string timeKeepingType, DateTime dateWork, ref string msg)
        {
            try
            {
                var result = string.Concat("dm_Payroll_sap_", timeKeepingType, "_");
                string[] strSql = new string[7];
                strSql[0] = "select top 1 FormName from Sys_FormCalculationCheck where FormName <>'";
                strSql[1] = result.Replace("'", "''");
                strSql[2] = "' and DayStart_FromDate <='";
                strSql[3] = dateWork.ToString("MM/dd/yyyy");
                strSql[4] = "' and DayStart_ToDate >='";
                strSql[5] = dateWork.ToString("MM/dd/yyyy");
                strSql[6] = "'";
                var strCmd = string.Concat(strSql);
                var command = garreriaMain.DbMain.GetSqlStringCommand(strCmd);
                var value = garreriaMain.DbMain.ExecuteScalar(command);
                if (value != null)
                {
                    // The query excludes only the bare prefix, so the name it finds can already
                    // equal the prefix plus the date. In that case nothing is changed.
                    if (string.Equals(value.ToString(), string.Concat(result, dateWork.ToString("MM/dd/yyyy"))))
                    {
                        msg = "Nguồn dữ liệu này đã được cấu hình/This Instruction has been configured";
                        return true;
                    }
                    else
                    {
                        // The row found above, whose period covers dateWork, is renamed to the
                        // default form name for that date.
                        strCmd = "Update  Sys_FormCalculationCheck set FormName=@FormName where FormName=@OldFormName and DayStart_FromDate <=@DayStart_FromDate and DayStart_ToDate >=@DayStart_ToDate";
                        command = garreriaMain.DbMain.GetSqlStringCommand(strCmd);
                        garreriaMain.DbMain.AddInParameter(command, "FormName", DbType.String, string.Concat(result, dateWork.ToString("MM/dd/yyyy")));
                        garreriaMain.DbMain.AddInParameter(command, "OldFormName", DbType.String, value.ToString());
                        // dateWork is bound to both date conditions, so the update selects rows by
                        // the same period rule as the query. Every row that has the old name and
                        // covers that date is renamed, not just the first one.
                        garreriaMain.DbMain.AddInParameter(command, "DayStart_FromDate", DbType.DateTime, dateWork);
                        garreriaMain.DbMain.AddInParameter(command, "DayStart_ToDate", DbType.DateTime, dateWork);
                        var result1 = garreriaMain.DbMain.ExecuteNonQuery(command);
                        return true;
                    }
                }
                else
                {
                    // No row covers dateWork. The method still returns true and reports this case
                    // only through msg.
                    msg = "Nguồn dữ liệu cho chu kì này chưa được cấu hình!/Data source for this period has not be configured!";
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }
    }
    #endregion

}
