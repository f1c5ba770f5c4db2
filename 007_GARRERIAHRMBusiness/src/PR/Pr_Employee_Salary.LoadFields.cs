/*
 * Builds the list of column descriptors for one salary record of TableName by asking
 * GARRERIAMain.FieldManager for a FieldInfo per column, passing the column name, a DbType and the
 * IsAutoIncreatement value. LoadFields is an override, so the ObjectBase side of the class decides
 * when it runs and what reads _FieldCollection and _ExcludedFieldList afterwards. Data moves one
 * way: the f_ name members, TableName and ARR_LIST_COLUMN_TMP go in, and the two fields above come
 * out. The column set is a fixed block followed by a variable tail, so its length depends on
 * ARR_LIST_COLUMN_TMP at the moment of the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary:ObjectBase
    {
        #region Load Fields

        /// <summary>
        /// Registers every column of TableName through GARRERIAMain.FieldManager and keeps the
        /// returned descriptors in _FieldCollection, in the order they are added. The fixed columns
        /// come first, then one text column for each name in ARR_LIST_COLUMN_TMP.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is created on every call, so a second call replaces the earlier
            // descriptors instead of appending to them. Position in the list is the order of the
            // Add calls below, so moving a line changes the index of every column after it.
            _FieldCollection = new List<FieldInfo>();
            // Id is the first entry (index 0) and the only one registered as Int64. It gets the
            // same IsAutoIncreatement argument as every other column; the only thing that sets it
            // apart here is the DbType.
            _FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Id, DbType.Int64, IsAutoIncreatement));
            // Index 1. From here on, each line's index is its position in this sequence counted
            // from Id. For example, TotalPayDayNumber on the next line is index 2.
            _FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_CodeED, DbType.String, IsAutoIncreatement));
			// This starts a run of Currency columns that goes through LeaveTransNumber.
			// DbType.Currency is the ADO.NET money type, a fixed-point value kept to four decimal
			// places, so amounts here should not be given more precision than that.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_TotalPayDayNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_TotalPayDayStandardNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_WorkingTimeNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_WorkingTimeStandardNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_OtNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_HolidayPayNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_LeavePayNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_LeavePayUsedNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_LeaveTransNumber, DbType.Currency, IsAutoIncreatement));
			// Five text columns follow, GradeCode through ListCodePT. AccountNumber is registered
			// as String although most "Number" columns are Currency. The DbType argument, not the
			// name, decides the type, so any leading zeros or separators in the account text are
			// kept as written.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_EmployeeGradeCode, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_AccountNumber, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_BankCode, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_BankBranchCode, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_ListCodePT, DbType.String, IsAutoIncreatement));
			// Deduction and contribution amounts, all Currency, run from AddReduce1Number through
			// ProductValueNumber. Changing one of these to another DbType changes only that
			// column's descriptor.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_AddReduce1Number, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_AddReduce2Number, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_TaxNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_HealthNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_MotherNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_WorkNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_HousingNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_EmployeePayNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_SocialNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_HealthNumber2, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_ReferPayNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_UnEmploymentNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_EmployeeCarNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_UseCarNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_UseTelephoneNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_YearSaleRateNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_YearSaleAdjustNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_YearSaleEndNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_ProductValueNumber, DbType.Currency, IsAutoIncreatement));
			// NumberProduct is a count rather than a money amount, so it is registered as Decimal.
			// That is the one break in the surrounding Currency run.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_NumberProduct, DbType.Decimal, IsAutoIncreatement));
			// ListCodeDept and ListPerSonalCost are both text columns.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_ListCodeDept, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_ListPerSonalCost, DbType.String, IsAutoIncreatement));
			// The Reserve columns begin here at index 38. Their types change in blocks rather than
			// following the numbering: 3–4 Currency, 5–6 DateTime, 7–19 Currency, 20–26 Decimal,
			// 27–37 String. Any code that writes a reserve slot has to supply a value of the type
			// registered for that slot.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve3, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve4, DbType.Currency, IsAutoIncreatement));
			// Reserve5 and Reserve6 are the first DateTime columns. The only others are
			// Reserve56–57 and Reserve72–73.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve5, DbType.DateTime, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve6, DbType.DateTime, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve7, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve8, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve9, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve10, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve11, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve12, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve13, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve14, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve15, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve16, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve17, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve18, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve19, DbType.Currency, IsAutoIncreatement));
			// Reserve20 through Reserve26 are Decimal, not Currency, so they carry general numeric
			// values rather than the four-place money type.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve20, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve21, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve22, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve23, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve24, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve25, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve26, DbType.Decimal, IsAutoIncreatement));
			// Reserve27 through Reserve37 are free text columns. This block ends just before index
			// 73.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve27, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve28, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve29, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve30, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve31, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve32, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve33, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve34, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve35, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve36, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve37, DbType.String, IsAutoIncreatement));
			// This tax-exemption group starts at index 73. FamilyNumber sits between the Currency
			// amounts as Decimal, the same way NumberProduct does above.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_DecaratingExemption, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_FamilyNumber, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_FamilyExemption, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_BeforeDecaring, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_FamilyDecaring, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_PayTaxDecarationDay, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_PayTaxDecarationMonth, DbType.Currency, IsAutoIncreatement));
			// Reserve38 through Reserve50 are Currency. Reserve51–55 after them are String, and
			// Reserve56–57 are DateTime.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve38, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve39, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve40, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve41, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve42, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve43, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve44, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve45, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve46, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve47, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve48, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve49, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve50, DbType.Currency, IsAutoIncreatement));
			// Text reserve slots 51–55.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve51, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve52, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve53, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve54, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve55, DbType.String, IsAutoIncreatement));
			// Reserve56 and Reserve57 are DateTime columns in the middle of otherwise non-date
			// reserves.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve56, DbType.DateTime, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve57, DbType.DateTime, IsAutoIncreatement));
			// ValueKPI is at index 100. This Currency run covers the balance, employment and out
			// amounts and ends before IsCheckHave.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_ValueKPI, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_BalancePriorityDay, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_BalancePriorityMoney, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_EmploymentNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_CumulativeEmploymentNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_CumulativeEmploymentLeftNumber, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_OutNumber, DbType.Currency, IsAutoIncreatement));
			// IsCheckHave is the only Boolean column in the whole list.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_IsCheckHave, DbType.Boolean, IsAutoIncreatement));
			// PayReceiptCode and EmployeeCode are text columns at indexes 108 and 109.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_PayReceiptCode, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_EmployeeCode, DbType.String, IsAutoIncreatement));
			// Reserve58 through Reserve63 are Decimal, and Reserve64 through Reserve70 after them
			// are String.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve58, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve59, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve60, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve61, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve62, DbType.Decimal, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve63, DbType.Decimal, IsAutoIncreatement));
			// Text reserve slots 64–70, ending at index 122.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve64, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve65, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve66, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve67, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve68, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve69, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve70, DbType.String, IsAutoIncreatement));
			// The year-to-date totals start at index 123 and are all Currency. The four advance
			// amounts follow at indexes 129–132.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_YtdHousing, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_YtdMother, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_YtdSocial, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_YtdUnEmployment, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_YtdWork, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_YtdHealthNumber, DbType.Currency, IsAutoIncreatement));
			// Advance1Number through Advance4Number use the same Currency type as the year-to-date
			// totals.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Advance1Number, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Advance2Number, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Advance3Number, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Advance4Number, DbType.Currency, IsAutoIncreatement));
			// The last reserve group: Reserve71 is String, Reserve72–73 are DateTime and
			// Reserve74–79 are Currency.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve71, DbType.String, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve72, DbType.DateTime, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve73, DbType.DateTime, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve74, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve75, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve76, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve77, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve78, DbType.Currency, IsAutoIncreatement));
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_Reserve79, DbType.Currency, IsAutoIncreatement));
			// ProfitTaxCode is the last fixed column, at index 142. That makes 143 fixed
			// descriptors, counting from Id at 25 through this line.
			_FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, f_ProfitTaxCode, DbType.String, IsAutoIncreatement));
			// Each name in ARR_LIST_COLUMN_TMP adds one more descriptor after the fixed block. An
			// empty array adds nothing. A null array makes the foreach throw a
			// NullReferenceException, so every descriptor is built but _ExcludedFieldList is not
			// set. The loop does not compare names with the fixed columns or with each other, so a
			// repeated name is added once for each time it appears.
			foreach (string column in ARR_LIST_COLUMN_TMP)
			{
			   // Every extra column is registered as String, whatever its name. With two names in
			   // the array, they land at indexes 143 and 144 and the list holds 145 entries.
			   _FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, column, DbType.String, IsAutoIncreatement));
			}

            // This runs only after the list is complete, and it replaces any earlier value. The
            // text names only Id, the first registered column. The leading comma is part of the
            // stored value.
            this._ExcludedFieldList = ",Id";
        }

        #endregion
    }
	
}
