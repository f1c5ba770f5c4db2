/*
 * Builds the list of column descriptors for Hr_Employee_View_Quick by asking the shared
 * GARRERIAMain.FieldManager for one FieldInfo per column name. Each name is paired with a DbType
 * and with a flag taken from the GlobalFormatString entry for that type. 168 columns are named one
 * by one, five loops add 95 numbered generic columns, and a single binary column closes the list,
 * 264 entries in all. The list is rebuilt from scratch on every call and stored in
 * FieldCollection, and ExcludedFieldList is then set to six names taken from the ends of those
 * runs. Both members are declared outside this method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_View_Quick : ObjectBase
    {
        /// <summary>
        /// This override replaces the ObjectBase version outright. Nothing here calls
        /// base.LoadFields, so the only entries in FieldCollection after the call are the ones
        /// added below.
        /// </summary>
        public override void LoadFields()
        {
            // Assigning a new list, rather than clearing or appending, means a second call yields
            // the same 264 entries again instead of doubling them. Any reference to the earlier
            // list keeps its old contents, because that list is no longer touched.
            FieldCollection = new List<FieldInfo>();
			// Every call follows one pattern: TableName, the column name as written, its DbType,
			// and a bool that is true when the matching GlobalFormatString member differs from the
			// empty string. The flag is evaluated on each call, so it reflects GlobalFormatString
			// as it stands when LoadFields runs. The order of the Add calls is the order of
			// FieldCollection.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeCode", DbType.String, GlobalFormatString.StringFormat != ""));
			// The name "EmplyeeName" is passed exactly as spelled. Any edit to the text changes
			// the key sent to GetFieldInfo and so which column is requested.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmplyeeName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeNameEn", DbType.String, GlobalFormatString.StringFormat != ""));
			// EmployeeCenterID and EmployeeCenterName follow the pairing used through most of the
			// list: an Int32 key with the integer flag, next to its String label with the string
			// flag.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeCenterID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeCenterName", DbType.String, GlobalFormatString.StringFormat != ""));
			// LockLevel is the only column typed DbType.Byte, yet its flag still comes from
			// IntegerFormat, as every Int32 column's does. The DbType and the format check are
			// chosen independently on each line, so changing one does not change the other.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LockLevel", DbType.Byte, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameEn", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DebtPosition", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QPosition", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PositionID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PositionName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkCenterID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkCenterName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CardID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Account", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor", DbType.String, GlobalFormatString.StringFormat != ""));
			// DateTime columns take their flag from DateFormat. Birth, cessation, contract, issue
			// and generic time columns all share that one check, so a single DateFormat setting
			// decides the flag for every one of them together.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateBirth", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StatusID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StatusName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateOfCessation", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StartDate", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EndDate", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserFullName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remarks", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkStartDate", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkEndDate", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HoldDate", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			// Sex is an Int32 code with SexName as its string label, the same split used by
			// StatusID and StatusName and by MarriedStatusID and MarriedStatusName.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sex", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SexName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tel", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mobile", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CompanyEmail", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateUnlockPlan", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrepayrollDate", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IdentityNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PassportNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			// Boolean columns use BoolFormat. UseLeave, UseRequest, ShowInView, IsMailPersonal,
			// BankAccStatus, ISLock and HRLock are the seven explicit ones, and no loop below adds
			// more.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UseLeave", DbType.Boolean, GlobalFormatString.BoolFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UseRequest", DbType.Boolean, GlobalFormatString.BoolFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShowInView", DbType.Boolean, GlobalFormatString.BoolFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PermanentAddress", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PresentAddress", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PersonalEmail", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nationality", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlaceOfBirth", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BusinessFieldID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BusinessFieldName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Health", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsMailPersonal", DbType.Boolean, GlobalFormatString.BoolFormat != ""));
			// Birthday_N and Birthday_T are registered as Int32 with the integer flag, unlike
			// DateBirth above, which is DateTime with the date flag.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Birthday_N", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Birthday_T", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FatherName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MotherName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MarriedStatusID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MarriedStatusName", DbType.String, GlobalFormatString.StringFormat != ""));
			// Married is an Int32 column separate from MarriedStatusID, and MarriedDate is a
			// DateTime. Each is requested on its own line, independent of the status pair above.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Married", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MarriedDate", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POBMarried", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxCode", DbType.String, GlobalFormatString.StringFormat != ""));
			// The address columns come in parallel blocks for permanent, present and married
			// addresses. Each block has a number string, a province ID and name pair, and a
			// district ID and name pair. The free-text part of each address is its own column:
			// PermanentAddress and PresentAddress earlier, and MarriedAddress just before its
			// block.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PermanentAddressNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PermanentAddressProvinceID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PermanentAddressProvinceName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PermanentAddressDistrictID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PermanentAddressDistrictName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PresentAddressNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PresentAddressProvinceID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PresentAddressProvinceName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PresentAddressDistrictID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PresentAddressDistrictName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MarriedAddress", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MarriedAddressNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MarriedAddressProvinceID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MarriedAddressProvinceName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MarriedAddressDistrictID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MarriedAddressDistrictName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EducationLevelID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EducationLevelName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingFormID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingFormName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeTypeID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeTypeName", DbType.String, GlobalFormatString.StringFormat != ""));
			// TimeSheetFormulaID is paired with TimeSheetCode and TimeSheetName, so this ID, code
			// and name triple does not share one prefix. The vehicle type, shirt size, trousers
			// size, contract type and placement triples below each do share a prefix.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeSheetFormulaID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeSheetCode", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeSheetName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ChassisNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlateNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LicenceNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeVihicleID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeVihicleCode", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeVihicleName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShirtSizeID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShirtSizeCode", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShirtSizeName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TrousersSizeID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TrousersSizeCode", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TrousersSizeName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmergencyPerson", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmergencyPhone", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmergencyPlace", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractTypeID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractTypeCode", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractTypeName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlacementID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlacementCode", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlacementName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkLocation", DbType.String, GlobalFormatString.StringFormat != ""));
			// ContractType is an Int32 column distinct from the ContractTypeID, ContractTypeCode
			// and ContractTypeName triple above. Both names are requested from the same TableName.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractType", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractTerm", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			// The four EffectiveDate and ExpireDate pairs, numbered 1 to 4, are written out in
			// full rather than generated by a loop like the Field columns further down. A fifth
			// pair would need two more lines here.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EffectiveDate1", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExpireDate1", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EffectiveDate2", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExpireDate2", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EffectiveDate3", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExpireDate3", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EffectiveDate4", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExpireDate4", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LiquidationDate", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReferenceDate", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractDecisionNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EffectiveDateContract", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExpireDateContract", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			// StatusContract is registered as a String, unlike StatusID above, which is Int32.
			// StatusContractName is its string label.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StatusContract", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StatusContractName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateOfIssue", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlaceOfIssue", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxNumber", DbType.String, GlobalFormatString.StringFormat != ""));
			// DateOfIssue_T is a DateTime column separate from DateOfIssue, listed after
			// PlaceOfIssue and TaxNumber and before the two tax issue columns.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateOfIssue_T", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxDateOfIssue", DbType.DateTime, GlobalFormatString.DateFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxPlaceOfIssue", DbType.String, GlobalFormatString.StringFormat != ""));
			// Bank and bank place each take four columns: an Int32 ID, a code, a name and a
			// further NameText string. The other lookups in this list take three.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankCode", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankNameText", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankPlaceID", DbType.Int32, GlobalFormatString.IntegerFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankPlaceCode", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankPlaceName", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankPlaceNameText", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BranchOfBank", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccount", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameOfLeader", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountUserNameBank", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountNameEnBank", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccStatus", DbType.Boolean, GlobalFormatString.BoolFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISLock", DbType.Boolean, GlobalFormatString.BoolFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HRLock", DbType.Boolean, GlobalFormatString.BoolFormat != ""));
			// Version is the only explicitly named Decimal column and the first to use
			// NumericFormat. The only other Decimal entries are the ten FieldA columns added by a
			// loop below.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Version", DbType.Decimal, GlobalFormatString.NumericFormat != ""));
			// The RS columns from here to RSWhile are all strings with the string flag, 17 in
			// total, including the pair RSWatch and RSWatch2.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSUnit", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSUnitTo", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSCamera", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSChe", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSCussetLength", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSFeet", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSLaptop", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSMouse", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSPass", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSRing", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSScent", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSSock", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSSuit", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSToto", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSWatch", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSWatch2", DbType.String, GlobalFormatString.StringFormat != ""));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSWhile", DbType.String, GlobalFormatString.StringFormat != ""));
			// The upper bound is inclusive: i runs from 0 through 54, adding 55 text columns, far
			// more than the 10 each of the later runs. Field54, the last of them, is named in
			// ExcludedFieldList.
			for (int i = 0; i <= 54; i += 1)
			{
				// CommonUti.ConcatString is given "Field" and the index text: at i = 0 that is
				// "Field" and "0", and at i = 54 it is "Field" and "54". An int's ToString with no
				// format gives plain digits without padding, so the indices read 0 through 9 and
				// then 10, not 00 or 01.
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonUti.ConcatString("Field", i.ToString()), DbType.String, GlobalFormatString.StringFormat != ""));
			}
			// Each of the four loops from here runs i from 0 to 9 inclusive, ten columns apiece.
			// Only the prefix, the DbType and the format check change between them.
			for (int i = 0; i <= 9; i += 1)
			{
				// FieldA columns are Decimal with the NumericFormat flag, which makes them, with
				// Version, the only decimal entries. FieldA9 is the one of the ten named in
				// ExcludedFieldList.
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonUti.ConcatString("FieldA", i.ToString()), DbType.Decimal, GlobalFormatString.NumericFormat != ""));
			}
			for (int i = 0; i <= 9; i += 1)
			{
				// FieldTime columns are DateTime with the DateFormat flag. As in the other runs,
				// index 9 is the one named in the exclusion string.
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonUti.ConcatString("FieldTime", i.ToString()), DbType.DateTime, GlobalFormatString.DateFormat != ""));
			}
			for (int i = 0; i <= 9; i += 1)
			{
				// FieldCode columns are plain strings, ten of them from FieldCode0 to FieldCode9.
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonUti.ConcatString("FieldCode", i.ToString()), DbType.String, GlobalFormatString.StringFormat != ""));
			}
			for (int i = 0; i <= 9; i += 1)
			{
				// FieldCodeB names differ from FieldCode names only by the B before the index, so
				// FieldCode9 and FieldCodeB9 in the exclusion string are two distinct entries.
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonUti.ConcatString("FieldCodeB", i.ToString()), DbType.String, GlobalFormatString.StringFormat != ""));
			}
			// Avatar is the only Binary column and the last entry. Its flag comes from the same
			// StringFormat check that the text columns use.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Avatar", DbType.Binary, GlobalFormatString.StringFormat != ""));

			// A single comma-separated string with no spaces: the last index of each of the five
			// generated runs (Field54, FieldA9, FieldTime9, FieldCode9, FieldCodeB9) plus Avatar.
			// It is set after FieldCollection is filled, and every name in it is also in that
			// list, since nothing here removes them. If a loop bound or prefix changes, the
			// matching name here must be edited by hand, because nothing links the two.
			ExcludedFieldList
				= "Field54,FieldA9,FieldTime9,FieldCode9,FieldCodeB9,Avatar";
        }
    }
}
