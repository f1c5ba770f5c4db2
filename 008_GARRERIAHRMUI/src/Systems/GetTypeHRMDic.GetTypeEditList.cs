/*
 * Resolves a table name given as a string to a System.Type, as part of the partial class
 * GetTypeHRMDic. The single method lowercases the name and tests it in a fixed sequence against
 * keys read from StringTable. On the first match it turns the RuntimeTypeHandle supplied by a
 * per-table holder class into a Type with Type.GetTypeFromHandle. Names that match none of the
 * keys are passed on to GetTypeDic.GetTypeEditList, so this chain is checked before that shared
 * lookup. No state is kept between calls; each call reads the keys afresh.
 */
namespace GARRERIA.HRMUI.Systems
{
    using GARRERIA.ShareUI.Common;
    using Resources;

    public partial class GetTypeHRMDic
    {
        /// <summary>
        /// Returns the Type mapped for tablename here, or whatever GetTypeDic.GetTypeEditList
        /// returns for the same name when no branch matches. tablename must not be null: ToLower on
        /// the next line is an instance call and throws NullReferenceException for null before any
        /// comparison runs. Branches are tested top to bottom and the method returns at the first
        /// match. Cost therefore grows with the position of the matching key, and a name matching
        /// the last branch is compared against every earlier key first.
        /// </summary>
        public static System.Type GetTypeEditList(string tablename)
        {
            // Lowering once here means every comparison below sees the lowered form, so "ABC" and
            // "abc" from a caller both arrive as "abc" and take the same branch. ToLower with no
            // argument uses the current culture, so the lowered text can depend on the thread's
            // culture settings. The lowered copy is used only for matching; the fallback at the
            // end receives the caller's original string.
            string str = tablename.ToLower();
            // Each test fetches its key with StringTable.Get and an integer id that only selects
            // the key inside StringTable; it has no bearing on branch order. Keep each id paired
            // with the holder on the line below it. Swapping two pairs still compiles, because
            // every branch returns the same Type, but it silently routes each name to the other
            // branch's type.
            if (StringComparer.AreEqual(str, StringTable.Get(127938)))
                return System.Type.GetTypeFromHandle(BenefitItemEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127426)))
                return System.Type.GetTypeFromHandle(JobDescriptionEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127907)))
                return System.Type.GetTypeFromHandle(JobTranStatusEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126327)))
                return System.Type.GetTypeFromHandle(EmployeeInfoEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126676)))
                return System.Type.GetTypeFromHandle(EmployeeLevelEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128000)))
                return System.Type.GetTypeFromHandle(AddressTypeEditListHandle.GetHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130368)))
                return System.Type.GetTypeFromHandle(CertificationEditListHandle.GetHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126393)))
                return System.Type.GetTypeFromHandle(ContractTypeEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128575)))
                return System.Type.GetTypeFromHandle(PartyCellListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128329)))
                return System.Type.GetTypeFromHandle(PositionPoliticsEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130232)))
                return System.Type.GetTypeFromHandle(UniformTypeEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130768)))
                return System.Type.GetTypeFromHandle(CountryEditListTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130810)))
                return System.Type.GetTypeFromHandle(EducationEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127611)))
                return System.Type.GetTypeFromHandle(EmployeeStatusEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130789)))
                return System.Type.GetTypeFromHandle(EthnicsEditListHandle.GetTypeHandle());
            // One of two branches that accept either of two keys joined with ||. Both keys lead to
            // the PositionEditListTypeHandle type, and because || short-circuits, the second key
            // is read only when the first does not match.
            if (StringComparer.AreEqual(str, StringTable.Get(130960)) || StringComparer.AreEqual(str, StringTable.Get(130983)))
                return System.Type.GetTypeFromHandle(PositionEditListTypeHandle.GetTypeHandle());
            // Same two-key pattern as the branch above: MaritalStatusEditListHandle is returned
            // for either key. If either key were also used by a later branch, that later branch
            // could never be reached, since the first match returns.
            if (StringComparer.AreEqual(str, StringTable.Get(130500)) || StringComparer.AreEqual(str, StringTable.Get(129185)))
                return System.Type.GetTypeFromHandle(MaritalStatusEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131127)))
                return System.Type.GetTypeFromHandle(ForeignLanguageEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130263)))
                return System.Type.GetTypeFromHandle(OrganizationEditListHandles.OrganizationEditListTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130835)))
                return System.Type.GetTypeFromHandle(ReasonSalaryEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131244)))
                return System.Type.GetTypeFromHandle(RewardEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131301)))
                return System.Type.GetTypeFromHandle(SkillEditListTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131318)))
                return System.Type.GetTypeFromHandle(AgeEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131006)))
                return System.Type.GetTypeFromHandle(HospitalEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130860)))
                return System.Type.GetTypeFromHandle(ProvincesEditListHandle.GetHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131029)))
                return System.Type.GetTypeFromHandle(CommunesEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130885)))
                return System.Type.GetTypeFromHandle(DistrictsEditListHandles.DistrictsEditListTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131263)))
                return System.Type.GetTypeFromHandle(DocumentEditListTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126567)))
                return System.Type.GetTypeFromHandle(CabinetEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131098)))
                return System.Type.GetTypeFromHandle(SpecializedEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131166)))
                return System.Type.GetTypeFromHandle(EmployeeProfileEditListHandle.GetHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129069)))
                return System.Type.GetTypeFromHandle(TimeDeviceEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126711)))
                return System.Type.GetTypeFromHandle(AiviewDevicesEditListHandle.GetHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131052)))
                return System.Type.GetTypeFromHandle(ShiftV2EditListTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130605)))
                return System.Type.GetTypeFromHandle(HolidayEditListHandle.GetHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130294)))
                return System.Type.GetTypeFromHandle(HolidayInfoEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127574)))
                return System.Type.GetTypeFromHandle(LeaveReasonEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128288)))
                return System.Type.GetTypeFromHandle(FrmDmContractProgressEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130632)))
                return System.Type.GetTypeFromHandle(BonusTypeEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127537)))
                return System.Type.GetTypeFromHandle(HrGroupSalaryEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128452)))
                return System.Type.GetTypeFromHandle(ActualShiftMealListHandle2.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127722)))
                return System.Type.GetTypeFromHandle(ShiftMealTimeEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128031)))
                return System.Type.GetTypeFromHandle(GroupSalaryEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128823)))
                return System.Type.GetTypeFromHandle(GroupGroupSalaryEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129243)))
                return System.Type.GetTypeFromHandle(EmergencyContactEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128866)))
                return System.Type.GetTypeFromHandle(FrmDmHrmScaleOfCivilEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130910)))
                return System.Type.GetTypeFromHandle(InsuranceCompanyEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128370)))
                return System.Type.GetTypeFromHandle(HrLevelTrainingEditListTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129361)))
                return System.Type.GetTypeFromHandle(ContentTrainingEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126426)))
                return System.Type.GetTypeFromHandle(PlanEmployeeEditListTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127144)))
                return System.Type.GetTypeFromHandle(PaymentInsEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129819)))
                return System.Type.GetTypeFromHandle(PolicyEditListHandles.PolicyEditListTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128909)))
                return System.Type.GetTypeFromHandle(MissionPurposeEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128629)))
                return System.Type.GetTypeFromHandle(MissionEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129156)))
                return System.Type.GetTypeFromHandle(ReligionEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131433)))
                return System.Type.GetTypeFromHandle(SignTypeEContractEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126630)))
                return System.Type.GetTypeFromHandle(HrAssetEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126956)))
                return System.Type.GetTypeFromHandle(EvaluationKpiClassEditListHandles.EvaluationKpiClassEditListTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129010)))
                return System.Type.GetTypeFromHandle(TaskEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129098)))
                return System.Type.GetTypeFromHandle(TaskStatusEditListTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129025)))
                return System.Type.GetTypeFromHandle(RuleEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126588)))
                return System.Type.GetTypeFromHandle(ProjectEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128132)))
                return System.Type.GetTypeFromHandle(ImportantDegreeEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129721)))
                return System.Type.GetTypeFromHandle(EvaConvertResultEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127191)))
                return System.Type.GetTypeFromHandle(WorkingDaysInWeekHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131523)))
                return System.Type.GetTypeFromHandle(GroupRewardsFaultsEditListHandles.GroupRewardsFaultsEditListTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129127)))
                return System.Type.GetTypeFromHandle(SalaryTypeEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130659)))
                return System.Type.GetTypeFromHandle(RationOutEditListTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126459)))
                return System.Type.GetTypeFromHandle(DocumentTypeEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130727)))
                return System.Type.GetTypeFromHandle(EmployeePriorityEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131570)))
                return System.Type.GetTypeFromHandle(LeaveAboutEditListHandle.GetHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131664)))
                return System.Type.GetTypeFromHandle(LeaveAboutNewEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129451)))
                return System.Type.GetTypeFromHandle(JsonDataTableConfigEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131719)))
                return System.Type.GetTypeFromHandle(JobDescPositionLevelEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130535)))
                return System.Type.GetTypeFromHandle(FrmDmSeniorityYearEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131774)))
                return System.Type.GetTypeFromHandle(SalarySecUserEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131829)))
                return System.Type.GetTypeFromHandle(SalaryBaseSecUserEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130401)))
                return System.Type.GetTypeFromHandle(PitReductionTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130434)))
                return System.Type.GetTypeFromHandle(ItemQuantityEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127969)))
                return System.Type.GetTypeFromHandle(ItemCompactEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129876)))
                return System.Type.GetTypeFromHandle(SalaryAdvanceEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131894)))
                return System.Type.GetTypeFromHandle(SalaryImportEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128171)))
                return System.Type.GetTypeFromHandle(AssetsStatusEditListHandles.AssetsStatusEditListTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126746)))
                return System.Type.GetTypeFromHandle(HrAssetsTypeEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127648)))
                return System.Type.GetTypeFromHandle(AssetsGroupEditListHandles.AssetsGroupEditListTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128411)))
                return System.Type.GetTypeFromHandle(AssetsSourcesEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127238)))
                return System.Type.GetTypeFromHandle(HrAssetsAttributesEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131205)))
                return System.Type.GetTypeFromHandle(RotationTypeEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129541)))
                return System.Type.GetTypeFromHandle(HrAssetsMaintenanceTypeEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129838)))
                return System.Type.GetTypeFromHandle(AssetsEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129586)))
                return System.Type.GetTypeFromHandle(GroupPlaceReceiveEditListHandles.GroupPlaceReceiveEditListTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127285)))
                return System.Type.GetTypeFromHandle(PlaceReceiveEditListHandle.GetHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129982)))
                return System.Type.GetTypeFromHandle(FrmHrAssetsV2EditListHandle.FormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130007)))
                return System.Type.GetTypeFromHandle(FrmHrAssetsV3EditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131331)))
                return System.Type.GetTypeFromHandle(AssetsTransferV3ListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129857)))
                return System.Type.GetTypeFromHandle(AssetsEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131945)))
                return System.Type.GetTypeFromHandle(FrmAsAssetsMaintenanceLogEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126492)))
                return System.Type.GetTypeFromHandle(AssetsVendorEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129631)))
                return System.Type.GetTypeFromHandle(AssetsPositionMapListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130331)))
                return System.Type.GetTypeFromHandle(FrmDmAssetsSoftwareEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130057)))
                return System.Type.GetTypeFromHandle(ContentEvaluationTrainingEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127463)))
                return System.Type.GetTypeFromHandle(DegreeOfDelayEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126886)))
                return System.Type.GetTypeFromHandle(EvaluationKpiEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127003)))
                return System.Type.GetTypeFromHandle(EvaluationKpiLevelEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127332)))
                return System.Type.GetTypeFromHandle(EvaluationProbationEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128656)))
                return System.Type.GetTypeFromHandle(InsOptionEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130118)))
                return System.Type.GetTypeFromHandle(HrPaymentReasonTypeEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129214)))
                return System.Type.GetTypeFromHandle(FrmDmHrFunctionEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126609)))
                return System.Type.GetTypeFromHandle(UniformEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127796)))
                return System.Type.GetTypeFromHandle(UniformLevel1EditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127833)))
                return System.Type.GetTypeFromHandle(FrmDmUniformLevel2EditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128534)))
                return System.Type.GetTypeFromHandle(FrmDmUniformWarehouseEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128210)))
                return System.Type.GetTypeFromHandle(UniformPositionEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131617)))
                return System.Type.GetTypeFromHandle(TimeWorkRoundRuleEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126360)))
                return System.Type.GetTypeFromHandle(DmItemCriteriaEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128683)))
                return System.Type.GetTypeFromHandle(TrProjectEditListHandle.GetHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130467)))
                return System.Type.GetTypeFromHandle(TkMsgMaxOtEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127500)))
                return System.Type.GetTypeFromHandle(CandidatesInfoEditListHandles.CandidatesInfoEditListTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127759)))
                return System.Type.GetTypeFromHandle(GroupCandidateEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131996)))
                return System.Type.GetTypeFromHandle(CandidatesEmergencyContactEditListTypeHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127685)))
                return System.Type.GetTypeFromHandle(RecChannelsEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131478)))
                return System.Type.GetTypeFromHandle(CandidatesLogSentEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130570)))
                return System.Type.GetTypeFromHandle(RecRequestEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130686)))
                return System.Type.GetTypeFromHandle(RecruitmentRoundEditListHandle2.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128493)))
                return System.Type.GetTypeFromHandle(RecruitmentGroupEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129929)))
                return System.Type.GetTypeFromHandle(GroupRoundEditListFormHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129676)))
                return System.Type.GetTypeFromHandle(CandidatesInfoEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131374)))
                return System.Type.GetTypeFromHandle(RoundSecUserEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128710)))
                return System.Type.GetTypeFromHandle(VehicleEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128602)))
                return System.Type.GetTypeFromHandle(PrProjectEditListBridge.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126921)))
                return System.Type.GetTypeFromHandle(PrProjectJobEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128952)))
                return System.Type.GetTypeFromHandle(ProjectJobMapListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127379)))
                return System.Type.GetTypeFromHandle(ProjectOrganizationEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(126653)))
                return System.Type.GetTypeFromHandle(MachinesEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(129770)))
                return System.Type.GetTypeFromHandle(PitPersonalDocTypeEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131282)))
                return System.Type.GetTypeFromHandle(SgInyearEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(130935)))
                return System.Type.GetTypeFromHandle(SgEmployeesEditListHandle.GetFormTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(131075)))
                return System.Type.GetTypeFromHandle(SgEmployeeEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(127870)))
                return System.Type.GetTypeFromHandle(OvertimeReasonEditListHandle.GetTypeHandle());
            if (StringComparer.AreEqual(str, StringTable.Get(128249)))
                return System.Type.GetTypeFromHandle(MealTimeConfigListHandle2.GetTypeHandle());
            // Unmatched names go to GetTypeDic.GetTypeEditList with the original tablename, not
            // the lowered str, so the caller's casing reaches it unchanged. Any key present both
            // above and in GetTypeDic resolves to the type listed here, because this chain is
            // tested first.
            return GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
