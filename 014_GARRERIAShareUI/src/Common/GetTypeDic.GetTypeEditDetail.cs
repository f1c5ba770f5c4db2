/*
 * Maps a table-name string to a System.Type. It lowercases the name, then tests it against a fixed
 * chain of keys, each fetched from StringTable by numeric id and compared with
 * StringEqualityChecker.AreEqual. The first key that is equal decides the result. The result is
 * built by passing the RuntimeTypeHandle from a per-type holder class to Type.GetTypeFromHandle.
 * The method keeps no state of its own, so calls need no order and every call repeats the whole
 * key chain. A name that equals no key ends in a GARRERIAException.
 */
using System;
using GARRERIA.Base.Systems;
using TypeHandles;
namespace GARRERIA.ShareUI.Common
{
    public partial class GetTypeDic
    {
        /// <summary>
        /// Maps a table name to the editor form type that edits that table's records. The name is
        /// lowercased first, so callers may pass it in any case. A null name throws
        /// NullReferenceException from ToLower before any comparison runs. Any name that matches no
        /// entry ends in the GARRERIAException at the bottom rather than a null return, so callers
        /// never have to null-check the result.
        /// </summary>
        public static Type GetTypeEditDetail(string tablename)
        {
            // Only the input is lowercased. Each key goes into the comparison exactly as
            // StringTable.Get returns it, so a key holding uppercase letters can match only if
            // StringEqualityChecker.AreEqual itself ignores case. The parameterless ToLower
            // follows the current thread culture, so the same input can lowercase differently
            // under different cultures. Example: "ItemList" and "ITEMLIST" both become "itemlist"
            // before the first comparison.
            string loweredTableName = tablename.ToLower();
            if (loweredTableName != null)
            {
                // StringTable.Get is called again for every comparison, and nothing is cached in
                // this method. A name that matches the last of the 105 keys costs 105 lookups and
                // comparisons. A name that matches none costs the same before the throw.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(276978)))
                    return Type.GetTypeFromHandle(ItemDoorEditDetailTypeHolder.GetTypeHandle());
                // Every test reads the same lowered local, so the input is lowercased once per
                // call rather than once per branch.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277003)))
                    return Type.GetTypeFromHandle(HrZodiacEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277028)))
                    return Type.GetTypeFromHandle(ItemJoinEditDetailHolder.ItemJoinEditDetailTypeHandle());
                // Key ids are not in ascending order along the chain; this one follows 277028, and
                // 280846 comes two branches later. Only a branch's position in the code matters,
                // and moving a branch changes the result only when two keys produce equal strings.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277153)))
                    return Type.GetTypeFromHandle(ProvincesEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277178)))
                    return Type.GetTypeFromHandle(HrCenterEditDetailHolder.HrCenterEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280846)))
                    return Type.GetTypeFromHandle(PrDetailEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277203)))
                    return Type.GetTypeFromHandle(EducationEditDetailHolder.EducationEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277078)))
                    return Type.GetTypeFromHandle(JobClassEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277128)))
                    return Type.GetTypeFromHandle(ItemSizeEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277228)))
                    return Type.GetTypeFromHandle(ReasonSalaryEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277253)))
                    return Type.GetTypeFromHandle(DistrictsEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277278)))
                    return Type.GetTypeFromHandle(HrmRoundEditDetailHolder.HrmRoundEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277401)))
                    return Type.GetTypeFromHandle(GroupEmployeeEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277436)))
                    return Type.GetTypeFromHandle(ItemComponentEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277471)))
                    return Type.GetTypeFromHandle(SecurityClassEditDetailHolder.SecurityClassEditDetailTypeHandle());
                // The id for this key, and the id for the EthnicsEditDetailTypeHolder branch
                // further down, lie far below the range the other keys use. The chain does not
                // rely on ids being contiguous.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(14950)))
                    return Type.GetTypeFromHandle(EmployeeLevelEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277576)))
                    return Type.GetTypeFromHandle(MaritalStatusEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280757)))
                    return Type.GetTypeFromHandle(HrRecruitmentEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277611)))
                    return Type.GetTypeFromHandle(ReasonOffEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277638)))
                    return Type.GetTypeFromHandle(ItemFrameEditDetailTypeHolder.GetTypeHandle());
                // The handle here comes from DepartmentListHandle. Like every branch, this one
                // returns whatever Type the handle resolves to, with no check on what kind of type
                // it is.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277665)))
                    return Type.GetTypeFromHandle(DepartmentListHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(281073)))
                    return Type.GetTypeFromHandle(ItemGradeEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277800)))
                    return Type.GetTypeFromHandle(PrExpenseEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277692)))
                    return Type.GetTypeFromHandle(ItemColorEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277719)))
                    return Type.GetTypeFromHandle(ItemClassEditDetailHolder.ItemClassEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277746)))
                    return Type.GetTypeFromHandle(HolidayEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277773)))
                    return Type.GetTypeFromHandle(ProductionStepEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277827)))
                    return Type.GetTypeFromHandle(OvertimeReasonEditDetailHolder.OvertimeReasonEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277864)))
                    return Type.GetTypeFromHandle(UnitConversionEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277901)))
                    return Type.GetTypeFromHandle(PrDetailClassEditDetailHolder.PrDetailClassEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(281100)))
                    return Type.GetTypeFromHandle(HrOrganizationEditDetailHolder.HrOrganizationEditDetailTypeHandle());
                // This key leads to ProductionStepEditDetailHandle, the same holder as the branch
                // for id 277773. Both table names resolve to whatever Type that one holder
                // returns, so a change to that holder affects both.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278086)))
                    return Type.GetTypeFromHandle(ProductionStepEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277975)))
                    return Type.GetTypeFromHandle(PrProjectTypeEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278012)))
                    return Type.GetTypeFromHandle(HrTraningFormEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278049)))
                    return Type.GetTypeFromHandle(HrRecChannelsEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278123)))
                    return Type.GetTypeFromHandle(AssessmentSkillEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280718)))
                    return Type.GetTypeFromHandle(PrExpenseClassEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278240)))
                    return Type.GetTypeFromHandle(PoliticalTheoryEditDetailHandle.GetTypeHandle());
                // Every branch returns at once and none falls through. There is no shared result
                // variable to keep in step when branches are added or removed.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(281137)))
                    return Type.GetTypeFromHandle(StateManagementEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278162)))
                    return Type.GetTypeFromHandle(ForeignLanguageEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278201)))
                    return Type.GetTypeFromHandle(RelationshipEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278543)))
                    return Type.GetTypeFromHandle(PrDetailAllowanceEditDetailHolder.PrDetailAllowanceEditDetailTypeHandle());
                // A new key must not produce the same string as an earlier one. Earlier branches
                // win, so a duplicate added lower down would never be reached.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278588)))
                    return Type.GetTypeFromHandle(JobComponentClassEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278633)))
                    return Type.GetTypeFromHandle(HrContentTrainingEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278678)))
                    return Type.GetTypeFromHandle(HrEducationStatusEditDetailHolder.HrEducationStatusEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278723)))
                    return Type.GetTypeFromHandle(AssetsSuppliersEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278768)))
                    return Type.GetTypeFromHandle(ItemPackageEditDetailHolder.ItemPackageEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278799)))
                    return Type.GetTypeFromHandle(OrganizationEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278830)))
                    return Type.GetTypeFromHandle(AddressTypeEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278861)))
                    return Type.GetTypeFromHandle(CommunesNewEditDetailHolder.CommunesNewEditDetailTypeHandle());
                // This key uses the same ReasonSalaryEditDetailTypeHolder as the branch for id
                // 277228. Two distinct keys give one result, so any change to that holder reaches
                // both names.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278892)))
                    return Type.GetTypeFromHandle(ReasonSalaryEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278954)))
                    return Type.GetTypeFromHandle(RegisterEditDetailHolder.RegisterEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278977)))
                    return Type.GetTypeFromHandle(GeneralEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279000)))
                    return Type.GetTypeFromHandle(CurrencyEditDetailHolder.CurrencyEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279046)))
                    return Type.GetTypeFromHandle(PositionEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279069)))
                    return Type.GetTypeFromHandle(HospitalEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279092)))
                    return Type.GetTypeFromHandle(CommunesEditDetailHolder.CommunesEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279115)))
                    return Type.GetTypeFromHandle(DocumentEditDetailHolder.DocumentEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279138)))
                    return Type.GetTypeFromHandle(CustomerEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279184)))
                    return Type.GetTypeFromHandle(PeriodEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279203)))
                    return Type.GetTypeFromHandle(RegionEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279411)))
                    return Type.GetTypeFromHandle(BankEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279426)))
                    return Type.GetTypeFromHandle(UnitEditDetailHolder.UnitEditDetailTypeHandle());
                // Every test passes the lowered input first and the key second. Keep that order in
                // new branches so that every key is compared the same way.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279441)))
                    return Type.GetTypeFromHandle(ItemEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279243)))
                    return Type.GetTypeFromHandle(AccountEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279264)))
                    return Type.GetTypeFromHandle(CountryEditDetailHolder.CountryEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279327)))
                    return Type.GetTypeFromHandle(ItemOpEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279348)))
                    return Type.GetTypeFromHandle(VatTaxEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(17434)))
                    return Type.GetTypeFromHandle(EthnicsEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279285)))
                    return Type.GetTypeFromHandle(CabinetEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279390)))
                    return Type.GetTypeFromHandle(HrOrgHtlEditDetailHolder.HrOrgHtlEditDetailTypeHandle());
                // If a branch is removed, its name no longer reaches any editor type. It falls
                // through to the GARRERIAException, so every caller that passes that name would
                // then have to handle the exception.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279456)))
                    return Type.GetTypeFromHandle(JobEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279469)))
                    return Type.GetTypeFromHandle(AgeEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278345)))
                    return Type.GetTypeFromHandle(JobComponentEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278411)))
                    return Type.GetTypeFromHandle(CertificationEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278444)))
                    return Type.GetTypeFromHandle(ProvincesNewEditDetailHolder.ProvincesNewEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278477)))
                    return Type.GetTypeFromHandle(HrUniversityEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278510)))
                    return Type.GetTypeFromHandle(GroupUniformEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(278279)))
                    return Type.GetTypeFromHandle(SalaryToAccDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279482)))
                    return Type.GetTypeFromHandle(ItemSourceEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279511)))
                    return Type.GetTypeFromHandle(ItemStatusEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279540)))
                    return Type.GetTypeFromHandle(PriceLevelEditDetailHolder.PriceLevelEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279569)))
                    return Type.GetTypeFromHandle(SpecializedEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279598)))
                    return Type.GetTypeFromHandle(SalaryTypeEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279627)))
                    return Type.GetTypeFromHandle(HrBuildingEditDetailHolder.HrBuildingEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279656)))
                    return Type.GetTypeFromHandle(ShiftGroupEditDetailHolder.ShiftGroupEditDetailTypeHandle());
                // Nothing in this method catches exceptions. A holder whose handle method throws,
                // or whose type cannot be resolved, stops the lookup with that exception rather
                // than with the GARRERIAException below.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279893)))
                    return Type.GetTypeFromHandle(ItemWarehouseLimitEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279987)))
                    return Type.GetTypeFromHandle(TrainingLecturerEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279940)))
                    return Type.GetTypeFromHandle(ExtremelyHeavyWorkEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280034)))
                    return Type.GetTypeFromHandle(HrAssetsAttributesEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280081)))
                    return Type.GetTypeFromHandle(HrEducationResultsEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280128)))
                    return Type.GetTypeFromHandle(RecruitmentCriteriaEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280175)))
                    return Type.GetTypeFromHandle(ShiftEditDetailHolder.ShiftEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280192)))
                    return Type.GetTypeFromHandle(SkillEditDetailHolder.SkillEditDetailTypeHandle());
                // Each key is looked up by id at call time. Changing the string stored under an id
                // in StringTable therefore changes which table name reaches this branch, without
                // any edit to this method.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280358)))
                    return Type.GetTypeFromHandle(InterviewContentEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280399)))
                    return Type.GetTypeFromHandle(HrLevelTrainingEditDetailHolder.HrLevelTrainingEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280440)))
                    return Type.GetTypeFromHandle(HrEducationTypeEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280481)))
                    return Type.GetTypeFromHandle(HrGroupPositionEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280522)))
                    return Type.GetTypeFromHandle(HrGeneralEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279685)))
                    return Type.GetTypeFromHandle(PrDetailCreditLimitEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(279787)))
                    return Type.GetTypeFromHandle(PrDetailRevenueLimitEditDetailHolder.PrDetailRevenueLimitEditDetailTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280209)))
                    return Type.GetTypeFromHandle(PrOrganizationPositionMapEditDetailHandle.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(277352)))
                    return Type.GetTypeFromHandle(ProductionStepGroupEditDetailTypeHolder.GetTypeHandle());
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280563)))
                    return Type.GetTypeFromHandle(CollatedRelationshipEditDetailTypeHolder.GetTypeHandle());
                // This is the last key in the chain. An input that gets past this comparison has
                // failed all 105 tests and leaves the block to reach the throw.
                if (StringEqualityChecker.AreEqual(loweredTableName, StringTable.Get(280618)))
                    return Type.GetTypeFromHandle(HrTimeWorkColumnRoundEditDetailHandle.GetTypeHandle());
            }
            // The message text is fixed and does not include tablename. A caller that needs the
            // rejected name in a log must record it before the call or when catching
            // GARRERIAException.
            throw new GARRERIAException("错误的单据类型");
        }
    }
}
