/*
 * Reads rows of the Hr_Employee_Info_Temp table into a table named TableName inside the object's
 * DataSet, and declares the column list that table carries. LoadData runs in one of two modes.
 * When Is_Submit is set it runs a WorkDate range query bounded by day_start and day_end. Otherwise
 * it extends Hr_Employee_Info_Temp.QUERY with either the caller's Condittion or the current user's
 * EmployeeId. LoadDataApproval adds a PriKey column taken from OpenTransDet, and LoadEmptyData and
 * LoadDataByID both finish by calling LoadOtherDm. LoadOtherDm adds lookup tables to the same
 * DataSet, skipping any whose name is already there. The public fields day_start, day_end, Status
 * and Is_Submit shape these queries, so set them before calling a load method.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.VisualBasic;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_Temp_Web_Quick : ObjectBase
    {
        /// <summary>
        /// Switches LoadData to the WorkDate range query. In that mode Condittion and the current
        /// user's EmployeeId are ignored. It is false by default, so a constructor that loads data
        /// straight away always takes the Condittion / EmployeeId path.
        /// </summary>
        public bool Is_Submit;
        /// <summary>
        /// Lower bound of the WorkDate range, used by LoadData in submit mode and by
        /// LoadDataApproval. It defaults to midnight at the start of today because DateTime.Today
        /// has no time part.
        /// </summary>
        public DateTime day_start = DateTime.Today;
        /// <summary>
        /// Upper bound of the WorkDate range. Only its date part counts: LoadData stretches it to
        /// 23:59:59 of that day, and LoadDataApproval uses the start of the following day.
        /// </summary>
        public DateTime day_end = DateTime.Today;
        /// <summary>
        /// Optional StatusID filter. When it is empty, LoadData's non-submit path and
        /// LoadDataApproval add no status condition. LoadData's submit path treats only the exact
        /// empty string as "no filter".
        /// </summary>
        public string Status = string.Empty;
        /// <summary>
        /// Stores the caller's condition and declares the columns, but loads no rows. A later
        /// LoadData call picks up Condittion and wraps it in parentheses after an AND.
        /// </summary>
        public Hr_Employee_Info_Temp_Web_Quick(GARRERIAMain ftsmain, string condition) : base(ftsmain, "Hr_Employee_Info_Temp_Web_Quick")
        {
            // Condittion must be set before any load method runs, because LoadData and
            // LoadDataApproval read it when they build the SQL.
            Condittion = condition;
            this.LoadFields();
        }

        /// <summary>
        /// When isEmty is false, LoadData runs before LoadFields. It uses the defaults at that
        /// moment: Is_Submit false, Status empty, and whatever Condittion the base class holds.
        /// </summary>
        public Hr_Employee_Info_Temp_Web_Quick(GARRERIAMain ftsmain, bool isEmty) : base(ftsmain, "Hr_Employee_Info_Temp_Web_Quick")
        {
            // Field initializers have already run here, so LoadData sees day_start and day_end as
            // today and Is_Submit as false.
            if (isEmty == false)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Same as the two-flag constructor, but nodanhmuc is also passed to the base. LoadOtherDm
        /// adds no lookup tables when NoDanhmuc is true.
        /// </summary>
        public Hr_Employee_Info_Temp_Web_Quick(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Hr_Employee_Info_Temp_Web_Quick", nodanhmuc)
        {
            if (isempty == false)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch, so calling it again replaces the previous list
        /// instead of adding to it. Each entry is fetched from GARRERIAMain.FieldManager by table
        /// name, column name and DbType. The order of the Add calls is the order of the list.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is made on each call, so nothing from an earlier call stays in
            // FieldCollection.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // LocalCurrencyID and STT are the only columns here registered with true as the fourth
            // argument. Every other column passes false, except the three rate columns, which use
            // the three-argument overload.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LocalCurrencyID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrencyID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrencyVelue", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccount", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccount2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalaryMethodId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBankId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBankName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccountName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBankAccountName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankBranchsId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BranchsName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBankBranchsId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBranchsName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HowToReceive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReceivedPlace", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHowToReceive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SReceivedPlace", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExcludeAttendancePay", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HealthCareNoPay", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BirthdayAllowance", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SourceLeave", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoomFCNCharge", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoomFCNChargeMoney", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTUseManagePlan", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExcludeAttendance", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTWeekend", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTHoliday", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTClosedTime", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTGoldenTime", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleWeekendName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleHolidayName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleClosedTimeName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleGoldenTimeName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTSystem", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT150", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT200", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT300", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxCalculate", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SocialInsurranceNoPay", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UnemployeeInsurranceNoPay", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckListId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTNoPay", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExceptWeekendHoliday", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExceptWeekendHolidayTimes", DbType.String, false));
            // STT is the one Int64 column in the list. Most of the others are strings, with a few
            // Decimal, DateTime, Single and Double columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsOutSub", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoomFCNChargedType", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HouseServicesNoPay", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WalfareServicesNoPay", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobFunctionId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobFunctionNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobFunctionNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractCityApprovalDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProbationDay", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProbationDayLunar", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProbationStatus", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddressOn", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmergencyID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmergencyName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CategoryID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CategoryNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CategoryNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SubAccPaid", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SubAccReceive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JoinCompanyDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractIdCountry", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractCountryNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractCountryNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Phone1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Phone", DbType.String, false));
            // These three rate columns call GetFieldInfo without the boolean argument. Their
            // DbTypes are Single and Double, unlike the Decimal used for the money columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SocialInsuranceRate", DbType.Single));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UnemployeeInsuranceRate", DbType.Single));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TradeUnionPointRate", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractChargedType", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractChargedBy", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InsuranceRegisterType", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PitChargeMethod", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BookNumber", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrencyNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrencyNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccountN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccount2N", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalaryMethodNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalaryMethodNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExcludeAttendancePayNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExcludeAttendancePayNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HealthCareNoPayNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HealthCareNoPayNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BirthdayAllowanceNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BirthdayAllowanceNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoomFCNChargeNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoomFCNChargedTypeNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoomFCNChargedTypeNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTUseManagePlanNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTUseManagePlanNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExcludeAttendanceNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExcludeAttendanceNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTWeekendNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTWeekendNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTHolidayNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTHolidayNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTClosedTimeNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTClosedTimeNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTGoldenTimeNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTGoldenTimeNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleWeekendNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleWeekendNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleHolidayNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleHolidayNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleClosedTimeNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleClosedTimeNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleGoldenTimeNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RuleGoldenTimeNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTSystemNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTSystemNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT150NameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT150NameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT200NameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT200NameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT300NameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT300NameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxCalculateNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxCalculateNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SocialInsurranceNoPayNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SocialInsurranceNoPayNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UnemployeeInsurranceNoPayNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UnemployeeInsurranceNoPayNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckListNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckListNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTNoPayNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTNoPayNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExceptWeekendHolidayNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExceptWeekendHolidayNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsOutSubName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HouseServicesNoPayV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HouseServicesNoPayE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WalfareServicesNoPayV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WalfareServicesNoPayE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameVJobFunction", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameEJobFunction", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractCityApprovalName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddressOnV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddressOnE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NationalityID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmergencyAddressV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmergencyNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmergencyAddressE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmergencyNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CategoryNameVHD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CategoryNameEHD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractIdCountryName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractChargedTypeName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractChargedByName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InsuranceRegisterTypeName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PitChargeMethodName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SourceLeaveName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Model", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobFunctionHighId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationNameV", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationNameE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentFulName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationFulName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobFunctionHighId_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractTypeName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeFaceUrl3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LevelIDName", DbType.String, false));
            // The ID column is never added to FieldCollection. It is named here in
            // ExcludedFieldList instead.
            ExcludedFieldList = "ID";
        }

        /// <summary>
        /// Replaces the contents of DataSet.Tables[TableName] with rows from one of two queries.
        /// With Is_Submit it filters on WorkDate between day_start and the end of day_end, plus an
        /// optional StatusID. Otherwise it extends Hr_Employee_Info_Temp.QUERY with Condittion, or
        /// with the current user's EmployeeId when Condittion is empty. Neither path assigns
        /// DataTable, so callers read the table through DataSet.
        /// </summary>
        public override void LoadData()
        {
            string str = "";
            // Moves day_end to 23:59:59 of the same day so that BETWEEN includes rows stamped
            // later that day. For example, a day_end of 10:30 becomes 23:59:59 of that date. A row
            // at 18:00 on that day is then included, where the raw value would have left it out.
            DateTime dtnew_end = new DateTime(day_end.Year,day_end.Month,day_end.Day,23,59,59);
            DbCommand dbCommand;
            // Submit mode returns early below, so Condittion, the EmployeeId restriction and
            // Hr_Employee_Info_Temp.QUERY play no part in it.
            if (Is_Submit)
            {
                // The bounds are passed as named parameters built by BuildParameterName, not
                // written into the SQL text. Their values are bound just below under the same
                // names.
                str = "SELECT Hr_Employee_Info_Temp.* FROM [dbo].Hr_Employee_Info_Temp WHERE Hr_Employee_Info_Temp.WorkDate BETWEEN " + GARRERIAMain.BuildParameterName("day_start") + " AND " + GARRERIAMain.BuildParameterName("day_end");
                // This test compares against string.Empty only. A null Status therefore still adds
                // the StatusID condition, while the non-submit path below treats null as "no
                // filter".
                if (Status != string.Empty)
                {
                    str = str + " AND Hr_Employee_Info_Temp.StatusID = " + GARRERIAMain.BuildParameterName("Status") + " ";
                }

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_start", DbType.DateTime, day_start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_end", DbType.DateTime, dtnew_end);
                // Status is bound whether or not the StatusID condition was added. When the
                // condition is missing, the SQL text has no placeholder that uses it.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Status", DbType.String, Status);
                // Clearing the existing table before loading drops rows from an earlier call, so
                // the table holds only this query's result. A missing table is left for
                // LoadDataSet to create.
                if (DataSet.Tables[TableName] != null)
                {
                    DataSet.Tables[TableName].Clear();
                }

                // The return keeps the Condittion-based query below from running after the
                // submit-mode load.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                return;
            }

            // Every later condition is added to this base query with a leading AND.
            str = Hr_Employee_Info_Temp.QUERY;
            // An empty Condittion limits the rows to the logged-in user's own EmployeeID. A
            // non-empty one replaces that limit entirely, so a caller-supplied condition can
            // return other employees' rows.
            if (Condittion == string.Empty)
            {
                // The EmployeeID value is bound below from GARRERIAMain.UserInfo.EmployeeId.
                str = str + " AND Hr_Employee_Info_Temp.EmployeeID = " + GARRERIAMain.BuildParameterName("EmployeeID") + " ";
            }
            else
            {
                // Condittion is wrapped in parentheses so an OR inside it stays grouped under the
                // preceding AND. For example, "A OR B" becomes "AND (A OR B)" rather than "AND A
                // OR B". Condittion is inserted as raw SQL text, so it must be a valid boolean
                // expression.
                str = str + " AND (" + Condittion + ")";
            }

            // A null or empty Status adds no condition here, unlike the submit-mode check above.
            if (!string.IsNullOrEmpty(Status))
            {
                str = str + " AND Hr_Employee_Info_Temp.StatusID = " + GARRERIAMain.BuildParameterName("Status") + " ";
            }

            DbCommand @dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // Both parameters are always bound, even when Condittion replaced the EmployeeID
            // condition or no Status condition was added.
            GARRERIAMain.DbMain.AddInParameter(dbCommand1, "EmployeeID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Status", DbType.String, Status);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            // Rows are loaded into the table named TableName. DataTable is not reassigned here,
            // unlike in LoadEmptyData and LoadDataByID.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, TableName);
        }


        /// <summary>
        /// Loads rows whose WorkDate falls within the whole days from day_start to day_end. Each
        /// row gets an extra PriKey column: the OriRowID of the most recent OpenTransDet entry for
        /// the HR_INFO transaction whose RefValues equals the row's EmployeeID and whose
        /// ModifyUserID is the current user. PriKey is null when no such entry exists. Condittion
        /// and Status narrow the rows further, and the result replaces the contents of
        /// DataSet.Tables[TableName].
        /// </summary>
        public void LoadDataApproval()
        {
            // The nine pieces below are joined in array order into the SQL text. Pieces 1, 5 and 7
            // hold values rather than fixed SQL.
            string[] sqlPara = new string[9];
            // The correlated subquery runs once per row. TOP 1 with ORDER BY ModifyStamp DESC
            // picks the newest matching OpenTransDet entry, so duplicate entries for the same
            // employee collapse to a single PriKey.
            sqlPara[0] = "SELECT Hr_Employee_Info_Temp.*, (SELECT TOP 1 ORW.OriRowID FROM OpenTransDet ORW WHERE ORW.TranID = '";
            // The transaction id is placed between the single quotes written in the pieces before
            // and after it.
            sqlPara[1] = Job_Tran_Group.HR_INFO;
            sqlPara[2] = "' AND ORW.RefValues = Hr_Employee_Info_Temp.EmployeeID AND ORW.ModifyUserID = ";
            sqlPara[3] = GARRERIAMain.BuildParameterName("ModifyUserID");
            // The range is half-open, with >= on the start and < on the next bound. That way no
            // moment of the last day is lost to a time-of-day cut-off.
            sqlPara[4] = " ORDER BY ORW.ModifyStamp DESC) AS PriKey FROM [dbo].Hr_Employee_Info_Temp WHERE Hr_Employee_Info_Temp.WorkDate >= ";
            // Unlike LoadData, the dates are written into the SQL text rather than bound, and
            // the upper bound is the start of the day after day_end, so the whole last day is kept.
            sqlPara[5] = Functions.ParseDate(day_start);
            sqlPara[6] = " AND Hr_Employee_Info_Temp.WorkDate < ";
            sqlPara[7] = Functions.ParseDate(day_end.Date.AddDays(1));
            sqlPara[8] = " ";
            string str = FX.JoinStr(sqlPara);
            // Unlike LoadData, an empty Condittion adds nothing here, so the user limit comes only
            // from the ModifyUserID match inside the PriKey subquery.
            if (!string.IsNullOrEmpty(Condittion))
            {
                // Rewrites references to Hr_Employee_Infor.EmployeeID into
                // Hr_Employee_Info_Temp.EmployeeId, so a condition written for the
                // Hr_Employee_Infor table can be applied to this query. For example,
                // "Hr_Employee_Infor.EmployeeID = @x" becomes "Hr_Employee_Info_Temp.EmployeeId =
                // @x". The match is case-sensitive, so other spellings are left unchanged.
                str = str + " AND " + Condittion.Replace("Hr_Employee_Infor.EmployeeID", "Hr_Employee_Info_Temp.EmployeeId");
            }

            // As in LoadData's non-submit path, a null or empty Status adds no condition.
            if (!string.IsNullOrEmpty(Status))
            {
                str = str + " AND Hr_Employee_Info_Temp.StatusID = " + GARRERIAMain.BuildParameterName("Status") + " ";
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // ModifyUserID restricts only which OpenTransDet entry supplies PriKey. It does not
            // filter the rows themselves.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ModifyUserID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Status", DbType.String, Status);
            // The old contents are cleared before the load so the table holds only this call's
            // rows.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }

        /// <summary>
        /// Gives TableName the table's column layout with no rows, assigns it to DataTable, and
        /// then adds the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            // TOP 0 returns the column layout with no rows. The constant "1 AS IsSelect" adds an
            // extra first column, IsSelect, ahead of every column of Hr_Employee_Info_Temp.
            string str = "SELECT  top 0 1 AS IsSelect, * FROM [dbo].Hr_Employee_Info_Temp ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is assigned only after the load, so it refers to the table that
            // LoadDataSet filled.
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are added after the main table is in place. LoadOtherDm adds nothing
            // when NoDanhmuc is true.
            LoadOtherDm();
        }

        /// <summary>
        /// Loads the single row whose IdField equals idvalue, binding the value with IdFieldType.
        /// It then points DataTable at the loaded table and adds the lookup tables. IdField and
        /// IdFieldType come from the base object.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            // Only the value is passed as a parameter. The column name IdField is written straight
            // into the SQL text, both as the column and as the source of the parameter's name.
            string[] sqlPara = { "SELECT * FROM Hr_Employee_Info_Temp " + " WHERE ", IdField, " = ", GARRERIAMain.BuildParameterName(IdField), " " };
            string str = FX.JoinStr(sqlPara);
            // This clears the table DataTable currently refers to, not DataSet.Tables[TableName].
            // When DataTable is still null, nothing is cleared before the load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // The parameter name matches the placeholder built from IdField above. An idvalue that
            // matches no row leaves the table empty.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is reassigned after the load so it refers to the table that LoadDataSet
            // filled.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Adds code/name lookup tables to the object's DataSet. Each table is loaded only if no
        /// table with that name is there yet, so calling this again adds no duplicates and does not
        /// refresh tables already loaded. Most tables come from GARRERIAMain.TableManager under a
        /// local name that can differ from the source name. The organization tables are copies of
        /// shared tables held on GARRERIAMain.
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true no lookup table is added, and the DataSet holds only what the
            // load methods put there.
            if (NoDanhmuc == false)
            {
                // The IndexOf check keeps a second call from adding a table whose name is already
                // in the DataSet. The value each loader returns is stored in a local and not used
                // afterwards.
                if (DataSet.Tables.IndexOf("cp_listcurrency") < 0)
                {
                    DataTable dtnew1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cp_listcurrency", "dmCurrencies", "DESC");
                }

                if (DataSet.Tables.IndexOf("dm_organization") < 0)
                {
                    // Copy() adds a separate instance. A DataTable can belong to only one DataSet,
                    // so adding the shared GARRERIAMain table itself could fail, and the copy also
                    // keeps later changes out of the shared table.
                    DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                // The bank list is one of the tables loaded through LoadTableByCommand, which
                // receives an extra string argument, here "ShortID DESC".
                if (DataSet.Tables.IndexOf("Dmbank") < 0)
                {
                    // This string is passed as the last argument of LoadTableByCommand.
                    string strfind = "ShortID DESC";
                    DataTable dtnew4 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dmbank", "dmBanks", "DESC", strfind);
                }

                if (DataSet.Tables.IndexOf("DmDmBankBranchs") < 0)
                {
                    DataTable dtnew5 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmDmBankBranchs", "DmBankBranchs", "DESC");
                }

                if (DataSet.Tables.IndexOf("Dmhowtorec") < 0)
                {
                    DataTable dtnew6 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dmhowtorec", "DmHowToRecs", "DESC");
                }

                if (DataSet.Tables.IndexOf("DmPlaceToReceive") < 0)
                {
                    DataTable dtnew7 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmPlaceToReceive", "DmPlaceToReceives", "DESC");
                }

                if (DataSet.Tables.IndexOf("cp_pa_excluded") < 0)
                {
                    DataTable dtnew8 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cp_pa_excluded", "cp_pa_excludeds", "DESC");
                }

                if (DataSet.Tables.IndexOf("dmcp_attendance_otrulewe") < 0)
                {
                    DataTable dtnew9 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dmcp_attendance_otrulewe", "cp_attendance_otrulewes", "DESC");
                }

                if (DataSet.Tables.IndexOf("dmcp_attendance_otruleho") < 0)
                {
                    DataTable dtnew10 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dmcp_attendance_otruleho", "cp_attendance_otruleholds", "DESC");
                }

                if (DataSet.Tables.IndexOf("dmcp_attendance_otrulecl") < 0)
                {
                    DataTable dtnew11 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dmcp_attendance_otrulecl", "cp_attendance_otrulecls", "DESC");
                }

                if (DataSet.Tables.IndexOf("dmcp_attendance_otrulego") < 0)
                {
                    DataTable dtnew12 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dmcp_attendance_otrulego", "cp_attendance_otrulegos", "DESC");
                }

                if (DataSet.Tables.IndexOf("cp_attendance_otused") < 0)
                {
                    DataTable dtnew13 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cp_attendance_otused", "cp_attendance_othours", "DESC");
                }

                // Three tables, cp_attendance_otusedrate, cp_attendance_otusedrate200 and
                // cp_attendance_otusedrate300, are all loaded from cp_attendance_otrates under
                // different local names. Each therefore gets its own table in the DataSet.
                if (DataSet.Tables.IndexOf("cp_attendance_otusedrate") < 0)
                {
                    // The 150 and 200 tables pass "Rate = 150" and "Rate = 200" to
                    // LoadTableByCommand, which differs only in this expression.
                    string strfind150 = "Rate = 150";
                    DataTable dtnew14 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "cp_attendance_otusedrate", "cp_attendance_otrates", "DESC", strfind150);
                }

                if (DataSet.Tables.IndexOf("cp_attendance_otusedrate200") < 0)
                {
                    string strfind200 = "Rate = 200";
                    DataTable dtnew15 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "cp_attendance_otusedrate200", "cp_attendance_otrates", "DESC", strfind200);
                }

                // Unlike the 150 and 200 tables, this one goes through LoadLocalizedTable and
                // passes no rate expression.
                if (DataSet.Tables.IndexOf("cp_attendance_otusedrate300") < 0)
                {
                    DataTable dtnew16 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cp_attendance_otusedrate300", "cp_attendance_otrates", "DESC");
                }

                if (DataSet.Tables.IndexOf("cp_paying_taxcalculate") < 0)
                {
                    DataTable dtnew17 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cp_paying_taxcalculate", "cp_paying_taxcalculates", "DESC");
                }

                // cp_pa_excludeds is loaded three times, as cp_pa_excluded, cp_pa_excluded_so and
                // cp_pa_excluded_uemp. Each copy has its own table name in the DataSet.
                if (DataSet.Tables.IndexOf("cp_pa_excluded_so") < 0)
                {
                    DataTable dtnew18 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cp_pa_excluded_so", "cp_pa_excludeds", "DESC");
                }

                if (DataSet.Tables.IndexOf("cp_pa_excluded_uemp") < 0)
                {
                    DataTable dtnew19 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cp_pa_excluded_uemp", "cp_pa_excludeds", "DESC");
                }

                if (DataSet.Tables.IndexOf("cp_allowancecheck") < 0)
                {
                    DataTable dtnew20 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cp_allowancecheck", "cp_allowancechecks", "DESC");
                }

                if (DataSet.Tables.IndexOf("cp_attendance_otuebyplantype") < 0)
                {
                    DataTable dtnew21 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cp_attendance_otuebyplantype", "cp_attendance_otuebyplantypes", "DESC");
                }

                if (DataSet.Tables.IndexOf("pr_hr_jobfunction") < 0)
                {
                    DataTable dtnew22 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_hr_jobfunction", "pr_hr_jobfunctions", "DESC");
                }

                // Employee types are limited to the levels linked to the current user. This
                // table's presence is checked by name, so a DataSet already holding one is not
                // reloaded for another user.
                if (DataSet.Tables.IndexOf("Hr_Employee_Type") < 0)
                {
                    // The user's EmployeeId is written into the SQL text as a quoted literal. A
                    // null id becomes an empty string, and each single quote is doubled so it
                    // stays inside the literal. For example, ab'c becomes 'ab''c'.
                    DataTable dtnew23 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Type", "View_Hr_Level_Hr_Employee_Types", "LevelID IN (SELECT LevelID FROM View_Hr_Level_Hr_Employee_Types WHERE EmployeeID = '" + (GARRERIAMain.UserInfo.EmployeeId ?? string.Empty).Replace("'", "''") + "')");
                }

                if (DataSet.Tables.IndexOf("Dm_Sex") < 0)
                {
                    // Unlike the other lookups, Dm_Sex comes from Hr_Employee_Sex.Dm_Sex, which
                    // receives GARRERIAMain, and the table it returns is added to the DataSet
                    // directly.
                    DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(GARRERIAMain));
                }
            }
        }
    }
}
