/*
 * Loads employee salary import rows from a stored procedure into a named table of the shared
 * DataSet, filtered by a date range and the current user's organization list. It also declares the
 * field metadata for that table and can add lookup tables for users, organizations and
 * organization types. The mDay_Start and mDay_End filters are read by LoadData as procedure
 * parameters and are copied onto new rows by AddNew, so set them before calling either. The
 * default constructor loads at once with today as both bounds. LoadEmptyData is the only path here
 * that also loads the lookup tables.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Table name and dataset come from the PR_EMPLOYEE_SALARY_IMPORT constant passed to the base
    /// constructor.
    /// </summary>
    public class Pr_Employee_Salary_Import : ObjectBase
    {
        #region Dùng trong báo cáo hoặc lọc, etc...
        /// <summary>
        /// Both dates default to today, so an unchanged filter gives a single-day range.
        /// </summary>
        DateTime _Day_End = DateTime.Today;
        DateTime _Day_Start = DateTime.Today;
        /// <summary>
        /// Not sent to the stored procedure; it is only stamped onto rows created by AddNew.
        /// </summary>
        string _TimeKeepingType = string.Empty;
        /// <summary>
        /// Used for filter of Report or else...
        /// </summary>
        public DateTime mDay_End { get { return _Day_End; } set { _Day_End = value; } }
        /// <summary>
        /// Used for filter of Report or else...
        /// </summary>
        public DateTime mDay_Start { get { return _Day_Start; } set { _Day_Start = value; } }
        /// <summary>
        /// Used for filter of Report or else...
        /// </summary>
        public string TimeKeepingType { get { return _TimeKeepingType; } set { _TimeKeepingType = value; } }
        #endregion

        #region Constructor

        /// <summary>
        /// Loads data before fields, using the default filters, because nothing can set mDay_Start
        /// or mDay_End before the constructor runs; LoadData does not read FieldCollection, so this
        /// order is harmless.
        /// </summary>
        public Pr_Employee_Salary_Import(GARRERIAMain ftsmain)
            : base(ftsmain, VN.Developer.GARRERIA.Cores.DataSetName.PR_EMPLOYEE_SALARY_IMPORT)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the initial query, which lets a caller set the date filters first and
        /// then call LoadData itself, avoiding a wasted load for today.
        /// </summary>
        public Pr_Employee_Salary_Import(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, VN.Developer.GARRERIA.Cores.DataSetName.PR_EMPLOYEE_SALARY_IMPORT)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        #endregion

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so repeated calls replace the list
        /// rather than extend it.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BirthDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RateOfLabourCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountingCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Num", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeKeepingCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingTypeCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OvertimeTypeCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AbsentTypeLeaveCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AbsentTypeCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LateTypeCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ILLTypeCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveDayForiegnCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveDayTypeCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SupplementCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BusinessDayTypeCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BusinessDayTypeCode2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Moneypaymentvalue", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Moneydepositvalue", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingDetails", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MealNumb", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoneyKeepingCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MomeyNCUCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoneyUnionistCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoneyTaxpayersCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoneyInsurance1Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoneyInsurance2Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoneyUnemploymentCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoneyMinusCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoneyTaxPersonalCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoneyAccommodationSupportCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MonthKeepingMoneyamount", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedOn", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatorID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastEditedOn", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LatestEditorID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddNew", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddStatus", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int64, false));
            // The list names every declared field except CreatedOn, CreatorID, LastEditedOn,
            // LatestEditorID and ID, and it also names columns such as AccountingName that are not
            // declared above. It is one comma-separated string, so a field name added here must
            // not carry spaces around the commas.
            ExcludedFieldList = "Code,Name,BirthDate,RateOfLabourCode,AccountingCode,OrganizationCode,UserName,Employee_Num,TimeKeepingCode,WorkingTypeCode,OvertimeTypeCode,AbsentTypeLeaveCode,AbsentTypeCode,LateTypeCode,ILLTypeCode,LeaveDayForiegnCode,LeaveDayTypeCode,SupplementCode,BusinessDayTypeCode,BusinessDayTypeCode2,Moneypaymentvalue,Moneydepositvalue,WorkingDetails,MealNumb,MoneyKeepingCode,MomeyNCUCode,MoneyUnionistCode,MoneyTaxpayersCode,MoneyInsurance1Code,MoneyInsurance2Code,MoneyUnemploymentCode,MoneyMinusCode,MoneyTaxPersonalCode,MoneyAccommodationSupportCode,MonthKeepingMoneyamount,Note,AccountingName,HumanMoneyretAccountName,CompanyMoneyretAccountName,AppNoteName,AttachmentName,AbsentTypeLeaveName,MoneyTaxpayersName,MoneyAccommodationSupportName,AbsentTypeName,AddNew,AddStatus";
        }

        #region Data

        public override void LoadData()
        {
            // The procedure takes exactly the three parameters added below, with names that must
            // match its own parameters.
            var query = GARRERIAMain.DbMain.GetStoredProcCommand("Workschedule_GetEmployeeSalaryImport");
            GARRERIAMain.DbMain.AddInParameter(query, "Day_Start", DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(query, "Day_End", DbType.DateTime, mDay_End);
            // The organization list is passed as a single string taken from the logged-in user's
            // info, not as a table of IDs.
            GARRERIAMain.DbMain.AddInParameter(query, "ListPrOrganizationID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);

            // The existing rows are cleared first so that a reload replaces, rather than adds to,
            // rows from an earlier load; on the first call the table may not exist yet, hence the
            // null check.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(query, DataSet, TableName);

            // The reference is taken again after loading because the table may only have been
            // created by this load.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // Uses the shared SELECT_EMPTY command, so the table is replaced by an empty result
            // with no filter parameters.
            var query = GARRERIAMain.DbMain.GetSqlStringCommand(Constants.SELECT_EMPTY);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(query, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded only on this empty path; LoadData does not call
            // LoadOtherDm.
            LoadOtherDm();
        }

        #endregion

        public override void LoadOtherDm()
        {
            // Each lookup table is added only when the DataSet does not hold it yet, so repeated
            // calls neither duplicate nor refresh them.
            if (DataSet.Tables.IndexOf(VN.Developer.GARRERIA.Cores.DataSetName.SYS_USER) < 0)
            {
                // The "1=1" filter matches every row, so all users are loaded.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, VN.Developer.GARRERIA.Cores.DataSetName.SYS_USER, "Sys_User", "1=1");
            }
            if (DataSet.Tables.IndexOf(VN.Developer.GARRERIA.Cores.DataSetName.PR_ORGANIZATION) < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and this
                // also keeps local edits from reaching the shared organization table.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (DataSet.Tables.IndexOf(VN.Developer.GARRERIA.Cores.DataSetName.PR_ORGANIZATION_TYPE) < 0)
            {
                // Every "PrOrganizationID" in the organization filter is renamed to "ID" so it
                // matches this table's key column; for example "PrOrganizationID IN (1,2)" becomes
                // "ID IN (1,2)". The parentheses keep any OR inside that filter grouped under the
                // AND.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, VN.Developer.GARRERIA.Cores.DataSetName.PR_ORGANIZATION_TYPE, "Pr_Organization_Type", GetOrganizationFilter() + " AND (" + GetPrOrganizationFilter().Replace("PrOrganizationID", "ID") + ")");
            }
        }

        #region SetRole

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_IMPORT;
        }
        #endregion

        public override DataRow AddNew()
        {
            // The base creates the row, and then the current filter values are written to it. The
            // table must therefore contain Day_Start, Day_End and TimeKeepingType columns, or the
            // indexer throws an ArgumentException.
            var row = base.AddNew();
            row["Day_Start"] = mDay_Start;
            row["Day_End"] = mDay_End;
            row["TimeKeepingType"] = TimeKeepingType;
            return row;
        }
    }
}
