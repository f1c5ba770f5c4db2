/*
 * Maps a table name to the edit-detail form type that the HRM UI should open for it, and falls
 * back to the shared GetTypeDic lookup when no HRM entry applies. The name is lowercased once and
 * then tested against a fixed chain of keyed entries: IsTable resolves each numeric key through
 * Resources.StringTable and compares it with Resources.StringComparer, and the first match wins. A
 * match yields a Type built from a runtime type handle that a Resources holder supplies, and two
 * entries return null instead. Nothing is cached between calls, so every lookup walks the chain
 * from the top.
 */
using System;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.Systems
{
    public partial class GetTypeHRMDic
    {
        /// <summary>
        /// Returns the form type for tablename, or null when a matching entry maps to null or the
        /// fallback finds nothing. The search stops at the first key that matches, so the order of
        /// the checks below is part of the behaviour. If two keys resolve to the same string, only
        /// the earlier line can ever be reached.
        /// </summary>
        public static Type GetTypeEditDetail(string tablename)
        {
            // Lowercasing happens once here so each check compares the same normalized string.
            // ToLower() uses the current culture, and a null tablename throws
            // NullReferenceException here before any lookup runs. Only this lowered copy is
            // compared; the fallback at the end still receives the caller's original spelling.
            string name = tablename.ToLower();

            // Each check resolves its key on demand through IsTable. A name that matches nothing
            // therefore costs all 113 key resolutions and comparisons before the fallback runs,
            // and the cost grows with every entry added.
            if (IsTable(name, 126630)) return Type.GetTypeFromHandle(Resources.AssetDetailFormHandle.GetTypeHandle());
            // Handle holders do not share one accessor name: GetTypeHandle, GetFormTypeHandle,
            // GetHandle, FormTypeHandle and per-type methods all appear. Each line must call the
            // accessor that exists on its own holder.
            if (IsTable(name, 126956)) return Type.GetTypeFromHandle(Resources.KpiClassEditDetailHandle.GetFormTypeHandle());
            if (IsTable(name, 127426)) return Type.GetTypeFromHandle(Resources.JobDescriptionEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 127938)) return Type.GetTypeFromHandle(Resources.BenefitItemEditDetailHandles.BenefitItemEditDetailTypeHandle());
            if (IsTable(name, 129127)) return Type.GetTypeFromHandle(Resources.SalaryTypeEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 127907)) return Type.GetTypeFromHandle(Resources.JobTranStatusEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 127050)) return Type.GetTypeFromHandle(Resources.DocumentPublicDetailHandle.GetTypeHandle());
            if (IsTable(name, 127969)) return Type.GetTypeFromHandle(Resources.ItemCompactEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129876)) return Type.GetTypeFromHandle(Resources.SalaryAdvanceEditDetailTypeHandle.GetTypeHandle());
            if (IsTable(name, 129451)) return Type.GetTypeFromHandle(Resources.JsonDataTableConfigEditDetailHandle.GetTypeHandle());
            // This holder is used again for a later key, so two different table names open the
            // same form type.
            if (IsTable(name, 126327)) return Type.GetTypeFromHandle(Resources.EmployeeInfoEditDetailHandle.GetFormTypeHandle());
            if (IsTable(name, 132059)) return Type.GetTypeFromHandle(Resources.FrmHrEmployeePhotoHandle.FormTypeHandle());
            if (IsTable(name, 126676)) return Type.GetTypeFromHandle(Resources.ShareDmEmployeeLevelEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128000)) return Type.GetTypeFromHandle(Resources.AddressTypeEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 130368)) return Type.GetTypeFromHandle(Resources.CertificationEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 126393)) return Type.GetTypeFromHandle(Resources.ContractTypeEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128575)) return Type.GetTypeFromHandle(Resources.PartyCellEditDetailHandle.GetTypeHandle());
            // The result is whatever type the holder's handle describes, even when the holder name
            // mentions an edit list rather than an edit detail.
            if (IsTable(name, 128329)) return Type.GetTypeFromHandle(Resources.PositionPoliticsEditListHandle.GetTypeHandle());
            if (IsTable(name, 130232)) return Type.GetTypeFromHandle(Resources.UniformTypeEditDetailHandle.GetHandle());
            if (IsTable(name, 130768)) return Type.GetTypeFromHandle(Resources.CountryEditDetailFormHandle.GetTypeHandle());
            if (IsTable(name, 130810)) return Type.GetTypeFromHandle(Resources.EducationEditDetailHandle.GetFormTypeHandle());
            if (IsTable(name, 127611)) return Type.GetTypeFromHandle(Resources.EmployeeStatusEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 130789)) return Type.GetTypeFromHandle(Resources.EthnicsEditDetailHandle.GetFormTypeHandle());
            // Returning null here ends the search for this key. The GetTypeDic fallback is never
            // consulted, so the caller gets no form type even if the shared lookup would have one.
            if (IsTable(name, 130960)) return null;
            if (IsTable(name, 130983)) return Type.GetTypeFromHandle(Resources.PositionEditDetailHandles.PositionEditDetailTypeHandle());
            // Same as the earlier null entry: a match returns null at once and skips the fallback.
            if (IsTable(name, 129185)) return null;
            if (IsTable(name, 130500)) return Type.GetTypeFromHandle(Resources.MaritalStatusEditDetailHandles.MaritalStatusEditDetailTypeHandle());
            if (IsTable(name, 131127)) return Type.GetTypeFromHandle(Resources.ForeignLanguageEditDetailHandle.GetFormTypeHandle());
            if (IsTable(name, 131301)) return Type.GetTypeFromHandle(Resources.SkillEditDetailBridge.GetTypeHandle());
            if (IsTable(name, 130835)) return Type.GetTypeFromHandle(Resources.ReasonSalaryEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 130263)) return Type.GetTypeFromHandle(Resources.OrganizationEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 131318)) return Type.GetTypeFromHandle(Resources.AgeDetailHandle.GetTypeHandle());
            if (IsTable(name, 131006)) return Type.GetTypeFromHandle(Resources.FrmDmHospitalEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 130860)) return Type.GetTypeFromHandle(Resources.ProvincesEditDetailFormHandle.GetTypeHandle());
            if (IsTable(name, 131029)) return Type.GetTypeFromHandle(Resources.CommunesEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 130885)) return Type.GetTypeFromHandle(Resources.DistrictsEditDetailFormHandle.GetTypeHandle());
            if (IsTable(name, 131263)) return Type.GetTypeFromHandle(Resources.DocumentEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 127500)) return Type.GetTypeFromHandle(Resources.CandidatesInfoEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 126567)) return Type.GetTypeFromHandle(Resources.CabinetEditDetailHandle.GetTypeHandle());
            // Specialized, TimeDevice, UniformType, Probation, TaskStatus and UniformLevel2
            // entries expose their handle through GetHandle rather than GetTypeHandle.
            if (IsTable(name, 131098)) return Type.GetTypeFromHandle(Resources.SpecializedEditDetailHandle.GetHandle());
            if (IsTable(name, 129069)) return Type.GetTypeFromHandle(Resources.TimeDeviceEditDetailHandle.GetHandle());
            if (IsTable(name, 126711)) return Type.GetTypeFromHandle(Resources.AiviewDevicesDetailHandle.GetTypeHandle());
            if (IsTable(name, 130605)) return Type.GetTypeFromHandle(Resources.HolidayEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 130294)) return Type.GetTypeFromHandle(Resources.HolidayInfoEditDetailFormHandle.GetTypeHandle());
            if (IsTable(name, 127574)) return Type.GetTypeFromHandle(Resources.LeaveReasonEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 132096)) return Type.GetTypeFromHandle(Resources.RelationshipEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 132133)) return Type.GetTypeFromHandle(Resources.ProductionStepDetailHandle.GetTypeHandle());
            if (IsTable(name, 129243)) return Type.GetTypeFromHandle(Resources.EmergencyContactEditDetailBridge.GetTypeHandle());
            if (IsTable(name, 128866)) return Type.GetTypeFromHandle(Resources.CivilScaleEditDetailBridge.GetTypeHandle());
            if (IsTable(name, 127685)) return Type.GetTypeFromHandle(Resources.RecChannelsEditDetailFormHandle.GetTypeHandle());
            if (IsTable(name, 132275)) return Type.GetTypeFromHandle(Resources.FormRewardsFaultsEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 132415)) return Type.GetTypeFromHandle(Resources.HrCareerEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 132353)) return Type.GetTypeFromHandle(Resources.GroupRegisterEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 132320)) return Type.GetTypeFromHandle(Resources.TypeRegisterEditDetailBridge.GetTypeHandle());
            // This holder is named for an edit list and uses its own per-type accessor. The caller
            // still receives it through the same Type return path.
            if (IsTable(name, 132170)) return Type.GetTypeFromHandle(Resources.RatingRegisterEditListHandles.RatingRegisterEditListTypeHandle());
            if (IsTable(name, 128288)) return Type.GetTypeFromHandle(Resources.ContractProgressEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129819)) return Type.GetTypeFromHandle(Resources.PolicyEditDetailFormHandle.GetTypeHandle());
            if (IsTable(name, 126459)) return Type.GetTypeFromHandle(Resources.DocumentTypeEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128909)) return Type.GetTypeFromHandle(Resources.HrMissionPurposeEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128629)) return Type.GetTypeFromHandle(Resources.HrMissionEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129721)) return Type.GetTypeFromHandle(Resources.ConvertResultEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129156)) return Type.GetTypeFromHandle(Resources.ReligionEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 132388)) return Type.GetTypeFromHandle(Resources.InsPeriodDetailHandle.GetTypeHandle());
            if (IsTable(name, 127144)) return Type.GetTypeFromHandle(Resources.EmployeePaymentInsEditDetailBridge.GetTypeHandle());
            if (IsTable(name, 128370)) return Type.GetTypeFromHandle(Resources.FrmDmHrLevelTrainingEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129361)) return Type.GetTypeFromHandle(Resources.ContentTrainingEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 126886)) return Type.GetTypeFromHandle(Resources.EvaluationKpiEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 127332)) return Type.GetTypeFromHandle(Resources.ProbationEditDetailHandle.GetHandle());
            if (IsTable(name, 126588)) return Type.GetTypeFromHandle(Resources.ProjectEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129025)) return Type.GetTypeFromHandle(Resources.RuleEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129010)) return Type.GetTypeFromHandle(Resources.TaskEditDetailHandles.TaskEditDetailTypeHandle());
            if (IsTable(name, 129098)) return Type.GetTypeFromHandle(Resources.TaskStatusEditDetailHandle.GetHandle());
            if (IsTable(name, 132207)) return Type.GetTypeFromHandle(Resources.ImportantDegreeEditDetailHandle.GetTypeHandle());
            // This holder and accessor appear again for a later key. Both table names resolve to
            // the same form type.
            if (IsTable(name, 131205)) return Type.GetTypeFromHandle(Resources.RotationTypeEditDetailHandles.RotationTypeEditDetailTypeHandle());
            if (IsTable(name, 127463)) return Type.GetTypeFromHandle(Resources.DegreeOfDelayEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 130057)) return Type.GetTypeFromHandle(Resources.ContentEvaluationTrainingEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128171)) return Type.GetTypeFromHandle(Resources.AssetsStatusEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 126746)) return Type.GetTypeFromHandle(Resources.AssetsTypeEditDetailHandles.AssetsTypeEditDetailTypeHandle());
            if (IsTable(name, 127648)) return Type.GetTypeFromHandle(Resources.HrAssetsGroupEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128411)) return Type.GetTypeFromHandle(Resources.AssetsSourcesEditDetailBridge.GetTypeHandle());
            if (IsTable(name, 127238)) return Type.GetTypeFromHandle(Resources.HrAssetsAttributesEditDetailHandle.GetFormTypeHandle());
            // Reuses the rotation-type holder from the earlier entry, so this key opens that same
            // form.
            if (IsTable(name, 129496)) return Type.GetTypeFromHandle(Resources.RotationTypeEditDetailHandles.RotationTypeEditDetailTypeHandle());
            if (IsTable(name, 129541)) return Type.GetTypeFromHandle(Resources.MaintenanceTypeEditDetailFormHandle.GetTypeHandle());
            if (IsTable(name, 129586)) return Type.GetTypeFromHandle(Resources.GroupPlaceReceiveEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 127285)) return Type.GetTypeFromHandle(Resources.AssetsPlaceReceiveEditDetailFormHandle.GetTypeHandle());
            // Two distinct holders follow, one singular and one plural, each with its own
            // accessor. The code gives no basis for assuming they yield the same type.
            if (IsTable(name, 126816)) return Type.GetTypeFromHandle(Resources.AssetOrgEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 126851)) return Type.GetTypeFromHandle(Resources.AssetOrgEditDetailHandles.AssetOrgEditDetailTypeHandle());
            if (IsTable(name, 128656)) return Type.GetTypeFromHandle(Resources.SiOptionHandle.GetTypeHandle());
            if (IsTable(name, 129214)) return Type.GetTypeFromHandle(Resources.HrFunctionDetailHandle.GetTypeHandle());
            if (IsTable(name, 126609)) return Type.GetTypeFromHandle(Resources.FrmDmUniformEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 127796)) return Type.GetTypeFromHandle(Resources.UniformLevel1EditDetailHandle.GetTypeHandle());
            if (IsTable(name, 127833)) return Type.GetTypeFromHandle(Resources.UniformLevel2EditDetailHandle.GetHandle());
            if (IsTable(name, 128534)) return Type.GetTypeFromHandle(Resources.UniformWarehouseEditDetailHandle.GetTypeHandle());
            // Same holder and accessor as the earlier employee-info entry, so a second key maps to
            // that form.
            if (IsTable(name, 129406)) return Type.GetTypeFromHandle(Resources.EmployeeInfoEditDetailHandle.GetFormTypeHandle());
            if (IsTable(name, 126360)) return Type.GetTypeFromHandle(Resources.ItemCriteriaEditDetailHandle.GetFormTypeHandle());
            if (IsTable(name, 126781)) return Type.GetTypeFromHandle(Resources.FrmHrTimeWorkTypeEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128452)) return Type.GetTypeFromHandle(Resources.ActualShiftMealEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 127722)) return Type.GetTypeFromHandle(Resources.ShiftMealTimeEditDetailHandle.GetFormTypeHandle());
            if (IsTable(name, 127759)) return Type.GetTypeFromHandle(Resources.GroupCandidateEditDetailHandle.GetFormTypeHandle());
            // The key on the next line maps to this same holder too, so either table name opens
            // one form type.
            if (IsTable(name, 128493)) return Type.GetTypeFromHandle(Resources.RecruitmentGroupEditDetailHandle.GetTypeHandle());
            // Second key mapped to the recruitment-group holder. If a new key is added for a
            // distinct form, it must not reuse this holder by mistake.
            if (IsTable(name, 132244)) return Type.GetTypeFromHandle(Resources.RecruitmentGroupEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129929)) return Type.GetTypeFromHandle(Resources.RecGroupRoundEditDetailHandles.RecGroupRoundEditDetailTypeHandle());
            if (IsTable(name, 129676)) return Type.GetTypeFromHandle(Resources.CandidatesInfoNewEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128710)) return Type.GetTypeFromHandle(Resources.VmRegisterEditDetailBridge.GetTypeHandle());
            if (IsTable(name, 128602)) return Type.GetTypeFromHandle(Resources.ProjectDetailHandle.GetTypeHandle());
            if (IsTable(name, 126921)) return Type.GetTypeFromHandle(Resources.PrProjectJobEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128952)) return Type.GetTypeFromHandle(Resources.ProjectJobMapDetailHandle.GetTypeHandle());
            if (IsTable(name, 127379)) return Type.GetTypeFromHandle(Resources.ProjectOrganizationDetailHandle.GetTypeHandle());
            if (IsTable(name, 126653)) return Type.GetTypeFromHandle(Resources.MachinesEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129770)) return Type.GetTypeFromHandle(Resources.PitPersonalDocTypeEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 129302)) return Type.GetTypeFromHandle(Resources.FrmHrEmployeeRqfbPayrollTimeEditDetailHandle.GetTypeHandle());
            if (IsTable(name, 128249)) return Type.GetTypeFromHandle(Resources.MealTimeConfigEditDetailHandle.GetTypeHandle());
            // Last HRM-specific check. A name that gets past it is handled only by the shared
            // fallback.
            if (IsTable(name, 127870)) return Type.GetTypeFromHandle(Resources.OvertimeReasonEditDetailBridge.GetTypeHandle());

            // Delegates to the shared dictionary with the original, un-lowered tablename. Whatever
            // that call returns, including null, is passed straight back to the caller. Keys
            // matched above shadow any entry the shared lookup has for the same name.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Checks whether the lowered name equals the string stored under key. The key is resolved
        /// fresh on every call, so changes to Resources.StringTable take effect on the next lookup
        /// without any reset.
        /// </summary>
        private static bool IsTable(string name, int key)
        {
            // Equality is decided entirely by Resources.StringComparer.AreEqual. Any case folding,
            // trimming or null handling happens inside that comparer and inside StringTable.Get,
            // not here.
            return Resources.StringComparer.AreEqual(name, Resources.StringTable.Get(key));
        }
    }
}
