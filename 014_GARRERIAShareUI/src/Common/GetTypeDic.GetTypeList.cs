/*
 * Maps a table name to the runtime Type of the list class that serves that table. GetTypeList
 * lowers the name and walks a fixed chain of 116 checks. Each check compares the lowered name with
 * one string fetched from StringTable by numeric id. The first match returns the Type built by
 * Type.GetTypeFromHandle from a RuntimeTypeHandle that a holder class supplies. A name that
 * matches no entry falls through to a GARRERIAException. The method is static and keeps no fields,
 * so calls need no set order; the result depends only on the input, the StringTable contents and
 * how StringEqualityChecker compares.
 */
using GARRERIA.Base.Systems;
using System;
using TypeHandles;

namespace GARRERIA.ShareUI.Common
{
    public partial class GetTypeDic
    {
        /// <summary>
        /// Static lookup from a table name to a list Type; it returns or throws and never touches
        /// shared state. A null tablename fails at the ToLower call with a NullReferenceException
        /// before any string is fetched. Several names can map to the same Type: AccountListHolder
        /// answers three keys and ReasonSalaryListHandle answers two. The mapping therefore cannot
        /// be reversed to recover the name from the returned Type.
        /// </summary>
        public static Type GetTypeList(string tablename)
        {
            // ToLower() with no arguments lowers by the current culture, so the same input can
            // yield a different key under a culture with special casing rules. Every check below
            // compares this lowered key, not the raw argument. Whether a table string containing
            // upper-case letters can ever match depends on StringEqualityChecker.
            string key = tablename.ToLower();
            // First of the 116 checks. They run top to bottom and the first equal string wins, so
            // if two ids ever produced the same string, only the earlier branch could be reached
            // for it. Each check calls StringTable.GetString again and nothing is cached here. A
            // name that matches nothing therefore costs 116 fetches and comparisons before the
            // throw.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(276978)))
                return Type.GetTypeFromHandle(ItemDoorListHolder.ItemDoorListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277003)))
                return Type.GetTypeFromHandle(HrZodiacListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277028)))
                return Type.GetTypeFromHandle(ItemJoinListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277053)))
                return Type.GetTypeFromHandle(ItemViewListTypeHolder.GetTypeHandle());
            // JobClassListHandle, JobComponentListHandle, JobComponentClassListHandle and
            // JobListHolder are four separate holders, each reached by its own key id, so these
            // names do not share a Type.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277078)))
                return Type.GetTypeFromHandle(JobClassListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277103)))
                return Type.GetTypeFromHandle(WorkplaceListHolder.WorkplaceListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277128)))
                return Type.GetTypeFromHandle(ItemSizeListHolder.ItemSizeListTypeHandle());
            // Provinces has two separate holders: this one, and ProvincesNewListTypeHolder further
            // down under a different key id. The two names therefore yield different Types.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277153)))
                return Type.GetTypeFromHandle(ProvincesListHolder.ProvincesListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277178)))
                return Type.GetTypeFromHandle(HrCenterListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277203)))
                return Type.GetTypeFromHandle(EducationListHolder.EducationListTypeHandle());
            // ReasonSalaryListHandle is also returned for key id 278892 further down, so both
            // names produce the same Type.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277228)))
                return Type.GetTypeFromHandle(ReasonSalaryListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277253)))
                return Type.GetTypeFromHandle(DistrictsListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277278)))
                return Type.GetTypeFromHandle(HrmRoundListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277303)))
                return Type.GetTypeFromHandle(EmployeeLevelSalaryListHandle.GetTypeHandle());
            // ProductionStepGroupListHolder here and ProductionStepTypeHolder further down are
            // distinct holders under distinct keys; matching one never returns the other.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277352)))
                return Type.GetTypeFromHandle(ProductionStepGroupListHolder.ProductionStepGroupListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277401)))
                return Type.GetTypeFromHandle(GroupEmployeeListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277436)))
                return Type.GetTypeFromHandle(ItemComponentListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277471)))
                return Type.GetTypeFromHandle(SecurityClassListHolder.SecurityClassListTypeHandle());
            // AccountListHolder answers this key, the next one and key id 279243 further down. All
            // three names give the same Type, so a caller cannot tell from the result which of
            // them was passed.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277506)))
                return Type.GetTypeFromHandle(AccountListHolder.AccountListTypeHandle());
            // Second of the three keys that resolve to AccountListHolder.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277541)))
                return Type.GetTypeFromHandle(AccountListHolder.AccountListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277576)))
                return Type.GetTypeFromHandle(MaritalStatusListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277611)))
                return Type.GetTypeFromHandle(ReasonOffListHolder.ReasonOffListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277638)))
                return Type.GetTypeFromHandle(ItemFrameListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277665)))
                return Type.GetTypeFromHandle(DepartmentListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277692)))
                return Type.GetTypeFromHandle(ItemColorListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277719)))
                return Type.GetTypeFromHandle(ItemClassListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277746)))
                return Type.GetTypeFromHandle(HolidayListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277773)))
                return Type.GetTypeFromHandle(BonusTypeListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277800)))
                return Type.GetTypeFromHandle(PrExpenseListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277827)))
                return Type.GetTypeFromHandle(OvertimeReasonListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277864)))
                return Type.GetTypeFromHandle(UnitConversionListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277901)))
                return Type.GetTypeFromHandle(PrDetailClassListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277938)))
                return Type.GetTypeFromHandle(EmployeeLevelListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(277975)))
                return Type.GetTypeFromHandle(PrProjectTypeListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278012)))
                return Type.GetTypeFromHandle(HrTrainingFormListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278049)))
                return Type.GetTypeFromHandle(HrRecChannelsListHolder.HrRecChannelsListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278086)))
                return Type.GetTypeFromHandle(ProductionStepTypeHolder.GetTypeHandle());
            // AdditionalListHandle1 through AdditionalListHandle8 are eight distinct holders
            // spread over the chain. Each sits under its own key id, and their ids rise in the
            // same order as the numbers in their names.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278123)))
                return Type.GetTypeFromHandle(AdditionalListHandle1.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278162)))
                return Type.GetTypeFromHandle(ForeignLanguageListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278201)))
                return Type.GetTypeFromHandle(RelationshipListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278240)))
                return Type.GetTypeFromHandle(PoliticalTheoryListHolder.PoliticalTheoryListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278279)))
                return Type.GetTypeFromHandle(SalaryAccListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278312)))
                return Type.GetTypeFromHandle(PrDetailListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278345)))
                return Type.GetTypeFromHandle(JobComponentListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278378)))
                return Type.GetTypeFromHandle(HrEmployeeInfoListHolder.HrEmployeeInfoListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278411)))
                return Type.GetTypeFromHandle(CertificationListHandle.GetTypeHandle());
            // Second provinces holder, separate from ProvincesListHolder above; the two keys
            // differ, so each name gets its own Type.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278444)))
                return Type.GetTypeFromHandle(ProvincesNewListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278477)))
                return Type.GetTypeFromHandle(HrUniversityListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278510)))
                return Type.GetTypeFromHandle(GroupUniformListHolder.GroupUniformListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278543)))
                return Type.GetTypeFromHandle(PrDetailAllowanceListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278588)))
                return Type.GetTypeFromHandle(JobComponentClassListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278633)))
                return Type.GetTypeFromHandle(HrContentTrainingListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278678)))
                return Type.GetTypeFromHandle(HrEducationStatusListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278723)))
                return Type.GetTypeFromHandle(AssetsSuppliersListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278768)))
                return Type.GetTypeFromHandle(ItemPackageListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278799)))
                return Type.GetTypeFromHandle(OrganizationListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278830)))
                return Type.GetTypeFromHandle(AddressTypeListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278861)))
                return Type.GetTypeFromHandle(CommunesNewListHandle.GetTypeHandle());
            // Second key for ReasonSalaryListHandle. The earlier check with id 277228 returns the
            // same Type, so either name works and neither shadows the other unless the two strings
            // are equal.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278892)))
                return Type.GetTypeFromHandle(ReasonSalaryListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278923)))
                return Type.GetTypeFromHandle(WorkpositionListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278954)))
                return Type.GetTypeFromHandle(RegisterListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(278977)))
                return Type.GetTypeFromHandle(SecurityListHolder.SecurityListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279000)))
                return Type.GetTypeFromHandle(CurrencyListHolder.CurrencyListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279023)))
                return Type.GetTypeFromHandle(AssetNoListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279046)))
                return Type.GetTypeFromHandle(PositionListHolder.PositionListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279069)))
                return Type.GetTypeFromHandle(HospitalListHandle.GetTypeHandle());
            // AdditionalListHandle2, with its own key id and holder, not shared with the other
            // numbered AdditionalListHandle classes.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279092)))
                return Type.GetTypeFromHandle(AdditionalListHandle2.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279115)))
                return Type.GetTypeFromHandle(DocumentListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279138)))
                return Type.GetTypeFromHandle(PrCustomerListHolder.PrCustomerListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279161)))
                return Type.GetTypeFromHandle(HrBuildingConstructionListHolder.HrBuildingConstructionListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279184)))
                return Type.GetTypeFromHandle(PeriodListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279203)))
                return Type.GetTypeFromHandle(AdditionalListHandle3.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279222)))
                return Type.GetTypeFromHandle(ReportListHandle.GetTypeHandle());
            // Third key resolving to AccountListHolder, after ids 277506 and 277541.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279243)))
                return Type.GetTypeFromHandle(AccountListHolder.AccountListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279264)))
                return Type.GetTypeFromHandle(CountryListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279285)))
                return Type.GetTypeFromHandle(CabinetListHolder.CabinetListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279306)))
                return Type.GetTypeFromHandle(CompanyListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279327)))
                return Type.GetTypeFromHandle(ItemOpListHolder.ItemOpListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279348)))
                return Type.GetTypeFromHandle(VatTaxListHolder.VatTaxListTypeHandle());
            // This key id does not continue the ascending run of ids around it. Precedence comes
            // only from where a check sits in the chain, not from the size of its id.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(17434)))
                return Type.GetTypeFromHandle(EthnicsListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279369)))
                return Type.GetTypeFromHandle(FactoryListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279390)))
                return Type.GetTypeFromHandle(OrgHtlListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279411)))
                return Type.GetTypeFromHandle(BankListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279426)))
                return Type.GetTypeFromHandle(UnitListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279441)))
                return Type.GetTypeFromHandle(ItemListHandle.GetTypeHandle());
            // JobListHolder uses the Xxx.XxxTypeHandle() shape while the other Job holders above
            // use GetTypeHandle(); the resulting Type is obtained the same way either way.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279456)))
                return Type.GetTypeFromHandle(JobListHolder.JobListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279469)))
                return Type.GetTypeFromHandle(AgeListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279482)))
                return Type.GetTypeFromHandle(ItemSourceListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279511)))
                return Type.GetTypeFromHandle(ItemStatusListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279540)))
                return Type.GetTypeFromHandle(PriceLevelListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279569)))
                return Type.GetTypeFromHandle(SpecializedListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279598)))
                return Type.GetTypeFromHandle(SalaryTypeListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279627)))
                return Type.GetTypeFromHandle(BuildingListHandle.GetTypeHandle());
            // AdditionalListHandle4; the numbered AdditionalListHandle holders each answer exactly
            // one key in this chain.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279656)))
                return Type.GetTypeFromHandle(AdditionalListHandle4.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279685)))
                return Type.GetTypeFromHandle(PrDetailCreditLimitListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279736)))
                return Type.GetTypeFromHandle(CalculateConfigEmailListHolder.CalculateConfigEmailListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279787)))
                return Type.GetTypeFromHandle(PrRevenueLimitListTypeHolder.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279840)))
                return Type.GetTypeFromHandle(HrBuildingUnitRentalListHolder.HrBuildingUnitRentalListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279893)))
                return Type.GetTypeFromHandle(AdditionalListHandle5.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279940)))
                return Type.GetTypeFromHandle(AdditionalListHandle6.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(279987)))
                return Type.GetTypeFromHandle(HrTrainingLecturerListHolder.HrTrainingLecturerListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280034)))
                return Type.GetTypeFromHandle(HrAssetsAttributesListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280081)))
                return Type.GetTypeFromHandle(HrEducationResultsListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280128)))
                return Type.GetTypeFromHandle(CriteriaRecruitmentListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280175)))
                return Type.GetTypeFromHandle(ShiftListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280192)))
                return Type.GetTypeFromHandle(SkillListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280209)))
                return Type.GetTypeFromHandle(PrOrgPositionMapListTypeHolder.GetTypeHandle());
            // AdditionalListHandle7, again a distinct holder behind a single key id.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280272)))
                return Type.GetTypeFromHandle(AdditionalListHandle7.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280315)))
                return Type.GetTypeFromHandle(HrmScaleOfCivilListHolder.HrmScaleOfCivilListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280358)))
                return Type.GetTypeFromHandle(InterviewContentListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280399)))
                return Type.GetTypeFromHandle(HrLevelTrainingListTypeHolder.GetTypeHandle());
            // AdditionalListHandle8, the last of the numbered AdditionalListHandle holders in the
            // chain.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280440)))
                return Type.GetTypeFromHandle(AdditionalListHandle8.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280481)))
                return Type.GetTypeFromHandle(HrGroupPositionListHolder.HrGroupPositionListTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280522)))
                return Type.GetTypeFromHandle(HrRequestReasonListHandle.GetTypeHandle());
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280563)))
                return Type.GetTypeFromHandle(HrCollatedRelationshipListHolder.HrCollatedRelationshipListTypeHandle());
            // Last check before the throw. A new table name is added by inserting another check
            // above the throw, with its own string id and holder, and placed so that no earlier
            // check whose string is equal shadows it.
            if (StringEqualityChecker.AreEqual(key, StringTable.GetString(280618)))
                return Type.GetTypeFromHandle(HrTimeWorkColumnRoundListHolder.HrTimeWorkColumnRoundListTypeHandle());
            // Reached only when no key matched, including for an empty string. The exception type
            // is the application's own, so callers catching GARRERIAException will handle an
            // unknown table name the same way as other application errors. The message text comes
            // from the string table, not from this code.
            throw new GARRERIAException(StringTable.GetString(280675));
        }
    }
}
