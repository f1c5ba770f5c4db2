/*
 * Keeps the PR_EXPENSE_TOTAL table of per-period expense and salary totals as an ObjectBase
 * business object. It declares the table's columns and loads the current organization's rows whose
 * period lies within Day_Start to Day_End. It saves changes only while the period is not locked.
 * GetSalary and GetSalary_EV read a salary config loaded by LoadDataConfig, query amounts per
 * employee for the period, replace earlier rows of their own source type and add one row per
 * returned employee. The lock state is shared through m_Is_lock, which Check_LockData sets during
 * LoadData and UpdateData reads, so set the dates and load before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Base.Security;
using Pr_Employee_Salary_Eva_Config = GARRERIA.IIBusiness.PR.Pr_Employee_Salary_Eva_Config;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Each row holds one employee's totals for a pay period. Rows come from three sources, tagged
    /// in SOURCE_TYPE: entered by a user, filled from salary data, or filled from evaluation data.
    /// </summary>
    public class Pr_Expense_Total: ObjectBase
    {
        /// <summary>
        /// Stays null until LoadDataConfig runs. GetSalary and GetSalary_EV build a DataView over
        /// its DataTable, so LoadDataConfig must be called before either of them.
        /// </summary>
        public Pr_Employee_Salary_Eva_Config mPr_Employee_Salary_Eva_Config;
        /// <summary>
        /// Written by Check_LockData and by the Is_lock setter, and read by UpdateData to decide
        /// whether to save. It stays false until one of them runs.
        /// </summary>
        bool m_Is_lock;
        /// <summary>
        /// Both dates default to today. A constructor that loads data therefore queries the one-day
        /// period of today, unless the dates are set and LoadData is called again.
        /// </summary>
        DateTime m_Day_Start = DateTime.Today, m_Day_End = DateTime.Today;
        /// <summary>
        /// Loads before LoadFields and before the caller can set the dates, so the first query uses
        /// today for both Day_Start and Day_End.
        /// </summary>
        public Pr_Expense_Total(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "PR_EXPENSE_TOTAL")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the query and only builds the field list. The caller can
        /// then set the dates and call LoadData or LoadEmptyData itself.
        /// </summary>
        public Pr_Expense_Total(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_EXPENSE_TOTAL")
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Builds only the field list and runs no query.
        /// </summary>
        public Pr_Expense_Total(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "PR_EXPENSE_TOTAL")
        {
            LoadFields();
        }
        /// <summary>
        /// Lấy giá trị ngày bắt đầu tính lương
        /// </summary>
        public DateTime Day_Start
        {
            // Used as the lower bound of the LoadData query, as the DAY_START of every row AddNew
            // creates, as the date passed to the lock check, and as a parameter of both salary
            // queries.
            get { return m_Day_Start; }
            set { m_Day_Start = value; }
        }
        /// <summary>
        /// lấy giá trị ngày kết thúc tính lương
        /// </summary>
        public DateTime Day_End
        {
            // Used as the upper bound of the LoadData query, as DAY_END on new rows, and as the
            // end-date parameter of both salary queries.
            get { return m_Day_End; }
            set { m_Day_End = value; }
        }
        /// <summary>
        /// Lấy giá trị khóa dữ liệu kiểm tra trước 1 ngày đã bị khóa chưa
        /// </summary>
        public bool Is_lock
        {
            // Setting this by hand replaces the value Check_LockData stored, and so decides
            // whether the next UpdateData saves.
            get { return m_Is_lock; }
            set { m_Is_lock = value; }
        }
        #region Khởi tạo các trường dữ liệu


        /// <summary>
        /// Khởi tạo các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so calling it again does not
            // duplicate fields.
            FieldCollection = new List<FieldInfo>();

            //PR_EXPENSE_TOTAL; Bảng tính chi phí chung
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.AnsiStringFixedLength, false));
            // Amount columns come in pairs, TOTAL_X and X. GetSalary and GetSalary_EV write into
            // whichever columns the config's NAME values name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_CREATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEEID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_SALARY_FACTORY", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_SALARY_FARM", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_SALARY_OFFICE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_TELEPHONE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_CLOTHES", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_UNIFORM", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_RECRUITMENT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_TRAVEL", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_TAX", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_OFFICE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_PROCESS", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_SAVE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_OTHER", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEECHOICEID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_TRANSPORT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_ENT_MEETING", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_ENVIRONMENT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_NEWS", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_TRADE_UNION", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_MANAGEMENT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_CTM", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_PRO", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_VOC", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_VPC", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_ADO", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_TV", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_PC", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_CLASS", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_EXPLAIN", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_QRT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_ACCOUNT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_INT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_EV", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_SCHOOL", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_ETCA", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_SALARY", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_RESEARCH", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_BUSIN", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_PROMOTE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_COMUNITY", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_INVEST_ANALYST", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_DATA_ANALYST", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_DATA_INFO", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_EXPENSE_INVESTIGATION", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_FACTORY", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_OFFICE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_FARM", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_TELEPHONE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLOTHES", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_UNIFORM", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_RECRUITMENT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_TRAVEL", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_TAX", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_OFFICE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_PROCESS", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_SAVE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_OTHER", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_TRANSPORT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ENT_MEETING", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ENVIRONMENT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_NEWS", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_TRADE_UNION", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_MANAGEMENT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CTM", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_PRO", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_VOC", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_VPC", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ADO", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_TV", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_PC", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLASS", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_EXPLAIN", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_QRT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ACCOUNT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_INT", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_EV", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_SCHOOL", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ETCA", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_SALARY", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_RESEARCH", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_BUSIN", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_PROMOTE", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_COMUNITY", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_INVEST_ANALYST", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_DATA_ANALYST", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_DATA_INFO", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_INVESTIGATION", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_PAY", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_PAY", DbType.AnsiString, false));
            // From here on the last argument of GetFieldInfo is true. For the identity, period,
            // employee, amount and payment fields above, it is false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATIONID", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SOURCE", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPLACEMENT", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARKS", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUIRE_DATETIME_CHANGE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUIRE_EMPLOYEEID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUIRE_REMARKS", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABBING_DATETIME_TRAN", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABBING_EMPLOYEEID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABBING_REMARKS", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYN_DATETIME_TRAN", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYN_EMPLOYEEID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYN_REMARKS", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_DATETIME_TRAN", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_EMPLOYEEID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_REMARKS", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVE_DATETIME_TRAN", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVE_EMPLOYEEID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVE_REMARKS", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_LOCK", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCK_REMARKS", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTCREATE_DATETIME", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTCREATE_USERNAME", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTCREATE_MACHINE", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTUPDATE_DATETIME", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTUPDATE_USERNAME", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTUPDATE_MACHINE", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTAPPROVE_DATETIME", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTAPPROVE_USERNAME", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTAPPROVE_MACHINE", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTDELETE_DATETIME", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTDELETE_USERNAME", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTDELETE_MACHINE", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATETIME_TRAN1", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATETIME_TRAN2", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATETIME_TRAN3", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_TRAN1", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_TRAN2", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_TRAN3", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STRING_TRAN1", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STRING_TRAN2", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STRING_TRAN3", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_CF_SHARE_TRAN1", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_CF_SHARE_TRAN2", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_CF_SHARE_TRAN3", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_PROJECTID", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SOURCE_TYPE", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SOURCE_TYPE_VALUE", DbType.AnsiStringFixedLength, true));

            ExcludedFieldList = "*";
        }

        #endregion

        #region Kết nối dữ liệu
        /// <summary>
        /// Kết nối dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // Calls Check_LockData with the current Day_Start, which stores the result in the
            // m_Is_lock field that UpdateData reads. The local variable of the same name is not
            // read afterwards.
            bool m_Is_lock = Check_LockData(Day_Start);
            // A non-empty FieldList narrows the select list. Otherwise every column is read.
            string sCondittion = "SELECT * FROM " + TableNameOrig;
            if (FieldList.Length != 0)
                sCondittion = "SELECT " + FieldList + " FROM " + TableNameOrig;
            // Every branch adds a WHERE clause with an organization filter. It comes from
            // GetOrganizationFilter when IsOrganizationFilter is set, or from IdManager for the
            // user's OrganizationID otherwise. This is why the date range below can always be
            // joined with AND.
            if (Condittion.Length != 0)
            {
                if (IsOrganizationFilter)
                    sCondittion = sCondittion + " WHERE " + Condittion + " AND " + GetOrganizationFilter();
                else
                    sCondittion = sCondittion + " WHERE " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            else
                if (IsOrganizationFilter)
                    sCondittion = sCondittion + " WHERE " + GetOrganizationFilter();
                else
                    sCondittion = sCondittion + " WHERE " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            // Keeps only rows whose whole period lies inside the requested range. With Day_Start
            // on the 1st and Day_End on the 31st, a row running from the 1st to the 15th is
            // loaded. A row starting on the last day of the previous month, or ending on the 1st
            // of the next, is not.
            sCondittion = sCondittion + " AND DAY_START >= " + GARRERIAMain.BuildParameterName("DAY_START") + " AND DAY_END <= " + GARRERIAMain.BuildParameterName("DAY_END");
            // Rows are grouped by organization and then by last update time.
            sCondittion = sCondittion + " ORDER BY PR_ORGANIZATIONID, LASTUPDATE_DATETIME";

            // The DataTable is cleared first so that a reload with new dates replaces the rows
            // instead of adding to them.
            if (DataTable != null)
                DataTable.Clear();

            // The dates are bound as DateTime parameters, so only the names built by
            // BuildParameterName appear in the SQL text.
            DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sCondittion);
            GARRERIAMain.DbMain.AddInParameter(dbcom, "DAY_START", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbcom, "DAY_END", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            // Runs after the main table is filled, as in LoadEmptyData.
            LoadOtherDm();
        }

        /// <summary>
        /// Lấy dữ liệu trống
        /// </summary>
        public override void LoadEmptyData()
        {
            // WHERE 1 = 0 matches no rows. The DataSet gets the table's columns with no data, so
            // new rows can be added without querying a period.
            string sCondittion = "SELECT * FROM " + TableNameOrig + " WHERE 1 = 0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sCondittion), DataSet, TableName);
            // Unlike LoadData, this assigns DataTable from the DataSet explicitly after loading.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        #endregion
        /// <summary>
        /// Cập nhật dữ liệu lên cơ sở dữ liệu
        /// </summary>
        public override void UpdateData()
        {
            // Saves nothing while the period is locked, and does so silently with no exception.
            // The flag is only as current as the last LoadData, Check_LockData or Is_lock set.
            if (!m_Is_lock) base.UpdateData();
        }
        #region Set role
        /// <summary>
        /// Set quyền sử dụng cho function
        /// </summary>
        public override void SetRole()
        {
            // The same object maps to a permission entry in either the new or the old security
            // catalog, depending on which one the main object uses.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EXPENSE_TOTAL;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.PR_EXPENSE_TOTAL;
        }
        #endregion
        #region Kiểm tra dữ liệu
        public override void CheckBusinessRules()
        {
            // Adds no rules of its own beyond the base checks.
            base.CheckBusinessRules();
        }
        #endregion
        public override DataRow AddNew()
        {
            // Every new row gets the current period and a creation time from the server clock
            // rather than the local one.
            DataRow dr = base.AddNew();
            dr["DAY_START"] = Day_Start;
            dr["DAY_END"] = Day_End;
            dr["DATE_CREATE"] = Functions.GetDateTimeServer(GARRERIAMain);
            // Rows start out tagged as user-entered. GetSalary and GetSalary_EV overwrite this tag
            // on the rows they add, which is how they find and replace their own rows later.
            dr["SOURCE_TYPE"] = Pr_Expense_Source_Type.USER_EXPENSE;
            return dr;
        }
        #region Lấy cấu hình chung lương

        ///<summary>
        ///Lấy cấu hình chung lương.
        ///</summary>
        public void LoadDataConfig(string _name_form)
        {
            // On the first call the config object is only constructed, and _name_form is not used.
            // Only when the object already exists is the upper-cased form name set and the config
            // reloaded.
            if (mPr_Employee_Salary_Eva_Config == null)
                mPr_Employee_Salary_Eva_Config = new Pr_Employee_Salary_Eva_Config(GARRERIAMain, false);
            else
            {
                // The name is upper-cased before it is assigned, so "expense" and "EXPENSE" give
                // the same FormName.
                mPr_Employee_Salary_Eva_Config.FormName = _name_form.ToUpper();
                mPr_Employee_Salary_Eva_Config.LoadData();
            }
        }

        #endregion
        #region Lấy số tiền thực tính lương

        /// <summary>
        /// Lấy số tiền thực tính lương.
        /// </summary>
        public void GetSalary()
        {
            try
            {

                // Reads the config table, so LoadDataConfig must have run. Otherwise the field is
                // null when its DataTable is read.
                DataView dv = new DataView(mPr_Employee_Salary_Eva_Config.DataTable);
                // Salary rows are chosen from the config by an SA_ code with a non-empty money id,
                // or by one of the three salary total codes. The underscore is literal in a
                // DataView filter.
                dv.RowFilter = "(CODE like 'SA_%' AND GARRERIA_ID_MONEY <> '') or (CODE='TOTAL_SALARY_FACTORY' OR CODE='TOTAL_SALARY_OFFICE' OR CODE='TOTAL_SALARY_FARM')";

                // With no matching config rows, nothing is queried and the table is left as it is.
                if (dv.Count > 0)
                {
                    string sGARRERIA_ID_MONEY = string.Empty;
                    // Joins the money ids of the filtered rows with commas in view order. Two rows
                    // with ids X and Y give "X,Y", and a single row gives just its id.
                    for (int i = 0; i <= dv.Count - 1; i++)
                    {
                        if (sGARRERIA_ID_MONEY == string.Empty)
                            sGARRERIA_ID_MONEY = dv[i]["GARRERIA_ID_MONEY"].ToString();
                        else
                            sGARRERIA_ID_MONEY = sGARRERIA_ID_MONEY + "," + dv[i]["GARRERIA_ID_MONEY"].ToString();
                    }
                    // The command text is these pieces joined end to end with no separators added.
                    // Both date parameter names are embedded and then bound below from Day_Start
                    // and Day_End.
                    string[] asCondition = new string[] {
                        "PR_ID_MONEY",
                        sGARRERIA_ID_MONEY,
                        "START_DATE",
                        GARRERIAMain.BuildParameterName("DAY_START"),
                        "END_DATE",
                        GARRERIAMain.BuildParameterName("DAY_END")
                    };
                    string Condition = string.Concat(asCondition);
                    DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(Condition);
                    GARRERIAMain.DbMain.AddInParameter(dbcom, "DAY_START", DbType.DateTime, Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(dbcom, "DAY_END", DbType.DateTime, Day_End);
                    // The result is loaded under the name PR_SA_GET_SALARY. It must have an ID
                    // column plus one column for each stripped money id used below.
                    DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbcom, "PR_SA_GET_SALARY");
                    // Earlier salary rows are replaced only when the query returns rows. An empty
                    // result leaves the existing SA_EXPENSE rows untouched.
                    if (dt.Rows.Count > 0)
                    {
                        // Rows to remove are collected first and deleted afterwards. Deleting a
                        // newly added row takes it out of DataTable.Rows, which would change the
                        // collection during the foreach. Rows already marked Deleted are skipped
                        // because their current values cannot be read.
                        List<DataRow> lstDataRowDeleted = new List<DataRow>();
                        foreach (DataRow dr in DataTable.Rows)
                        {
                            if (dr.RowState != DataRowState.Deleted && dr["SOURCE_TYPE"].ToString() == Pr_Expense_Source_Type.SA_EXPENSE)
                            {
                                lstDataRowDeleted.Add(dr);
                            }
                        }
                        // Deleting marks loaded rows for removal on the next save, while rows
                        // added since the last load disappear at once. User and evaluation rows
                        // are kept.
                        foreach (DataRow dr in lstDataRowDeleted)
                        {
                            dr.Delete();
                        }
                        // Each returned employee gets a fresh row through AddNew, so it carries
                        // the current period, the server time and, after the next line, the
                        // SA_EXPENSE tag.
                        DataRow drNew = null;
                        foreach (DataRow dr in dt.Rows)
                        {
                            drNew = AddNew();
                            drNew["EMPLOYEEID"] = dr["ID"];
                            // This tag replaces USER_EXPENSE from AddNew and marks the row for
                            // replacement on the next GetSalary.
                            drNew["SOURCE_TYPE"] = Pr_Expense_Source_Type.SA_EXPENSE;
                            for (int i = 0; i < dv.Count; i++)
                            {
                                // Copies one amount per config row. The target column is the
                                // config NAME, and the source column is the money id with every
                                // "SA_THU_" removed, so an id SA_THU_X reads column X. The DataRow
                                // indexer throws if either column does not exist.
                                drNew[dv[i]["NAME"].ToString()] = dr[dv[i]["GARRERIA_ID_MONEY"].ToString().Replace("SA_THU_", "")];
                            }
                            // Ends the edit on the new row once all of its amounts are set.
                            drNew.EndEdit();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        #endregion
        #region Lấy số tiền thực tính lương
        /// <summary>
        /// Lấy số tiền thực tính lương.
        /// </summary>
        public void GetSalary_EV()
        {
            try
            {
                // Same flow as GetSalary, but it uses the evaluation config rows, the EV_EXPENSE
                // tag and the "EV_THU_" prefix. It also needs LoadDataConfig to have run first.
                DataView dv = new DataView(mPr_Employee_Salary_Eva_Config.DataTable);
                // Only config rows whose code starts with EV_ are used; the underscore is literal
                // in a DataView filter.
                dv.RowFilter = "(CODE like 'EV_%')";

                // No EV_ config rows means no query and no change to the table.
                if (dv.Count > 0)
                {
                    string sGARRERIA_ID_MONEY = string.Empty;
                    for (int i = 0; i <= dv.Count - 1; i++)
                    {
                        if (sGARRERIA_ID_MONEY == string.Empty)
                            sGARRERIA_ID_MONEY = dv[i]["GARRERIA_ID_MONEY"].ToString();
                        else
                            sGARRERIA_ID_MONEY = sGARRERIA_ID_MONEY + "," + dv[i]["GARRERIA_ID_MONEY"].ToString();
                    }

                    // These pieces are concatenated as they stand, together with the comma-joined
                    // id list. Both date parameter names are embedded and then bound from
                    // Day_Start and Day_End.
                    string[] asCondition = new string[] {
                        "PR_ID_MONEY",
                        sGARRERIA_ID_MONEY,
                        "WHERE PR_EVALUATION.ID like 'PA_Thu\\_%'",
                        GARRERIAMain.BuildParameterName("DAY_START"),
                        "END_DATE",
                        GARRERIAMain.BuildParameterName("DAY_END")
                    };

                    string Condition = string.Concat(asCondition);
                    DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(Condition);
                    GARRERIAMain.DbMain.AddInParameter(dbcom, "DAY_START", DbType.DateTime, Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(dbcom, "DAY_END", DbType.DateTime, Day_End);
                    // The result table must have an ID column and a column for each money id after
                    // "EV_THU_" is removed.
                    DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbcom, "PR_EV_CONFIG_TOTAL_EXPENSE");
                    // Existing evaluation rows are replaced only when this query returns rows.
                    // Salary and user rows are never touched here.
                    if (dt.Rows.Count > 0)
                    {
                        List<DataRow> lstDataRowDeleted = new List<DataRow>();
                        foreach (DataRow dr in DataTable.Rows)
                        {
                            // Only rows not yet deleted and tagged EV_EXPENSE are collected, and
                            // they are deleted after the loop for the same reason as in GetSalary.
                            if (dr.RowState != DataRowState.Deleted && dr["SOURCE_TYPE"].ToString() == Pr_Expense_Source_Type.EV_EXPENSE)
                            {
                                lstDataRowDeleted.Add(dr);
                            }
                        }
                        foreach (DataRow dr in lstDataRowDeleted)
                        {
                            dr.Delete();
                        }

                        DataRow drNew = null;
                        foreach (DataRow dr in dt.Rows)
                        {
                            drNew = AddNew();
                            drNew["EMPLOYEEID"] = dr["ID"];
                            drNew["SOURCE_TYPE"] = Pr_Expense_Source_Type.EV_EXPENSE;
                            for (int i = 0; i < dv.Count; i++)
                            {
                                // Target column is the config NAME, and the source is the money id
                                // with "EV_THU_" stripped everywhere in it. A missing column on
                                // either side throws from the DataRow indexer.
                                drNew[dv[i]["NAME"].ToString()] = dr[dv[i]["GARRERIA_ID_MONEY"].ToString().Replace("EV_THU_", "")];
                            }
                            drNew.EndEdit();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        #endregion

        #region Kiểm tra ngày dữ liệu bị khóa
        /// <summary>
        /// Kiểm tra ngày dữ liệu tháng hiện tại có bị khóa hay không
        /// </summary>
        /// <param name="start_date"></param>
        /// <returns></returns>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // The lock is checked for the PR_EXPENSE_TOTAL lock type at start_date, and the
                // result is kept in m_Is_lock so that UpdateData uses it.
                m_Is_lock = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_EXPENSE_TOTAL);
                return m_Is_lock;
            }
            catch
            {
                // Any exception from the lock lookup counts as unlocked, so a failed check leaves
                // saving enabled.
                this.m_Is_lock = false;
                return false;
            }
        }
        #endregion
    }
}
