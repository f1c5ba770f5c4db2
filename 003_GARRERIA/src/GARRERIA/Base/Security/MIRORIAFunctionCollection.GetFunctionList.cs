/*
 * Assembles the list of MIRORIAFunction entries that GetFunctionList hands back. It first names a
 * long, fixed sequence of static members one by one, then appends entries produced by
 * GARRERIA.Global.Security.MIRORIAFunctionCollection.GetFunctionList. Control runs straight
 * through with no branches: one run of List.Add calls, then the call into the shared collection,
 * then a loop that converts whatever that call left in its argument list and appends it. The
 * method keeps no state of its own between calls, and it only reads the static members. Every call
 * allocates a new list, ordered exactly as the Add calls are written and followed by the converted
 * shared entries.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Security;

namespace GARRERIA.Base.Security
{
    public partial class MIRORIAFunctionCollection
    {
        #region <<< Collection >>>
        /// <summary>
        /// Builds the result in one pass with no early exit. An exception can come from reading one
        /// of the named members, from inside the shared GetFunctionList call or from the converting
        /// constructor in the loop. Any of these leaves the method before the return, so a caller
        /// never receives a partly built list. The list lives only in a local variable and is
        /// returned at the very end, so concurrent calls each fill their own list and never see
        /// each other's entries. Nothing is filtered, sorted or deduplicated on the way.
        /// </summary>
        public static List<MIRORIAFunction> GetFunctionList(GARRERIAMain ftsmain)
        {
            // MIRORIAFunction here resolves to the type in GARRERIA.Base.Security, because C# looks
            // in the enclosing namespace before names brought in by using directives. The global
            // type with the same short name has to be written in full further down.
            List<MIRORIAFunction> functions = new List<MIRORIAFunction>();
            // Every Add appends at the end of the list, so the written order fixes each entry's
            // index in the result: EXECU_EXPORT_REPORT is index 0, EXECU_IMPORT_REPORT is index 1,
            // and so on down the method. The list was created without a starting capacity, so its
            // backing array grows as it fills, doubling each time (4, 8, 16, 32, ...). With
            // several hundred entries that means a handful of reallocations on every call.
            functions.Add(EXECU_EXPORT_REPORT);
            functions.Add(EXECU_IMPORT_REPORT);
            // As a worked example, inserting one new Add directly above this one would move
            // EXECU_IMPORT_SYSTEM from index 2 to index 3. It would also push every later entry up
            // by one, including everything appended by the loop at the end. Deleting an Add call
            // shifts all later indexes down by one in the same way.
            functions.Add(EXECU_IMPORT_SYSTEM);
            functions.Add(EXECU_IMPORT_SYSTEM_EDIT_TEMPLATE);
            functions.Add(VIEW_LOGGING);
            // EXECU_OPTION is added before VIEW_OPTION, so in the result the EXECU_ entry of this
            // pair sits at index 5 and the VIEW_ entry at index 6.
            functions.Add(EXECU_OPTION);
            functions.Add(VIEW_OPTION);
            functions.Add(EXECU_REPORT_MANAGEMENT);
            functions.Add(VIEW_REPORT_MANAGEMENT);
            // This pair is written the other way round from the option pair above. VIEW_SYS_TRAN
            // comes first, at index 9, and EXECU_SYS_TRAN follows at index 10. Nothing in the
            // method evens out the order of related entries; each lands wherever its Add call
            // stands.
            functions.Add(VIEW_SYS_TRAN);
            functions.Add(EXECU_SYS_TRAN);
            functions.Add(EXECU_TRANSACTION_APPROVE);
            functions.Add(VIEW_HRM_OPTION);
            functions.Add(EXECU_HRM_OPTION);
            functions.Add(EXECU_SYS_TRANSFER_DATA);
            functions.Add(EXECU_REFRESH_TRANSACTION);
            functions.Add(EXECU_SYS_REUPLOAD_DATA);
            functions.Add(VIEW_SYS_DATA_LOG);
            functions.Add(VIEW_SYS_CHECK_DATA_LOG);
            functions.Add(VIEW_SYS_SHOW_CHANGE_ORG);
            functions.Add(EXECU_RESET_TRAN_NO);
            // If any of these names is a static property rather than a field, its getter runs on
            // every call of this method. If it is a field, the value it holds at that moment is
            // what gets added. Either way the member is read afresh each time, and nothing is
            // cached between calls.
            functions.Add(EXECU_LOGGING);
            functions.Add(EXECU_DELETE_LOGGING);
            functions.Add(EXECU_SYS_BACKUP);
            functions.Add(EXECU_SYS_RESTORE);
            functions.Add(EXECU_SYS_REPAIR_DATA);
            // EXECU_SYS_CONFIG_SYSTEM and EXECU_SYS_CONFIG share a stem but are separate
            // identifiers. The longer name is added first, at index 26, ahead of the shorter one
            // at index 27.
            functions.Add(EXECU_SYS_CONFIG_SYSTEM);
            functions.Add(EXECU_SYS_CONFIG);
            functions.Add(EXECU_SYS_TRANSLATION);
            functions.Add(EXECU_TRAN_PRINT);
            functions.Add(EXECU_SYS_CONFIG_FORMLAYOUT);
            functions.Add(EXECU_SYS_REGISTER);
            functions.Add(EXECU_SYS_SHOW_DASHBOARD);
            functions.Add(CRUD_SYS_LOCK);
            // CRUD_SYS_RESOURCE and its _CN, _EN, _JP and _KR variants are five separate
            // identifiers, each added by its own call. Nothing here derives the variants from the
            // base name, so a further variant would need its own Add to appear in the result.
            functions.Add(CRUD_SYS_RESOURCE);
            functions.Add(CRUD_SYS_RESOURCE_CN);
            functions.Add(CRUD_SYS_RESOURCE_EN);
            functions.Add(CRUD_SYS_RESOURCE_JP);
            functions.Add(CRUD_SYS_RESOURCE_KR);

            // Blank lines between groups of Add calls only separate the source visually. The list
            // has no notion of groups, so the first entry of one group follows straight on from
            // the last entry of the previous one.
            functions.Add(CRUD_SYS_MENU);
            functions.Add(CRUD_SYS_REPORT);
            functions.Add(CRUD_SEC_PERMISSION);
            functions.Add(CRUD_SEC_PERMISSION_NEW);
            functions.Add(CRUD_SYS_TRAN_DUPLICATE);
            functions.Add(CRUD_SYS_TRAN_NO);
            functions.Add(CRUD_SEC_USER);
            functions.Add(CRUD_SEC_USER_GROUP);

            // Each argument has to be a MIRORIAFunction or implicitly convertible to one, because
            // List<MIRORIAFunction>.Add accepts only that type. A name that resolves to anything
            // else is rejected when compiling, not at run time.
            functions.Add(CRUD_DM_ORGANIZATION);
            functions.Add(CRUD_DM_COMMUNICATE_CONFIG);
            functions.Add(CRUD_DM_WORKSTATION);
            functions.Add(CRUD_SYS_FIELD);
            functions.Add(CRUD_SYS_TABLE);
            functions.Add(CRUD_SYS_COMMENTS);
            functions.Add(CRUD_SYS_DATASOURCE);
            functions.Add(CRUD_SYS_LOG_EMAIL);
            functions.Add(CRUD_SYS_GROUP_MANAGER);
            functions.Add(CRUD_SYS_FORM_CALCULATION);
            functions.Add(CRUD_SYS_FILE_ROLE_PERMISSION);
            functions.Add(CRUD_SYS_GRID_BAND_CONFIG);
            functions.Add(CRUD_SYS_EXCEL_TEMPLATE);
            functions.Add(CRUD_DM_ITEM_PLANS_PRICE);
            functions.Add(CRUD_DM_ACCOUNT);
            functions.Add(CRUD_DM_BANK);
            functions.Add(CRUD_DM_COUNTRY);
            functions.Add(CRUD_DM_CURRENCY);
            functions.Add(CRUD_DM_ITEM);
            functions.Add(CRUD_DM_ITEM_COMPONENT);
            functions.Add(CRUD_DM_ITEM_CLASS);
            functions.Add(CRUD_DM_ITEM_OP);
            functions.Add(CRUD_DM_ITEM_STATUS);
            functions.Add(CRUD_DM_ITEM_SOURCE);
            functions.Add(CRUD_DM_ITEM_DOOR);
            functions.Add(CRUD_DM_ITEM_FRAME);
            functions.Add(CRUD_DM_ITEM_JOIN);
            functions.Add(CRUD_DM_ITEM_GRADE);
            functions.Add(CRUD_DM_JOB);
            functions.Add(CRUD_JOB_TRAN_CONFIG);
            functions.Add(CRUD_DM_JOB_CLASS);
            functions.Add(CRUD_DM_JOB_ITEM);
            functions.Add(CRUD_DM_NATIONALITY);
            functions.Add(CRUD_DM_PR_DETAIL);
            functions.Add(CRUD_DM_PR_DETAIL_CLASS);
            functions.Add(CRUD_DM_UNIT);
            functions.Add(CRUD_DM_UNIT_CONVERSION);
            functions.Add(CRUD_DM_VAT_TAX);
            functions.Add(CRUD_WAREHOUSE_MAPPING);
            functions.Add(CRUD_DM_SHIFT);
            functions.Add(CRUD_DM_PRICE_LEVEL);
            // Only members named in an Add call reach the local part of the result. A member
            // declared elsewhere in the class but not listed in this method is absent from that
            // part of the returned list.
            functions.Add(CRUD_HR_EMPLOYEE_INFO);
            functions.Add(CRUD_DM_REGION);
            functions.Add(CRUD_DM_INDUSTRY);
            functions.Add(CRUD_DM_HR_CAREER);
            functions.Add(CRUD_DM_ADDRESS_TYPE);
            functions.Add(CRUD_DM_SUPPLIER);
            functions.Add(CRUD_DM_SPECIALIZED);
            functions.Add(CRUD_DM_ALLOWANCE);
            functions.Add(CRUD_DM_REASONSALARY);
            functions.Add(CRUD_DM_PRODUCTION_STEP);
            functions.Add(CRUD_DM_PRODUCTION_ITEM_STEP);
            functions.Add(CRUD_DM_BONUS_TYPE);
            functions.Add(CRUD_DM_PR_ORGANIZATION);
            functions.Add(CRUD_DM_RELIGION);
            functions.Add(CRUD_DM_ETHNICS);
            functions.Add(CRUD_DM_AGE);
            functions.Add(CRUD_DM_CERTIFICATION);
            functions.Add(CRUD_DM_CABINET);
            functions.Add(CRUD_DM_COMMUNES);
            functions.Add(CRUD_DM_CONTRACT_TYPE);
            functions.Add(CRUD_DM_DISTRICTS);
            functions.Add(CRUD_DM_EDUCATION);
            functions.Add(CRUD_DM_EMPLOYEE_LEVEL);
            functions.Add(CRUD_DM_EMPLOYEE_STATUS);
            functions.Add(CRUD_DM_FOREIGN_LANGUAGE);
            functions.Add(CRUD_DM_HOSPITAL);
            functions.Add(CRUD_DM_HR_HOLIDAY);
            functions.Add(CRUD_DM_HR_HOLIDAY_INFO);
            functions.Add(CRUD_DM_HR_LEAVE_REASON);
            functions.Add(CRUD_DM_HRM_RELATIONSHIP);
            functions.Add(CRUD_DM_HR_ZODIAC);
            functions.Add(CRUD_DM_MARITAL_STATUS);
            functions.Add(CRUD_DM_DOCUMENT);
            functions.Add(CRUD_DM_POSITION);
            functions.Add(CRUD_DM_PR_ORGANIZATION_POSITION_MAP);
            functions.Add(CRUD_DM_PROVINCES);
            functions.Add(CRUD_DM_REDUCTION_OTHER);
            functions.Add(CRUD_DM_SALARY_TYPE);
            functions.Add(CRUD_DM_SKILL);
            functions.Add(CRUD_DM_HR_ORGANIZATION);
            functions.Add(CRUD_DM_ITEM_COMBO);
            functions.Add(CRUD_DM_PR_EXPENSE_CLASS);
            functions.Add(CRUD_DM_PR_EXPENSE_GROUP1);
            functions.Add(CRUD_DM_PR_EXPENSE_GROUP2);
            functions.Add(CRUD_DM_PR_EXPENSE);
            functions.Add(CRUD_PR_REDUCE_TAX);
            functions.Add(CRUD_DM_PR_PROJECT_TYPE);
            functions.Add(CRUD_DM_SALARY_TO_ACC);
            functions.Add(CRUD_PR_SALARY_TO_ACC);
            functions.Add(CRUD_PR_SENIORITYALLOWANCES_RATE);
            functions.Add(CRUD_HR_PERMISSION_APPROVAL);
            functions.Add(CRUD_DM_REGISTER);
            functions.Add(CRUD_DM_ITEM_SIZE);
            functions.Add(CRUD_DM_ITEM_COLOR);
            functions.Add(CRUD_DM_ITEM_BARCODE);
            functions.Add(CRUD_DM_PRINTS_SERIE);
            functions.Add(CRUD_DM_PR_DETAIL_SUPPLIER_DETAIL);
            functions.Add(CRUD_DM_ITEM_COMMISSION);
            functions.Add(CRUD_DM_SECURITY);
            functions.Add(CRUD_JOB_TRAN);
            functions.Add(CRUD_DM_EMPLOYEE_LEVEL_SALARY);
            functions.Add(CRUD_DM_HR_GROUP_POSITION);
            functions.Add(CRUD_DM_HR_EDUCATION_TYPE);
            functions.Add(CRUD_DM_HR_EDUCATION_RESULTS);
            functions.Add(CRUD_DM_HR_EDUCATION_STATUS);
            functions.Add(CRUD_DM_HR_COLLATED_RELATIONSHIP);
            functions.Add(CRUD_DM_HRM_WORKDAY);
            functions.Add(CRUD_DM_HR_CENTER);
            // CRUD_HR_PERMISSION_APPROVAL, CRUD_DM_EMPLOYEE_PERMISSION_APPROVAL and the later
            // CRUD_HR_EMPLOYEE_PERMISSION_APPROVAL are three distinct identifiers, so each
            // contributes its own entry at its own index. List.Add never merges entries or checks
            // for ones already present.
            functions.Add(CRUD_DM_EMPLOYEE_PERMISSION_APPROVAL);
            functions.Add(CRUD_HR_MAP_COLUMN_API_PARTNER);
            functions.Add(CRUD_DM_POLITICAL_THEORY);
            functions.Add(CRUD_DM_CONGTHUC);
            functions.Add(CRUD_DM_CHITIEU);
            functions.Add(CRUD_DM_EMPLOYEE);
            functions.Add(CRUD_DM_GIAKIEMDINH);
            functions.Add(CRUD_DM_HS_NHOT_KE);
            functions.Add(CRUD_DM_ITEM_QI);
            functions.Add(CRUD_DM_ITEM_CLASS_QI);
            functions.Add(CRUD_DM_KQ_CHITIEU);
            functions.Add(CRUD_DM_KETQUATHUNGHIEM);
            functions.Add(CRUD_DM_KHO);
            functions.Add(CRUD_DM_LOAI_CHITIEU);
            functions.Add(CRUD_DM_LOAIBAOCAO);
            functions.Add(CRUD_DM_LOAIMAU);
            // CRUD_DM_LOCK is a different identifier from CRUD_SYS_LOCK near the top of the
            // method. A shared ending does not tie entries together; each keeps the index given by
            // its own Add call.
            functions.Add(CRUD_DM_LOCK);
            functions.Add(CRUD_DM_PHUONGPHAPTHU);
            functions.Add(CRUD_DM_TANK);
            functions.Add(CRUD_TBLTYTRONG15E5);
            functions.Add(CRUD_DM_THAMSO);
            functions.Add(CRUD_DM_UNIT_QI);
            functions.Add(CRUD_QI_KEHOACH_PHANTICH);
            functions.Add(CRUD_V_TTLAYMAU);
            functions.Add(CRUD_DM_REASON_OFF);
            functions.Add(CRUD_DM_WORKPOSITION);
            functions.Add(CRUD_DM_WORKPLACE);
            functions.Add(CRUD_PR_EXCHANGE_RATE);
            functions.Add(CRUD_CRM_CUSTOMER_CONTRACT);

            // C# identifiers are case sensitive, so a mixed-case name such as
            // CRUD_UView_HR_RECRUITMENT_NEW_DETAIL must match its declaration letter for letter.
            // It is also a different identifier from CRUD_HR_RECRUITMENT_NEW_DETAIL, which is
            // added further down as a separate entry.
            functions.Add(CRUD_UView_HR_RECRUITMENT_NEW_DETAIL);

            functions.Add(CRUD_OFM_DOCUMENT_PUBLIC);

            functions.Add(CRUD_HR_EMPLOYEE_INFO_IMPORT);
            functions.Add(CRUD_DM_REWARD);
            functions.Add(CRUD_DM_EMPLOYEE_REWARD);
            functions.Add(CRUD_DM_JOB_DESCRIPTION);
            functions.Add(CRUD_HR_EMPLOYEE_CONTRACT_APPENDIC_FULL);
            functions.Add(CRUD_DM_TIMESHEET_YEAR_SABBATICAL_CONFIG);
            functions.Add(CRUD_DM_TIMESHEET_YEAR_SABBATICAL_V1);
            functions.Add(CRUD_DM_TIMESHEET_YEAR_SABBATICAL);
            functions.Add(CRUD_HR_EMPLOYEE_SKILL_ASSESSMENT_MONTH);
            functions.Add(CRUD_HR_EMPLOYEE_SKILL_ASSESSMENT_YEAR);
            functions.Add(CRUD_HR_EMPLOYEE_INFO_TEMP_NEW);
            functions.Add(CRUD_HR_EMPLOYEE_INFO_TEMP_APPROVED_NEW);
            functions.Add(CRUD_HR_EMPLOYEE_STATUS_TEMP_NEW);
            functions.Add(CRUD_HR_EMPLOYEE_POSITION_TEMP_NEW);
            functions.Add(CRUD_HR_EMPLOYEE_CONTRACT_TEMP_NEW);

            functions.Add(CRUD_HR_EMPLOYEE_CERFITICATION);
            functions.Add(CRUD_HR_EMPLOYEE_CONTRACT);
            functions.Add(CRUD_HR_EMPLOYEE_ECONTRACT);
            functions.Add(CRUD_HR_EMPLOYEE_EDUCATION);
            functions.Add(CRUD_HR_EMPLOYEE_EMERGENCY_CONTACT);
            functions.Add(CRUD_HR_EMPLOYEE_HEALTH);
            functions.Add(CRUD_HR_EMPLOYEE_HISTORY);
            functions.Add(CRUD_HR_EMPLOYEE_IMAGE);
            functions.Add(CRUD_HR_EMPLOYEE_LEAVE);
            functions.Add(CRUD_HR_EMPLOYEE_LEAVE_ABOUT);
            functions.Add(CRUD_HR_EMPLOYEE_LEAVE_NEW);
            functions.Add(CRUD_HR_EMPLOYEE_LEAVE_ABOUT_NEW);
            functions.Add(CRUD_HR_EMPLOYEE_OTHER);
            functions.Add(CRUD_HR_EMPLOYEE_OTHER_TEMP_NEW);
            functions.Add(CRUD_HR_EMPLOYEE_POLITICS);
            functions.Add(CRUD_HR_EMPLOYEE_POSITION);
            functions.Add(CRUD_HR_EMPLOYEE_REWARDS_FAULTS);
            functions.Add(CRUD_HR_EMPLOYEE_STATUS);
            functions.Add(CRUD_HR_EMPLOYEE_TRAINING);
            functions.Add(CRUD_HR_EMPLOYEE_PERMISSION_APPROVAL);
            functions.Add(CRUD_HR_EMPLOYEE_PRIORITY);
            functions.Add(CRUD_HR_INFO_ALARM);
            functions.Add(CRUD_HR_INFO_PROFILE);
            functions.Add(CRUD_DM_HR_WARNING);
            functions.Add(CRUD_HR_EMPLOYEE_ASSETS);
            functions.Add(CRUD_HR_EMPLOYEE_ASSETS_DETAIL);
            functions.Add(CRUD_HR_EMPLOYEE_ASSETS_MANANGER);

            functions.Add(CRUD_DM_HRM_SCALE_OF_CIVIL);
            functions.Add(CRUD_DM_HR_GROUP_SALARY);
            functions.Add(CRUD_DM_GROUP_GROUP_SALARY);
            functions.Add(CRUD_DM_GROUP_SALARY);
            functions.Add(CRUD_HR_EMPLOYEE_MODIFY_ID);
            functions.Add(CRUD_DM_CONTRACT_PROGRESS);
            functions.Add(CRUD_HR_EMPLOYEE_SIGN);
            functions.Add(CRUD_HR_LIST_CARD_CODE);
            functions.Add(CRUD_HR_VM_VEHICLE);
            functions.Add(CRUD_HR_VM_REGISTER);
            functions.Add(CRUD_HR_IMPORT_CV);
            functions.Add(CRUD_HR_EMPLOYEE_BANK_ACCOUNT);
            functions.Add(CRUD_HR_NOTIFICATIONS_CONFIG);
            functions.Add(CRUD_HR_NOTIFICATIONS_LOG);
            functions.Add(CRUD_JOB_TRAN_STATUS);
            functions.Add(CRUD_HR_DOCUMENT_FILESTREAM);
            functions.Add(CRUD_HR_EMPLOYEE_POSITION_CONCURRENTLY);
            functions.Add(CRUD_HR_EMPLOYEE_POLITICS_LEVEL);
            functions.Add(CRUD_HR_PROFILE_EXIT);
            functions.Add(CRUD_HR_PRODUCTIVITY_SALARY_DEVELOPMENTS);
            functions.Add(CRUD_DM_PARTY_CELL);
            functions.Add(CRUD_DM_POSITION_POLITICS);
            functions.Add(CRUD_HR_EMPLOYEE_HISTORY_INCOMPANY);
            functions.Add(CRUD_HR_EMPLOYEE_INPUT_USERID_ZALO);
            functions.Add(CRUD_HR_EMPLOYEE_CONTRACT_APPENDIX);
            functions.Add(CRUD_DM_COMPANY);
            functions.Add(CRUD_DM_FORM_REWARDS_FAULTS);
            functions.Add(CRUD_DM_GROUP_REWARDS_FAULTS);
            functions.Add(CRUD_JSON_DATA);
            functions.Add(CRUD_JSON_DATA_TABLE_CONFIG);
            functions.Add(CRUD_JSON_DATA_TABLE_PERMISSION);
            functions.Add(CRUD_HRM_BI_STRATEGIC_STAFFING);
            functions.Add(CRUD_HRM_BI_TIMEWORK_PLAN);
            functions.Add(CRUD_DM_JSON_END_POINT_CONFIG);
            functions.Add(CRUD_DM_JSON_END_POINT_DATA);
            functions.Add(CRUD_HR_EMPLOYEE_UNIFORM);
            functions.Add(CRUD_DM_UNIFORM_TYPE);
            functions.Add(CRUD_DM_GROUP_UNIFORM);
            functions.Add(CRUD_DM_HR_GROUP_MAIL);
            functions.Add(CRUD_HR_EMPLOYEE_HISTORY_SALARY);
            functions.Add(CRUD_DM_ASSESSMENT_SKILL);
            functions.Add(CRUD_DM_SENIORITY_YEAR);
            functions.Add(CRUD_DM_TREE_POSITION);
            functions.Add(CRUD_DM_HR_AUTO_INFO);

            functions.Add(CRUD_HR_EMPLOYEE_INFO_EXTEND);


            // A VIEW_ entry is placed here between the CRUD_ block above and the EXECU_ entries
            // below. Entries are taken strictly in written order, so no index range of the result
            // is limited to one prefix.
            functions.Add(VIEW_HR_MAINBOARD_VIEW_EMPLOYEE);

            functions.Add(EXECU_MAINBOARD_EDIT);
            functions.Add(EXECU_HR_EMPLOYEE_INFO_EDIT_DOB);
            functions.Add(EXECU_HR_EMPLOYEE_POSITION_EDIT_SALARY);

            functions.Add(EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION);

            // The confirm, cancel and draft members listed here are three independent entries that
            // merely sit next to each other. The list records no link between them, so removing
            // one call drops only that entry and leaves the other two in place.
            functions.Add(EXECU_HR_EMPLOYEE_LEAVE_ABOUT_BTNCONFIRM);
            functions.Add(EXECU_HR_EMPLOYEE_LEAVE_ABOUT_BTNCANCEL);
            functions.Add(EXECU_HR_EMPLOYEE_LEAVE_ABOUT_BTNDRAFT);

            functions.Add(EXECU_HR_EMPLOYEE_LEAVE_ABOUT_LEAVE_EXTRA_2);
            functions.Add(EXECU_HR_EMPLOYEE_LEAVE_ABOUT_LEAVE_EXTRA_3);
            functions.Add(EXECU_HR_EMPLOYEE_LEAVE_ABOUT_LEAVE_EXTRA_4);

            functions.Add(EXECU_HR_EMPLOYEE_PRIORITY_BTNCONFIRM);
            functions.Add(EXECU_HR_EMPLOYEE_PRIORITY_BTNCANCEL);
            functions.Add(EXECU_HR_EMPLOYEE_PRIORITY_BTNDRAFT);

            functions.Add(EXECU_HR_PLAN_OVERTIME_NEW_BTNCONFIRM);
            functions.Add(EXECU_HR_PLAN_OVERTIME_NEW_BTNCANCEL);
            functions.Add(EXECU_HR_PLAN_OVERTIME_NEW_BTNDRAFT);
            functions.Add(CRUD_HR_CALCULATE_TIMER);
            functions.Add(CRUD_HR_PLAN_OVERTIME_NEW_ADDTIME);
            functions.Add(CRUD_HR_PLAN_STOPPAGE);
            functions.Add(CRUD_HR_PLAN_OVERTIME_TEMP);
            functions.Add(CRUD_HR_PLAN_OVERTIME);
            functions.Add(CRUD_HR_PLAN_OVERTIME_V3);
            functions.Add(CRUD_HR_PLAN_OVERTIME_NEW);
            functions.Add(CRUD_HR_PLAN_OVERTIME_NEW_TMP);
            functions.Add(CRUD_HR_SHIFT_V2);
            functions.Add(CRUD_HR_PR_ORG_SHIFT);
            functions.Add(CRUD_HR_TIME_CHECKINOUT);
            functions.Add(CRUD_HR_TIME_DEVICE);
            functions.Add(CRUD_HR_CALCULATE_TIMER_LOG);
            functions.Add(CRUD_HR_ORG_MANAGE_SHIFT_PLAN);
            functions.Add(CRUD_HR_TIME_FINGER);
            functions.Add(CRUD_HR_TIME_WORK_V3);
            functions.Add(CRUD_HR_TIME_WORK_TMP);
            functions.Add(CRUD_HR_TIME_WORK_TYPE);
            functions.Add(CRUD_HR_TIME_WORK_V4);
            functions.Add(CRUD_HR_TIME_WORK_V4_TMP);
            functions.Add(CRUD_HR_TIME_WORK_OT_MAX);
            functions.Add(CRUD_HR_WORKING_DAYS_IN_WEEK);
            functions.Add(CRUD_HR_EDIT_WORKING_DAYS);
            functions.Add(CRUD_HR_EMPLOYEE_SITUATION);
            functions.Add(CRUD_HR_SHIFT_PLAN);
            functions.Add(CRUD_HR_FRAMES_TIME_WORK);
            // CRUD_HR_EMPLOYEE_OTHER_TEMP is listed far from CRUD_HR_EMPLOYEE_OTHER_TEMP_NEW,
            // which was added earlier. The method keeps no grouping by name, so members with
            // similar names can end up far apart in the result.
            functions.Add(CRUD_HR_EMPLOYEE_OTHER_TEMP);
            functions.Add(CRUD_HR_DEVICE_COMMANDS);
            functions.Add(CRUD_HR_TIME_WORK_CONFIG);

            functions.Add(CRUD_HR_TIME_MODIFILED_CHECKINOUT);
            functions.Add(CRUD_HR_CALCULATE_CONFIG_EMAIL);
            functions.Add(CRUD_DM_AIVIEW_DEVICES);
            functions.Add(CRUD_DM_AIVIEW_FACEDATA);

            functions.Add(CRUD_HR_EMPLOYEE_TARDINESS_LEAVE_EARLY);

            functions.Add(CRUD_DM_TR_PROJECT);
            functions.Add(CRUD_DM_TR_TASK);
            functions.Add(CRUD_DM_TR_CLIENT);
            functions.Add(CRUD_DM_TK_MSG_MAX_OT);
            functions.Add(CRUD_HR_PLAN_OVERTIME_ITEM);
            functions.Add(CRUD_HR_TIME_WORK_MANUAL);
            functions.Add(CRUD_HR_EMPLOYEE_RQFB_PAYROLL_TIME);
            functions.Add(CRUD_HR_SHIFT_SLOT_CONFIG);

            functions.Add(VIEW_DM_SHIFT_CONFIG_VIEW);
            functions.Add(VIEW_HR_TIME_WORK_OT_TOTAL_PLC);

            // These ten EXECU_ entries are consecutive. Removing any one of them lowers by one the
            // index of every entry added after it, including each entry appended by the loop over
            // the shared collection's list.
            functions.Add(EXECU_FRMDM_TIME_DEVICE_LIST_BTNSYNCDATETIME);
            functions.Add(EXECU_FRMDM_TIME_DEVICE_LIST_BTNSHUTDOWN);
            functions.Add(EXECU_HR_TIME_WORK_IS_LOCK_ROW);
            functions.Add(EXECU_DM_TIME_DEVIVE_GETDATATIMELOG);
            functions.Add(EXECU_HR_TIME_WORK_V3_DELETE);
            functions.Add(EXECU_HR_TIME_WORK_INSERT_EDITOVER);
            functions.Add(EXECU_FRMHR_TIME_WORK_TMP_EDITLIST_TXTEDITDAYWORK);
            functions.Add(EXECU_HR_TIME_WORK_CLOCK);
            functions.Add(EXECU_HR_TIME_WORK_EDITOUTTIME);
            functions.Add(EXECU_HR_TIME_WORK_INSERTCHECKINOUT);

            functions.Add(CRUD_DM_BENEFIT_ITEM);


            functions.Add(CRUD_HR_TRAINING_EMPLOYEE_SM);
            functions.Add(CRUD_HR_TRAINING_COURSE_SM);
            functions.Add(CRUD_HR_TRAINING_SESSION);


            functions.Add(CRUD_HR_CANDIDATES_POSITION_VIEW);
            functions.Add(CRUD_HR_CANDIDATES_DOCUMENT_DETAIL);
            functions.Add(CRUD_HR_CANDIDATES_INFO);
            functions.Add(CRUD_HR_CANDIDATES_BENEFIT);
            functions.Add(CRUD_HR_CANDIDATES_POSITION);

            functions.Add(CRUD_HR_RECRUITMENT_ROUND_SEC_USER);
            functions.Add(CRUD_DM_RECRUITMENT_GROUP_ROUND);
            functions.Add(CRUD_DM_RECRUITMENT_GROUP);
            functions.Add(CRUD_DM_RECRUITMENT_ROUND);
            functions.Add(CRUD_DM_HR_REC_CHANNELS);
            functions.Add(CRUD_HR_CANDIDATES_INFO_NEW);


            functions.Add(CRUD_HR_RECRUITMENT_NEW);
            functions.Add(CRUD_HR_RECRUITMENT_NEW_DETAIL);

            functions.Add(CRUD_HR_REC_ROUND_CONVERT);
            functions.Add(CRUD_HR_RECRUITMENT_ROUND);
            functions.Add(CRUD_HR_RECRUITMENT_ROUND_DOCUMENT);

            functions.Add(CRUD_DM_HR_TRANING_FORM);
            functions.Add(CRUD_DM_HR_UNIVERSITY);

            functions.Add(CRUD_HR_CANDIDATES_EXPERIENCE);
            functions.Add(CRUD_HR_CANDIDATES_COLLATED);
            functions.Add(CRUD_HR_CANDIDATES_EMERGENCY_CONTACT);
            functions.Add(CRUD_HR_CANDIDATES_CERTIFICATION);
            functions.Add(CRUD_HR_CANDIDATES_EDUCATION);


            functions.Add(CRUD_HR_REC_JOB_DESCRIPTION);
            functions.Add(CRUD_HR_REC_JOB_DESCRIPTION_DETAIL);
            functions.Add(CRUD_HR_RECRUITMENT_REQUEST_NEW_DETAIL);
            functions.Add(CRUD_HR_RECRUITMENT_REQUEST_NEW);


            functions.Add(EXECU_FRMHR_CANDIDATES_POSITION_LIST_CMDCREATE);
            functions.Add(EXECU_FRMHR_REC_ROUND_CONVERT_EDITLIST_CMDCONVERT);
            functions.Add(EXECU_FRMHR_RECRUITMENT_ROUND_CMDUPDATE);
            functions.Add(EXECU_FRMHR_RECRUITMENT_ROUND_CMDGETCANDIDATE);
            functions.Add(EXECU_FRMHR_RECRUITMENT_ROUND_CMDCREATEEMPLOYEEID);
            functions.Add(EXECU_FRMHR_RECRUITMENT_ROUND_CMDTOLISTCONVERT);
            functions.Add(EXECU_FRMHR_RECRUITMENT_ROUND_CMDRESTOREROUND);
            functions.Add(EXECU_FRMHR_RECRUITMENT_ROUND_CMDDELETEALLROUND);


            functions.Add(CRUD_HR_INSURANCE);
            functions.Add(CRUD_HR_INS_OPTION);

            functions.Add(CRUD_HR_INS_PERIOD);

            functions.Add(CRUD_HR_INS_MAIN);

            functions.Add(CRUD_HR_INS_EMPLOYEE);
            functions.Add(CRUD_DM_HRM_INS_REASON_TYPE);
            functions.Add(CRUD_HR_INS_SALARY);

            functions.Add(CRUD_HR_PAYMENT_PERIOD);
            functions.Add(CRUD_HR_EMPLOYEE_PAYMENT_INS);
            functions.Add(CRUD_DM_HR_PAYMENT_STATUS);
            functions.Add(CRUD_DM_HR_PAYMENT_REASON_TYPE);

            functions.Add(CRUD_PR_ITEM_CATEGORY);
            functions.Add(CRUD_PR_PIT_RATE);
            functions.Add(CRUD_PR_PIT_REDUCTION);
            functions.Add(CRUD_PR_DUTY_RATE);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_LOCK);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_BASE_SEC_USER);

            functions.Add(CRUD_PR_EMPLOYEE_SALARY_NEW);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_BASE_ORG);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_SEC_USER);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_EVA_SEC_USER);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_EVA_CONFIG);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_BASE);
            functions.Add(CRUD_PR_BONUS_RATE_ORG);
            functions.Add(CRUD_PR_OVERTIME_COLUMN_CONFIG);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_CONFIG);
            functions.Add(CRUD_PR_SALARY_COLUMN_CONFIG);
            functions.Add(CRUD_PR_TIMEKEEPING_TYPE);
            functions.Add(CRUD_PR_EXPENSE_TOTAL);
            functions.Add(CRUD_PR_PAYMENTORDER);
            functions.Add(CRUD_PR_SALARY_WARNING);
            functions.Add(CRUD_PR_ACTUAL_WORKINGDAYS);
            functions.Add(CRUD_DM_EMPLOYEE_SALARY_ADVANCE);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_ADVANCE);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_EVA);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_EVA_N);
            functions.Add(CRUD_PR_BUGDET_SALARY);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_IMPORT);

            functions.Add(VIEW_PR_SALARY_BANKACC);

            functions.Add(EXECU_PR_SA_SAVE);
            functions.Add(EXECU_PR_SALARY_PRINTSALARY);

            functions.Add(CRUD_PR_ITEM_OUTPUT);
            functions.Add(CRUD_PR_ITEM_OUTPUT_NEW);
            functions.Add(CRUD_PR_ITEM_OUTPUT_PLAN);
            functions.Add(CRUD_PR_ITEM_OUTPUT_KT);
            functions.Add(CRUD_PR_ITEM_PRICE_KT);
            functions.Add(CRUD_PR_ITEM_OUTPUT_IN_OUT);
            functions.Add(CRUD_DM_PR_ITEM_AUTO);
            functions.Add(CRUD_PR_ITEM_SELECTED_EMPLOYEE);



            functions.Add(CRUD_PR_SA_LOCK);
            functions.Add(CRUD_PR_BONUS_RATE);
            functions.Add(CRUD_PR_EXPENSE_POINT);
            functions.Add(CRUD_PR_EXPENSE_ORGANIZATION_RATE);
            functions.Add(CRUD_PR_ITEM_FIRST_LINE);
            functions.Add(CRUD_PR_ITEM_PLAN_ORGANIZATION);
            functions.Add(CRUD_PR_ITEM_PRICE_STEP);
            functions.Add(CRUD_PR_STEP_ITEM_PRICE);
            functions.Add(CRUD_PR_ITEM_SALARY);

            functions.Add(CRUD_PR_ORG_BONUS);
            functions.Add(CRUD_PR_ITEM_QTY_PLAN);
            functions.Add(CRUD_PR_ITEM_STEP);
            functions.Add(CRUD_PR_NEW_ORG_ALLOWANCE);
            functions.Add(CRUD_PR_BONUS_TYPE);
            functions.Add(CRUD_PR_EMPLOYEE_SALARY_SP);
            functions.Add(CRUD_PR_DATA_CONFIG);
            functions.Add(CRUD_PR_ITEM_CRITERIA);

            functions.Add(CRUD_DM_PR_PROJECT);
            functions.Add(CRUD_DM_PR_PROJECT_JOB);
            functions.Add(CRUD_DM_PR_PROJECT_JOB_MAP);


            functions.Add(CRUD_PR_PROJECT_ORGANIZATION);
            functions.Add(CRUD_PR_PROJECT_JOB_EMPLOYEE);
            functions.Add(CRUD_PR_PROJECT_ORGANIZATION_SALARY);
            functions.Add(CRUD_DM_MACHINES);
            functions.Add(CRUD_PR_ITEM_OUTPUT_KT_ADD_LIST_EMPLOYEE);
            functions.Add(VIEW_PR_IMPORTEXCEL);

            functions.Add(EXECU_FRMPR_PRODUCTION_CMDLOCK);

            functions.Add(CRUD_PR_PIT_DATA);

            functions.Add(VIEW_PR_PIT_DECLARATION);
            functions.Add(VIEW_PR_PIT_FINAL);
            functions.Add(VIEW_PR_PIT_TO_HTKK);

            #region Assets

            // The Assets region directive has no effect at run time. The entries inside it are
            // appended in sequence right after VIEW_PR_PIT_TO_HTKK. The first entry after the
            // region, CRUD_DM_HR_LEVEL_TRAINING, follows straight on from
            // VIEW_HR_INV_ASSET_LISTING.
            functions.Add(CRUD_HR_ASSET_RQ);
            functions.Add(CRUD_HR_INV_ASSET_WAREHOUSE_BALANCE);
            functions.Add(CRUD_DM_HR_ASSET);
            functions.Add(CRUD_DM_ASSETS_LOCK);
            functions.Add(CRUD_AS_ASSETS_DEP_INFO);
            functions.Add(CRUD_AS_ASSETS_DEPRECIATION);
            functions.Add(CRUD_AS_ASSET_INVENTORY_PERIOD);
            functions.Add(CRUD_AS_ASSET_INVENTORY);
            functions.Add(CRUD_AS_ASSET_INVENTORY_PERIOD_DETAIL);
            functions.Add(CRUD_AS_ASSETS);
            functions.Add(CRUD_AS_ASSET_RQ);
            functions.Add(CRUD_AS_ASSET_RQ_DETAIL);
            functions.Add(CRUD_AS_ASSETS_WARRANTY);
            functions.Add(CRUD_AS_ASSETS_CATALOG_DAILY);
            functions.Add(CRUD_AS_ASSETS_CATALOG_DETAILS);
            functions.Add(CRUD_AS_ASSETS_COMPONENT);
            functions.Add(CRUD_AS_ASSETS_COMPONENT_MAINTAIN);
            functions.Add(CRUD_AS_ASSETS_DAILY_WORKING);
            functions.Add(CRUD_AS_ASSETS_DEP_DETAIL);
            functions.Add(CRUD_AS_ASSETS_DEP_RATIO);
            functions.Add(CRUD_AS_ASSETS_DETAILS);
            functions.Add(CRUD_AS_ASSET_INVENTORY_CONFIG);
            functions.Add(CRUD_AS_ASSETS_MAINTENANCE_COST);
            functions.Add(CRUD_AS_ASSETS_MAINTENANCE_LOG);
            functions.Add(CRUD_AS_ASSETS_MAINTENANCE_PLAN);
            functions.Add(CRUD_AS_ASSETS_POSITION_MAP);
            functions.Add(CRUD_AS_ASSETS_SOFTWARE);
            functions.Add(CRUD_AS_ASSETS_TASKAS_ASSETS_TASK_TEAMPLATEDAILY_DAILY);
            functions.Add(CRUD_AS_ASSETS_TEMP);
            functions.Add(CRUD_AS_ASSETS_VERIFICATION_PLAN);
            functions.Add(CRUD_AS_ASSETS_WARRANTY_DETAIL);
            functions.Add(CRUD_AS_ROTATION_ASSETS);
            functions.Add(CRUD_AS_ROTATION_ASSETS_DETAIL);
            functions.Add(CRUD_AS_ROTATION_ASSETS_STATUS);
            functions.Add(CRUD_AS_ROTATION_ASSETS_STATUS_DETAIL);
            functions.Add(CRUD_DM_ASSETS_ACCOUNTING);
            functions.Add(CRUD_DM_ASSETS_CATALOG);
            functions.Add(CRUD_DM_ASSETS_CATALOG_STEP);
            functions.Add(CRUD_DM_ASSETS_PLACE_RECEIVE);
            functions.Add(CRUD_DM_ASSETS_SOFTWARE);
            functions.Add(CRUD_AS_ASSETS_TASK_DAILY);
            functions.Add(CRUD_DM_ASSETS_VENDOR);
            functions.Add(CRUD_DM_CONSTRUSTION_LEVEL);
            functions.Add(CRUD_DM_GROUP_PLACE_RECEIVE);
            functions.Add(CRUD_DM_HR_ASSETS_ATTRIBUTES_VALUE);
            functions.Add(CRUD_DM_HR_ASSETS_CLASS);
            functions.Add(CRUD_DM_HR_ASSETS_GROUP);
            functions.Add(CRUD_DM_HR_MAINTENANCE_TYPE);
            functions.Add(CRUD_DM_HR_ASSETS_SOURCES);
            functions.Add(CRUD_DM_HR_ASSETS_STATUS);
            functions.Add(CRUD_DM_HR_ASSETS_SUPPLIERS);
            functions.Add(CRUD_DM_HR_ASSETS_TYPE);
            functions.Add(CRUD_DM_HR_ROTATION_TYPE);
            functions.Add(CRUD_DM_VEHICLE_BRAND);
            // CRUD_CRUD_DM_VEHICLE_MODEL here and CRUD_DM_VEHICLE_MODEL at the end of this region
            // are different identifiers, each with its own Add call. Both therefore appear in the
            // result, at separate positions.
            functions.Add(CRUD_CRUD_DM_VEHICLE_MODEL);
            functions.Add(CRUD_HR_ASSET_RQ_DETAIL);
            functions.Add(CRUD_HR_ASSETS);
            functions.Add(CRUD_HR_ASSETS_DETAILS);
            functions.Add(CRUD_HR_DEPRECIATION_MONTHS);
            functions.Add(CRUD_HR_MAINTENANCE_ASSETS);
            functions.Add(CRUD_HR_MAINTENANCE_ASSETS_DETAIL);
            functions.Add(CRUD_HR_ROTATION_ASSETS);
            functions.Add(CRUD_HR_ROTATION_ASSETS_DETAIL);
            functions.Add(CRUD_DM_VEHICLE_MODEL);



            functions.Add(VIEW_HR_INV_ASSET_LISTING);

            #endregion

            functions.Add(CRUD_DM_HR_LEVEL_TRAINING);
            functions.Add(CRUD_DM_HR_IMPLEMENT_FORM);
            functions.Add(CRUD_DM_HR_GROUP_TRAINING);

            functions.Add(CRUD_DM_HR_GROUP_LEVEL_TRAINING);
            functions.Add(CRUD_DM_HR_GROUP_CONTENT_TRAINING);
            functions.Add(CRUD_DM_CONTENT_EVALUATION_TRAINING);
            functions.Add(CRUD_HR_TRAINING_EMPLOYEE_EVALUATION);

            functions.Add(CRUD_DM_HR_PURPOSE_TRAINING);
            functions.Add(CRUD_DM_HR_TRAINING_LECTURER);
            functions.Add(CRUD_HR_TRAINING_COURSE);
            functions.Add(CRUD_HR_TRAINING_EMPLOYEE_WITH_CONTENT);
            functions.Add(CRUD_HR_TRAINING_EMPLOYEE);
            functions.Add(CRUD_HR_TRAINING_TARGET_POSITION);
            functions.Add(CRUD_DM_HR_PARTNER_TRAINING);
            functions.Add(CRUD_HR_TRAINING_COURSE_DETAIL);
            functions.Add(CRUD_HR_EMPLOYEE_CHECK_POINT);

            functions.Add(CRUD_HR_EMPLOYEE_RULES);
            functions.Add(CRUD_HR_EMPLOYEE_KPI);
            functions.Add(CRUD_HR_EMPLOYEE_CHECK);
            functions.Add(CRUD_HR_EMPLOYEE_QUALIFICATION);


            functions.Add(CRUD_HR_ORGANIZATION_MANAGE_CHECK);
            functions.Add(CRUD_HR_POSITION_KPI);

            functions.Add(CRUD_DM_EVALUATION_KPI);
            functions.Add(CRUD_DM_PROJECT);
            functions.Add(CRUD_DM_RULE);
            functions.Add(CRUD_DM_TASK);
            functions.Add(CRUD_DM_TASK_STATUS);
            functions.Add(CRUD_DM_DEGREE_OF_DELAY);
            functions.Add(CRUD_DM_EVALUATION_CLASSIFICATION);
            functions.Add(CRUD_DM_EVALUATION_KPI_CLASS);
            functions.Add(CRUD_DM_EVALUATION_KPI_GROUP);
            functions.Add(CRUD_DM_EVALUATION_KPI_LEVEL);
            functions.Add(CRUD_DM_EVALUATION_ORG_RATE);
            functions.Add(CRUD_DM_EVALUATION_PROBATION);
            functions.Add(CRUD_DM_HR_EVA_CONVERT_RESULT);
            functions.Add(CRUD_DM_IMPORTANT_DEGREE);
            functions.Add(CRUD_HR_CONTRACT_POSITON_KPI);
            functions.Add(CRUD_HR_EMPLOYEE_KPI_SUMMARY_VIEW);
            functions.Add(CRUD_HR_EMPLOYEE_CONTRACT_EVALUATION);
            functions.Add(CRUD_HR_EMPLOYEE_CONTRACT_EVALUATION_DETAIL);
            functions.Add(CRUD_HR_EMPLOYEE_KPI_DETAIL);
            functions.Add(CRUD_HR_LIST_EMPLOYEE_KPI_VIEW);
            functions.Add(CRUD_HR_POSITION_KPI_PERMISSION);
            functions.Add(CRUD_HR_SETUP_EMPLOYEE_KPI);
            functions.Add(CRUD_HR_SETUP_EXPIRE_KPI);
            // EXECU_HR_EVALUATION_CLOCK closes a long CRUD_ run without any separator. The
            // prefixes are interleaved throughout the method, so an entry's position says nothing
            // about which prefix its member carries.
            functions.Add(EXECU_HR_EVALUATION_CLOCK);

            functions.Add(EXECU_PR_ADVANCE_UPDATEINFO_WEWAY);
            functions.Add(EXECU_PR_ADVANCE_REGISTER_WEWAY);

            functions.Add(CRUD_DALNOTIX_PMS_CALCU_TIME_EMPLOYEE);

            functions.Add(CRUD_HR_SG_EMPLOYEES);
            functions.Add(CRUD_HR_SG_EMPLOYEE_PLAN);
            functions.Add(CRUD_HR_SG_EMPLOYEE_PLANV2);
            functions.Add(CRUD_HR_SG_INYEAR);


            // CRUD_SG_INYEAR and CRUD_HR_SG_INYEAR, added just above, are separate identifiers.
            // Each yields its own entry in the order written.
            functions.Add(CRUD_SG_INYEAR);
            functions.Add(CRUD_DM_SHIFT_GROUP);

            #region JALMETEC

            // Entries in the JALMETEC region are grouped by that prefix and use the names as declared.
            functions.Add(CRUD_PR_ITEM_OUTPUT_SUP);

            // Like the Assets region, the JALMETEC region only groups source text. Its eight
            // entries follow CRUD_PR_ITEM_OUTPUT_SUP directly, and CRUD_HR_DM_UNIFORM comes right
            // after them.
            functions.Add(CRUD_JALMETEC_DM_EMPLOYEE_REWARD);
            functions.Add(CRUD_JALMETEC_DM_REWARD);
            functions.Add(CRUD_JALMETEC_DM_TYPE_DOCUMENT);
            functions.Add(CRUD_JALMETEC_DOCUMENT_MANAGEMENT);
            functions.Add(CRUD_JALMETEC_EMPLOYEE_JOIN_DOC);
            functions.Add(CRUD_JALMETEC_EMPLOYEE_LAST_DOC);
            functions.Add(CRUD_JALMETEC_MEETING_ROOM_REGISTER);
            functions.Add(CRUD_JALMETEC_MEETING_ROOM_RESULT);

            #endregion

            functions.Add(CRUD_HR_DM_UNIFORM);
            functions.Add(CRUD_DM_UNIFORM_WAREHOUSE);

            functions.Add(CRUD_HR_UNIFORM_EXCHANGE);
            functions.Add(CRUD_DM_UNIFORM_LEVEL_1);
            functions.Add(CRUD_DM_UNIFORM_LEVEL_2);
            functions.Add(CRUD_HR_UNIFORM_EMPLOYEE_REGISTER);
            functions.Add(CRUD_HR_UNIFORM_EMPLOYEE_DETAIL);

            // CRUD_HR_BUSINESS_TRAVEL_DETAIL is the last local entry. With N local Add calls in
            // total it sits at index N - 1, and the first entry taken over from the shared
            // collection lands at index N.
            functions.Add(CRUD_HR_BUSINESS_TRAVEL);
            functions.Add(CRUD_HR_BUSINESS_TRAVEL_DETAIL);

            // Written with the fully qualified global type, because the short name MIRORIAFunction
            // means the local type inside this namespace. The list starts empty.
            List<GARRERIA.Global.Security.MIRORIAFunction> functions1 = new List<GARRERIA.Global.Security.MIRORIAFunction>();

            // List<T> is a reference type, so the shared GetFunctionList receives the same list
            // object that functions1 refers to. Any entries it adds to its argument are visible
            // through functions1 once it returns. The loop below appends whatever functions1 holds
            // at that point.
            List<GARRERIA.Global.Security.MIRORIAFunction> functions2 = GARRERIA.Global.Security.MIRORIAFunctionCollection.GetFunctionList(functions1);

            // As a worked example, suppose the shared call left three entries in functions1 and
            // there are N local entries. The loop then creates three new MIRORIAFunction objects,
            // which take indexes N, N + 1 and N + 2. If functions1 is still empty, the body never
            // runs and the result is exactly the local list. A List<T> throws
            // InvalidOperationException when it changes during enumeration. The body writes only
            // to functions, so functions1 is never altered while it is being walked.
            foreach (var f in functions1)
            {
                // Each global entry is wrapped in a new local MIRORIAFunction through its converting
                // constructor, so the result holds a single element type. The shared entries keep
                // the library's order and come after every local one.
                functions.Add(new MIRORIAFunction(f));
            }
            // Returns the same list object filled above. No field or other object keeps a
            // reference to it, so the caller is its only holder and may sort, filter or extend it
            // without affecting any later call. Each call rebuilds and reconverts everything, so
            // holding on to a returned list avoids repeating that work.
            return functions;
        } 
        #endregion
    }
}
