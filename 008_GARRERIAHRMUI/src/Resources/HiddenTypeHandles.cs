// The form-type handles that this part's type dictionary (Systems/GetTypeHRMDic*.cs) and screens read
// through namespace Resources and Lookups, in the form of 015_GARRERIABase/src/App/Input/HiddenTables014.cs.
// The handles are packed data that is not in the source tree: each reads as no type.
using System;

namespace Resources
{
	internal static class ActualShiftMealEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ActualShiftMealListHandle2
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AddressTypeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AddressTypeEditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AgeDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AgeEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AiviewDevicesDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AiviewDevicesEditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetDetailFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetOrgEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetOrgEditDetailHandles
	{
		internal static RuntimeTypeHandle AssetOrgEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsGroupEditListHandles
	{
		internal static RuntimeTypeHandle AssetsGroupEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsPlaceReceiveEditDetailFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsPositionMapListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsSourcesEditDetailBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsSourcesEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsStatusEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsStatusEditListHandles
	{
		internal static RuntimeTypeHandle AssetsStatusEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsTransferV3ListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsTypeEditDetailHandles
	{
		internal static RuntimeTypeHandle AssetsTypeEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class AssetsVendorEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class BenefitItemEditDetailHandles
	{
		internal static RuntimeTypeHandle BenefitItemEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class BenefitItemEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class BonusTypeEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CabinetEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CabinetEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CandidatesEmergencyContactEditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CandidatesInfoEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CandidatesInfoEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CandidatesInfoEditListHandles
	{
		internal static RuntimeTypeHandle CandidatesInfoEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CandidatesInfoNewEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CandidatesLogSentEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CertificationEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CertificationEditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CivilScaleEditDetailBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CommunesEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CommunesEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ContentEvaluationTrainingEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ContentEvaluationTrainingEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ContentTrainingEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ContentTrainingEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ContractProgressEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ContractTypeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ContractTypeEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ConvertResultEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CountryEditDetailFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class CountryEditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DegreeOfDelayEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DegreeOfDelayEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DistrictsEditDetailFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DistrictsEditListHandles
	{
		internal static RuntimeTypeHandle DistrictsEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DmItemCriteriaEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DocumentEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DocumentEditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DocumentPublicDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DocumentTypeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class DocumentTypeEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EducationEditDetailHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EducationEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmergencyContactEditDetailBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmergencyContactEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeeInfoEditDetailHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeeInfoEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeeLevelEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeePaymentInsEditDetailBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeePriorityEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeeProfileEditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeeStatusEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EmployeeStatusEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EthnicsEditDetailHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EthnicsEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EvaConvertResultEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EvaluationKpiClassEditListHandles
	{
		internal static RuntimeTypeHandle EvaluationKpiClassEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EvaluationKpiEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EvaluationKpiEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EvaluationKpiLevelEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class EvaluationProbationEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ForeignLanguageEditDetailHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ForeignLanguageEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FormRewardsFaultsEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmAsAssetsMaintenanceLogEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmAssetsSoftwareEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmContractProgressEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmHospitalEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmHrFunctionEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmHrLevelTrainingEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmHrmScaleOfCivilEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmSeniorityYearEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmUniformEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmUniformLevel2EditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmDmUniformWarehouseEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmHrAssetsV2EditListHandle
	{
		internal static RuntimeTypeHandle FormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmHrAssetsV3EditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmHrEmployeePhotoHandle
	{
		internal static RuntimeTypeHandle FormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmHrEmployeeRqfbPayrollTimeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class FrmHrTimeWorkTypeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupCandidateEditDetailHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupCandidateEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupGroupSalaryEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupPlaceReceiveEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupPlaceReceiveEditListHandles
	{
		internal static RuntimeTypeHandle GroupPlaceReceiveEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupRegisterEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupRewardsFaultsEditListHandles
	{
		internal static RuntimeTypeHandle GroupRewardsFaultsEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupRoundEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class GroupSalaryEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HolidayEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HolidayEditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HolidayInfoEditDetailFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HolidayInfoEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HospitalEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrAssetEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrAssetsAttributesEditDetailHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrAssetsAttributesEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrAssetsGroupEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrAssetsMaintenanceTypeEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrAssetsTypeEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrCareerEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrFunctionDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrGroupSalaryEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrLevelTrainingEditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrMissionEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrMissionPurposeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class HrPaymentReasonTypeEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ImportantDegreeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ImportantDegreeEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class InsOptionEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class InsPeriodDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class InsuranceCompanyEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemCompactEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemCompactEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemCriteriaEditDetailHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ItemQuantityEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobDescPositionLevelEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobDescriptionEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobDescriptionEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobTranStatusEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JobTranStatusEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JsonDataTableConfigEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class JsonDataTableConfigEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class KpiClassEditDetailHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class LeaveAboutEditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class LeaveAboutNewEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class LeaveReasonEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class LeaveReasonEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MachinesEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MachinesEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MaintenanceTypeEditDetailFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MaritalStatusEditDetailHandles
	{
		internal static RuntimeTypeHandle MaritalStatusEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MaritalStatusEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MealTimeConfigEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MealTimeConfigListHandle2
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MissionEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class MissionPurposeEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class OrganizationEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class OrganizationEditListHandles
	{
		internal static RuntimeTypeHandle OrganizationEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class OvertimeReasonEditDetailBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class OvertimeReasonEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PartyCellEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PartyCellListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PaymentInsEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PitDataFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PitPersonalDocTypeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PitPersonalDocTypeEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PitReductionTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PlaceReceiveEditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PlanEmployeeEditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PolicyEditDetailFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PolicyEditListHandles
	{
		internal static RuntimeTypeHandle PolicyEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PositionEditDetailHandles
	{
		internal static RuntimeTypeHandle PositionEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PositionEditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PositionPoliticsEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrProjectEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrProjectJobEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class PrProjectJobEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProbationEditDetailHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProductionStepDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProjectDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProjectEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProjectEditListFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProjectJobMapDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProjectJobMapListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProjectOrganizationDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProjectOrganizationEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProvincesEditDetailFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ProvincesEditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RatingRegisterEditListHandles
	{
		internal static RuntimeTypeHandle RatingRegisterEditListTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RationOutEditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ReasonSalaryEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ReasonSalaryEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RecChannelsEditDetailFormHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RecChannelsEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RecGroupRoundEditDetailHandles
	{
		internal static RuntimeTypeHandle RecGroupRoundEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RecRequestEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RecruitmentGroupEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RecruitmentGroupEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RecruitmentRoundEditListHandle2
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RelationshipEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ReligionEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ReligionEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RewardEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RotationTypeEditDetailHandles
	{
		internal static RuntimeTypeHandle RotationTypeEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RotationTypeEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RoundSecUserEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RuleEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class RuleEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryAdvanceEditDetailTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryAdvanceEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryBaseSecUserEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryImportEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalarySecUserEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryTypeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SalaryTypeEditListBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SgEmployeeEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SgEmployeesEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SgInyearEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ShareDmEmployeeLevelEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ShiftMealTimeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ShiftMealTimeEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ShiftPlanHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class ShiftV2EditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SiOptionHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SignTypeEContractEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SkillEditDetailBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SkillEditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SpecializedEditDetailHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class SpecializedEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TaskEditDetailHandles
	{
		internal static RuntimeTypeHandle TaskEditDetailTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TaskEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TaskStatusEditDetailHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TaskStatusEditListTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TimeDeviceEditDetailHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TimeDeviceEditListHandle
	{
		internal static RuntimeTypeHandle GetFormTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TimeWorkManualRationHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TimeWorkRoundRuleEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TimeWorkV3EditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TimesheetSabbaticalNewBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TkMsgMaxOtEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TrProjectEditListHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class TypeRegisterEditDetailBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UniformEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UniformLevel1EditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UniformLevel1EditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UniformLevel2EditDetailHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UniformPositionEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UniformTypeEditDetailHandle
	{
		internal static RuntimeTypeHandle GetHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UniformTypeEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class UniformWarehouseEditDetailHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class VehicleEditListHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class VmRegisterEditDetailBridge
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}

	internal static class WorkingDaysInWeekHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}
}

namespace Lookups
{
	internal static class ViewEmployeeV2TypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return default(RuntimeTypeHandle); }
	}
}
