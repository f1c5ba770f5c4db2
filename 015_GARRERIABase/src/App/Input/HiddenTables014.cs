// The same kind of classes as PackedStringTable.cs and HiddenTables.cs, for the namespace that the
// shared dictionary screens of part 014 (GetTypeDic, FrmOptionAcc, FrmOption, FrmDm_Item_*, ...) read
// their packed texts, numbers and form types from. The payload is not in the source tree and these
// classes hold none: a text reads as empty, a number as zero and a type handle as no type, so the code
// paths that need them find nothing.
using System;
using System.Windows.Forms;

namespace TypeHandles
{
	internal static class StringTable
	{
		internal static string Get(int index)
		{
			return string.Empty;
		}

		internal static string GetString(int index)
		{
			return string.Empty;
		}
	}

	internal static class NumberTable
	{
		internal static int Get(int index)
		{
			return 0;
		}

		internal static int GetInt(int index)
		{
			return 0;
		}

		internal static int GetInt32(int index)
		{
			return 0;
		}

		internal static float GetFloat(int index)
		{
			return 0f;
		}

		internal static float GetSingle(int index)
		{
			return 0f;
		}
	}

	/// <summary>
	/// The main window the packed form type is opened in; with no payload there is none.
	/// </summary>
	internal static class ParentFormHolder
	{
		internal static Form ParentForm
		{
			get { return null; }
		}
	}

	internal static class StringConcatenator
	{
		internal static string Concat(string first, string second)
		{
			return string.Concat(first, second);
		}
	}

	internal static class BoolUnboxer
	{
		internal static bool UnboxBool(object value)
		{
			return Convert.ToBoolean(value);
		}
	}

	internal static class IntCaster
	{
		internal static int UnboxInt(object value)
		{
			return Convert.ToInt32(value);
		}
	}

	internal static class IntToDecimalConverter
	{
		internal static decimal IntToDecimal(int value)
		{
			return value;
		}
	}

	// The form types of GetTypeDic, one holder each.
	internal static class AccountEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AccountListHolder
	{
		internal static RuntimeTypeHandle AccountListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AdditionalListHandle1
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AdditionalListHandle2
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AdditionalListHandle3
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AdditionalListHandle4
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AdditionalListHandle5
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AdditionalListHandle6
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AdditionalListHandle7
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AdditionalListHandle8
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AddressTypeEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AddressTypeListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AgeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AgeListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssessmentSkillEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetNoListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsSuppliersEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsSuppliersListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class BankEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class BankListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class BonusTypeListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class BuildingListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CabinetEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CabinetListHolder
	{
		internal static RuntimeTypeHandle CabinetListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CalculateConfigEmailListHolder
	{
		internal static RuntimeTypeHandle CalculateConfigEmailListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CertificationEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CertificationListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CollatedRelationshipEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CommunesEditDetailHolder
	{
		internal static RuntimeTypeHandle CommunesEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CommunesNewEditDetailHolder
	{
		internal static RuntimeTypeHandle CommunesNewEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CommunesNewListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CompanyListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CountryEditDetailHolder
	{
		internal static RuntimeTypeHandle CountryEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CountryListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CriteriaRecruitmentListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CurrencyEditDetailHolder
	{
		internal static RuntimeTypeHandle CurrencyEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CurrencyListHolder
	{
		internal static RuntimeTypeHandle CurrencyListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CustomerEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DepartmentListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DistrictsEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DistrictsListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DocumentEditDetailHolder
	{
		internal static RuntimeTypeHandle DocumentEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DocumentListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EducationEditDetailHolder
	{
		internal static RuntimeTypeHandle EducationEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EducationListHolder
	{
		internal static RuntimeTypeHandle EducationListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeeLevelEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeeLevelListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeeLevelSalaryListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EthnicsEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EthnicsListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ExtremelyHeavyWorkEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FactoryListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ForeignLanguageEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ForeignLanguageListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GeneralEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupEmployeeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupEmployeeListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupUniformEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupUniformListHolder
	{
		internal static RuntimeTypeHandle GroupUniformListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HolidayEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HolidayListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HospitalEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HospitalListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrAssetsAttributesEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrAssetsAttributesListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrBuildingConstructionListHolder
	{
		internal static RuntimeTypeHandle HrBuildingConstructionListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrBuildingEditDetailHolder
	{
		internal static RuntimeTypeHandle HrBuildingEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrBuildingUnitRentalListHolder
	{
		internal static RuntimeTypeHandle HrBuildingUnitRentalListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrCenterEditDetailHolder
	{
		internal static RuntimeTypeHandle HrCenterEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrCenterListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrCollatedRelationshipListHolder
	{
		internal static RuntimeTypeHandle HrCollatedRelationshipListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrContentTrainingEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrContentTrainingListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrEducationResultsEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrEducationResultsListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrEducationStatusEditDetailHolder
	{
		internal static RuntimeTypeHandle HrEducationStatusEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrEducationStatusListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrEducationTypeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrEmployeeInfoListHolder
	{
		internal static RuntimeTypeHandle HrEmployeeInfoListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrGeneralEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrGroupPositionEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrGroupPositionListHolder
	{
		internal static RuntimeTypeHandle HrGroupPositionListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrLevelTrainingEditDetailHolder
	{
		internal static RuntimeTypeHandle HrLevelTrainingEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrLevelTrainingListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrOrgHtlEditDetailHolder
	{
		internal static RuntimeTypeHandle HrOrgHtlEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrOrganizationEditDetailHolder
	{
		internal static RuntimeTypeHandle HrOrganizationEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrRecChannelsEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrRecChannelsListHolder
	{
		internal static RuntimeTypeHandle HrRecChannelsListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrRecruitmentEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrRequestReasonListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrTimeWorkColumnRoundEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrTimeWorkColumnRoundListHolder
	{
		internal static RuntimeTypeHandle HrTimeWorkColumnRoundListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrTrainingFormListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrTrainingLecturerListHolder
	{
		internal static RuntimeTypeHandle HrTrainingLecturerListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrTraningFormEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrUniversityEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrUniversityListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrZodiacEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrZodiacListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrmRoundEditDetailHolder
	{
		internal static RuntimeTypeHandle HrmRoundEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrmRoundListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrmScaleOfCivilListHolder
	{
		internal static RuntimeTypeHandle HrmScaleOfCivilListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class InterviewContentEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class InterviewContentListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemClassEditDetailHolder
	{
		internal static RuntimeTypeHandle ItemClassEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemClassListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemColorEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemColorListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemComponentEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemComponentListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemDoorEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemDoorListHolder
	{
		internal static RuntimeTypeHandle ItemDoorListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemFrameEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemFrameListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemGradeEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemJoinEditDetailHolder
	{
		internal static RuntimeTypeHandle ItemJoinEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemJoinListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemOpEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemOpListHolder
	{
		internal static RuntimeTypeHandle ItemOpListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemPackageEditDetailHolder
	{
		internal static RuntimeTypeHandle ItemPackageEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemPackageListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemSizeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemSizeListHolder
	{
		internal static RuntimeTypeHandle ItemSizeListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemSourceEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemSourceListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemStatusEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemStatusListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemViewListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemWarehouseLimitEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobClassEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobClassListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobComponentClassEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobComponentClassListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobComponentEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobComponentListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobListHolder
	{
		internal static RuntimeTypeHandle JobListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MaritalStatusEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MaritalStatusListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class OrgHtlListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class OrganizationEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class OrganizationListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class OvertimeReasonEditDetailHolder
	{
		internal static RuntimeTypeHandle OvertimeReasonEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class OvertimeReasonListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PeriodEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PeriodListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PoliticalTheoryEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PoliticalTheoryListHolder
	{
		internal static RuntimeTypeHandle PoliticalTheoryListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PositionEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PositionListHolder
	{
		internal static RuntimeTypeHandle PositionListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrCustomerListHolder
	{
		internal static RuntimeTypeHandle PrCustomerListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrDetailAllowanceEditDetailHolder
	{
		internal static RuntimeTypeHandle PrDetailAllowanceEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrDetailAllowanceListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrDetailClassEditDetailHolder
	{
		internal static RuntimeTypeHandle PrDetailClassEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrDetailClassListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrDetailCreditLimitEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrDetailCreditLimitListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrDetailEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrDetailListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrDetailRevenueLimitEditDetailHolder
	{
		internal static RuntimeTypeHandle PrDetailRevenueLimitEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrExpenseClassEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrExpenseEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrExpenseListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrOrgPositionMapListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrOrganizationPositionMapEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrProjectTypeEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrProjectTypeListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrRevenueLimitListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PriceLevelEditDetailHolder
	{
		internal static RuntimeTypeHandle PriceLevelEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PriceLevelListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProductionStepEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProductionStepGroupEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProductionStepGroupListHolder
	{
		internal static RuntimeTypeHandle ProductionStepGroupListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProductionStepTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProvincesEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProvincesListHolder
	{
		internal static RuntimeTypeHandle ProvincesListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProvincesNewEditDetailHolder
	{
		internal static RuntimeTypeHandle ProvincesNewEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProvincesNewListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ReasonOffEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ReasonOffListHolder
	{
		internal static RuntimeTypeHandle ReasonOffListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ReasonSalaryEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ReasonSalaryListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RecruitmentCriteriaEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RegionEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RegisterEditDetailHolder
	{
		internal static RuntimeTypeHandle RegisterEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RegisterListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RelationshipEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RelationshipListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ReportListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryAccListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryToAccDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryTypeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryTypeListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SecurityClassEditDetailHolder
	{
		internal static RuntimeTypeHandle SecurityClassEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SecurityClassListHolder
	{
		internal static RuntimeTypeHandle SecurityClassListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SecurityListHolder
	{
		internal static RuntimeTypeHandle SecurityListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ShiftEditDetailHolder
	{
		internal static RuntimeTypeHandle ShiftEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ShiftGroupEditDetailHolder
	{
		internal static RuntimeTypeHandle ShiftGroupEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ShiftListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SkillEditDetailHolder
	{
		internal static RuntimeTypeHandle SkillEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SkillListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SpecializedEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SpecializedListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class StateManagementEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TrainingLecturerEditDetailTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UnitConversionEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UnitConversionListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UnitEditDetailHolder
	{
		internal static RuntimeTypeHandle UnitEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UnitListTypeHolder
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class VatTaxEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class VatTaxListHolder
	{
		internal static RuntimeTypeHandle VatTaxListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class WorkplaceListHolder
	{
		internal static RuntimeTypeHandle WorkplaceListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class WorkpositionListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}
}

namespace Lookups
{
	internal static class NumberTable
	{
		internal static int GetInt32(int index)
		{
			return 0;
		}

		internal static float GetSingle(int index)
		{
			return 0f;
		}
	}

	internal static class StringConcatenator
	{
		internal static string Concat(string first, string second)
		{
			return string.Concat(first, second);
		}
	}
}
