/*
 * Builds lookup lists for selection controls: a list of three function-group codes with localized
 * captions, a flat list of the GARRERIAFunction members in this collection, and a list of
 * action-type codes with localized captions. Captions come from ftsmain.MsgManager.Localize, so
 * the caller must pass a GARRERIAMain whose MsgManager is set; a null ftsmain makes the caption
 * lookups throw NullReferenceException. Each method is static, keeps no state of its own and
 * builds a new list on every call. The function list's order is exactly the order of its Add
 * calls. Each action-type code is also the suffix of its localization key.
 */
using System.Collections.Generic;

namespace GARRERIA.Base.Security
{
    public partial class GARRERIAFunctionCollection
    {
        /// <summary>
        /// Returns three items in the fixed order SYS, POS, IND. The stored value of each item is a
        /// plain code that is never localized, so it stays the same in every language and can be
        /// saved or compared. Only the visible caption depends on the current language.
        /// </summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetFunctionGroupList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            List<GARRERIA.Base.Classes.ItemCombobox> _final = new List<GARRERIA.Base.Classes.ItemCombobox>();
            // Each caption key is written out here, not built from the code. For example, "SYS" is
            // paired with the key "SYSTEM_INTERFACE", not "SYS". A new group therefore needs both
            // a code and a matching key in the message resources.
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox("SYS", ftsmain.MsgManager.Localize("SYSTEM_INTERFACE")));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox("POS", ftsmain.MsgManager.Localize("POS_INTERFACE")));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox("IND", ftsmain.MsgManager.Localize("IND_INTERFACE")));
            // The list is built fresh on each call, so a caller that sorts or filters it does not
            // change what later calls return.
            return _final;
        }
        /// <summary>
        /// Returns every function entry as one flat list in Add order, with no filtering, sorting
        /// or removal of repeats. The section comments below only mark regions in the source. This
        /// method does not attach a group code, so any link between an entry and the SYS/POS/IND
        /// groups must be carried by the entry itself.
        /// </summary>
        public static List<GARRERIAFunction> GetFunctionList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // New list per call. The count of the result is simply the number of Add calls below,
            // so adding or deleting a line changes what every caller sees.
            List<GARRERIAFunction> _final = new List<GARRERIAFunction>();

           // SYSTEM INTERFACE
            _final.Add(SYS_LOCK);
            // Entries within a region are not in alphabetical order. Callers that show them sorted
            // must sort them themselves, and a new entry can go anywhere in its region without
            // changing behaviour apart from its position in the result.
            _final.Add(SYS_COMMENTS);
            _final.Add(SEC_PERMISSION);
            _final.Add(SEC_USER);
            _final.Add(SEC_USER_GROUP);
            _final.Add(SYS_TRAN);
            _final.Add(SYS_MENU);
            _final.Add(SYS_REPORT);
            _final.Add(SYS_TRAN_DUPLICATE);
            _final.Add(SYS_TRAN_NO);
            _final.Add(DM_ORGANIZATION);
            _final.Add(HRM_OPTION);
            _final.Add(DM_ORGANIZATION_MAPPING);
            _final.Add(EXPORT_REPORT);
            _final.Add(IMPORT_REPORT);
            _final.Add(REPORT_MANAGEMENT);
            _final.Add(OPTION);
            _final.Add(DM_TEMPLATE);
            _final.Add(TRANSACTION_APPROVE);
            _final.Add(TRANSACTION_CHECK);
            _final.Add(CHANGE_OTHER_SHIFT_TRANSACTION);
            _final.Add(CHANGE_DATA_CLOSED_SHIFT);
            _final.Add(LOGGING);
            _final.Add(POS_DATA);
            _final.Add(CVA_DATA);
            _final.Add(GET_TAX_DATA);
            _final.Add(RESET_TRAN_NO);
            _final.Add(SYS_TRANSLATION);
            _final.Add(TRAN_OUTPUT_EDIT);

            // Blank lines between runs of Add calls only separate them visually. The result is
            // still one continuous list.
            _final.Add(SYS_POS_REPRINT);
            _final.Add(SYS_POS_FINDRECORD);

            _final.Add(SYS_TRANSFER_DATA);
            _final.Add(SYS_SYS_OPTION);
            _final.Add(SYS_REUPLOAD_DATA);
            _final.Add(SYS_RE_POINT_OF_SALE);

            
            // The order in the list is the only thing the position of these calls affects. Moving
            // a line changes where that entry appears for callers that show the list as it is
            // returned.
            _final.Add(SYS_RESTORE);
            _final.Add(SYS_RESETKEY);
            _final.Add(SYS_LIST_CONFIG);

            _final.Add(SYS_HT_OPTION);
            _final.Add(SYS_HT_NIGHT_AUDIT);

            _final.Add(REFRESH_TRANSACTION);
            _final.Add(SYS_DOWNLOAD_DATA);

            _final.Add(SYS_DM_TABLE);
            _final.Add(SYS_DM_FIELD);
            _final.Add(SYS_DATA_LOG);
            _final.Add(SYS_CONFIG_SYSTEM);
            _final.Add(SYS_COMMUNICATE_CONFIG);
            _final.Add(SYS_CLEAR_LOG);
            _final.Add(SYS_CHECK_DATA_LOG);
            _final.Add(SYS_BACKUP);
            _final.Add(SYS_ACTIVE_WS);
            _final.Add(SYS_ACC_OPTION);
            _final.Add(SYS_CONFIG_FORMLAYOUT);

           

           //IND Interface
            _final.Add(DM_SEX);
            // The static members are read at the moment this method runs. The list holds whatever
            // each member refers to at that time, including null if a member has not been set.
            _final.Add(DM_PERIOD);
            _final.Add(DM_HR_HOLIDAY_INFO);
            _final.Add(DM_ACCOUNT);
            _final.Add(DM_AIRLINE);
            _final.Add(DM_ZONE);
            _final.Add(DM_AREA_CODE);
            _final.Add(DM_PBX_TYPE);
            _final.Add(DM_AIRPORT);
            _final.Add(DM_AMENITIES);
            _final.Add(DM_BUILDING);
            _final.Add(DM_BANK);
            _final.Add(DM_COUNTRY);
            _final.Add(DM_CURRENCY);
            _final.Add(DM_GUARANTEE);
            _final.Add(DM_CA_PRODUCTION_PLAN);
            _final.Add(DM_CA_REVENUE_PLAN);
            _final.Add(DM_CA_BOM);
            _final.Add(DM_ETHNICS);
            _final.Add(DM_EXCHANGE_RATE);
            _final.Add(DM_EXCHANGE_RATE_EXTRA);
            _final.Add(DM_EXPENSE);
            _final.Add(DM_EXPENSE_CLASS);
            _final.Add(DM_EXPENSE_CLASS1);
            _final.Add(DM_EXTRA_CHARGE);
            _final.Add(DM_FA_CLASS);
            _final.Add(DM_FA_OPERATION);
            _final.Add(DM_FA_SOURCE);
            _final.Add(DM_FA_STATUS);
            _final.Add(DM_FLOOR);
            _final.Add(DM_GUEST_CLASS);
            _final.Add(DM_GUEST);
            // List<T>.Add keeps duplicates. Adding the same member a second time yields two
            // entries, and any caller that counts, indexes or binds by position sees both.
            _final.Add(DM_ITEM);
            _final.Add(DM_ITEM_VB);
            _final.Add(DM_ITEM_CLASS);
            _final.Add(DM_ITEM_CLASS1);
            _final.Add(DM_ITEM_OP);
            _final.Add(DM_ITEM_STATUS);
            _final.Add(DM_ITEM_SOURCE);
            _final.Add(DM_ITEM_DOOR);
            _final.Add(DM_ITEM_FRAME);
            _final.Add(DM_ITEM_JOIN);
            _final.Add(DM_ITEM_GRADE);
            _final.Add(DM_JOB);
            _final.Add(DM_JOB_CLASS);
            _final.Add(DM_JOB_ITEM);
            _final.Add(DM_MARKET);
            _final.Add(DM_NATIONALITY);
            _final.Add(DM_PR_DETAIL);
            _final.Add(DM_PR_DETAIL_CLASS);
            _final.Add(DM_RATE_TYPE);
            _final.Add(DM_RELIGION);
            _final.Add(DM_ROOM);
            _final.Add(DM_ROOM_AMENITIES);
            _final.Add(DM_ROOM_CLASS);
            _final.Add(DM_SEASON);
            _final.Add(DM_SERVICE);
            _final.Add(DM_UNIT);
            _final.Add(DM_UNIT_CONVERSION);
            _final.Add(DM_VAT_TAX);
            _final.Add(DM_WAREHOUSE);
            _final.Add(DM_WAREHOUSE_LOCATION);
            _final.Add(WAREHOUSE_MAPPING);
          
            _final.Add(ORGANIZATION_MAPPING);
            _final.Add(DM_WAREHOUSE_CLASS);
            _final.Add(DM_PAYMENT_METHOD);
            _final.Add(DM_PAYMENT_TERM);
            _final.Add(DM_PRICE_LEVEL);
            _final.Add(DM_SHIPPING_METHOD);

            _final.Add(DM_SHIFT);
            _final.Add(DM_PUMP);

            _final.Add(DM_REGION);
            _final.Add(DM_INDUSTRY);
            _final.Add(DM_SHIPPING_ADDRESS);

            _final.Add(DM_BRIDGE); // cầu phà
            _final.Add(DM_BRIDGE_ROUTE);

                _final.Add(DM_ROUTE);
            _final.Add(DM_ROUTE_DISTANCE);
            _final.Add(DM_ROUTE_CLASS);
            _final.Add(DM_ROUTE_POINT);
            _final.Add(DM_ROUTE_POINT_CLASS);
       
            _final.Add(DM_WAREHOUSE_CLASS);
            _final.Add(DM_VEHICLE);
            _final.Add(DM_VEHICLE_QUALITY);
            _final.Add(DM_VEHICLE_OIL_RATE);
            _final.Add(DM_VEHICLE_TYPE);
            _final.Add(DM_VEHICLE_EXTRA);

            // Callers see this part of the list in the same order as the calls.
            _final.Add(HR_EMPLOYEE_INFO);
            _final.Add(DM_MAPINFO);
            _final.Add(DM_MEMBERSHIP);
            _final.Add(DM_MEMBERSHIP_CLASS);

             _final.Add(DM_PRINTS);
            _final.Add(PRINTS_ADJUSTMENT);
            _final.Add(PRINT_AVERAGE_COST);
            _final.Add(PRINT_TRANSFER);
            _final.Add(MEMBERSHIP_LOG);

            _final.Add(DM_VEHICLE_DRIVER);          
            _final.Add(DM_ITEM_COMBO);
            _final.Add(DM_ADDRESS_TYPE);
            _final.Add(DM_SPECIALIZED);
            _final.Add(DM_HR_CAREER);
            _final.Add(DM_AGE);
            _final.Add(DM_ALLOWANCE);
            _final.Add(DM_BONUS_TYPE);
            _final.Add(DM_CABINET);
            _final.Add(DM_CERTIFICATION);
            _final.Add(DM_COMMUNES);
            _final.Add(DM_CONTRACT_TYPE);
            _final.Add(DM_DISTRICTS);
            _final.Add(DM_EDUCATION);
            _final.Add(DM_EMPLOYEE_LEVEL);
            _final.Add(DM_EMPLOYEE_STATUS);
            _final.Add(DM_ETHNICS);
            _final.Add(DM_FOREIGN_LANGUAGE);
            _final.Add(DM_HOSPITAL);
            _final.Add(DM_HR_HOLIDAY);
            _final.Add(DM_HR_LEAVE_REASON);
            _final.Add(DM_HR_ORGANIZATION);
            _final.Add(DM_PR_ORGANIZATION);
            _final.Add(DM_HRM_RELATIONSHIP);
            _final.Add(DM_HR_SHIFT);
            _final.Add(HR_SHIFT_V2);
            _final.Add(HR_PR_ORG_SHIFT);
            _final.Add(DM_HR_ZODIAC);
            _final.Add(DM_MARITAL_STATUS);
            _final.Add(DM_DOCUMENT);
            _final.Add(DM_POSITION);
            _final.Add(DM_PRODUCTION_STEP);
            _final.Add(DM_PROVINCES);
            _final.Add(DM_REASONSALARY);
            _final.Add(DM_REDUCTION_OTHER);
            _final.Add(DM_RELIGION);
            _final.Add(DM_SALARY_TYPE);
            _final.Add(DM_SENIORITYALLOWANCES_RATE);
            _final.Add(DM_SKILL);

            // Adding a new function means both declaring its member and adding a call here. A
            // member that is declared but never added does not appear in the returned list.
            _final.Add(DM_EMPLOYEE);
            _final.Add(DM_PR_EXPENSE_CLASS);
            _final.Add(DM_PR_EXPENSE);
            _final.Add(DM_CHAPTER);

            _final.Add(DM_PROMOTION);
      
            _final.Add(DM_LICENCE);
            _final.Add(DM_QUOTA);
            _final.Add(DM_ROUTE_DIRECTION);
            _final.Add(DM_ROUTE_TYPE);
            _final.Add(DM_ROUTE_SOURCE);
            _final.Add(DM_SALE_METHOD);

            _final.Add(VEHICLE_FUEL_BALANCE);
            _final.Add(DM_ROUTE_GROUP); //tuyến công nợ
            _final.Add(DM_ROUTE_GROUP1);
            _final.Add(TP_PR_DETAIL_DISCOUNT);
            _final.Add(TP_ROUTE_DISCOUNT);
            _final.Add(TP_ROUTE_DISTANCE);
            _final.Add(DM_SALARY_TO_ACC);
            _final.Add(TP_FUEL_CONSUMPTION);
            _final.Add(TP_PUMP);
            _final.Add(TP_FUEL_BALANCE);


            _final.Add(TP_COST);
             _final.Add(TP_PRICE_RANGES);
            _final.Add(TP_BRIDGE_TICKET_PRICE);
            _final.Add(TP_MONTHLY_TICKET);

            _final.Add(TP_LOADING_COST);
            _final.Add(TP_SALARY_COST);
            _final.Add(TP_ORDER);
            _final.Add(TP_CONFIRM);
            // Tài sản
            _final.Add(DM_HR_ASSET);
            // Entries from this point on continue the same flat sequence. The region comments
            // above and below do not start a new list or set a group.
            _final.Add(HR_EMPLOYEE_INFO_IMPORT);
            _final.Add(HR_EMPLOYEE_CONTRACT_APPENDIC_FULL);
            _final.Add(HR_PLAN_OVERTIME_NEW_TMP);
            _final.Add(HR_TIME_MODIFILED_CHECKINOUT);
            _final.Add(PR_ITEM_CRITERIA);
            _final.Add(HR_EMPLOYEE_INFO_TEMP_NEW);
            _final.Add(HR_EMPLOYEE_INFO_TEMP_APPROVED_NEW);
            _final.Add(HR_PLAN_OVERTIME_NEW_ADDTIME);
            _final.Add(DM_TIMESHEET_YEAR_SABBATICAL_CONFIG);
            _final.Add(HR_TRAINING_SESSION);
            _final.Add(DM_TIMESHEET_YEAR_SABBATICAL_V1);
            _final.Add(DM_TIMESHEET_YEAR_SABBATICAL);
            _final.Add(WAREHOUSE_BALANCE);




            _final.Add(HR_INV_ASSET_LISTING);
            _final.Add(DM_BENEFIT_ITEM);
            _final.Add(DM_CONTRACT_PROGRESS);
            _final.Add(DM_HR_GROUP_SALARY);
            _final.Add(HR_EMPLOYEE_BANK_ACCOUNT);
            _final.Add(HR_CALCULATE_TIMER);
            _final.Add(DM_JOB_DESCRIPTION);
            

            _final.Add(HR_TIMESHEET_DETAIL_VT);
            _final.Add(HR_PLAN_STOPPAGE);
            _final.Add(HR_PLAN_OVERTIME_TEMP);
            _final.Add(HR_PLAN_OVERTIME);
            _final.Add(HR_PLAN_OVERTIME_NEW);
            _final.Add(HR_TIME_CHECKINOUT);

            _final.Add(HR_INS_OPTION);
            _final.Add(HR_INS_PERIOD);
            _final.Add(HR_INS_EMPLOYEE);
            _final.Add(HR_INSURANCE);

            _final.Add(DM_HRM_INS_REASON_TYPE);

            // Related entries are placed next to each other here. A new entry of the same kind can
            // go beside them; its position only affects where it appears in the returned order.
            _final.Add(HR_EMPLOYEE_LEAVE_ABOUT_BTNCONFIRM);
            _final.Add(HR_EMPLOYEE_LEAVE_ABOUT_BTNCANCEL);
            _final.Add(HR_EMPLOYEE_LEAVE_ABOUT_BTNDRAFT);
            _final.Add(HR_EMPLOYEE_LEAVE_ABOUT_LEAVE_EXTRA_2);
            _final.Add(HR_EMPLOYEE_LEAVE_ABOUT_LEAVE_EXTRA_3);
            _final.Add(HR_EMPLOYEE_LEAVE_ABOUT_LEAVE_EXTRA_4);

            _final.Add(HR_EMPLOYEE_PRIORITY_BTNCONFIRM);
            _final.Add(HR_EMPLOYEE_PRIORITY_BTNCANCEL);
            _final.Add(HR_EMPLOYEE_PRIORITY_BTNDRAFT);

            _final.Add(HR_PLAN_OVERTIME_NEW_BTNCONFIRM);
            _final.Add(HR_PLAN_OVERTIME_NEW_BTNCANCEL);
            _final.Add(HR_PLAN_OVERTIME_NEW_BTNDRAFT);

            _final.Add(HR_EMPLOYEE_TRAINING);
            _final.Add(HR_EMPLOYEE_STATUS);
            _final.Add(HR_EMPLOYEE_SKILL);
            _final.Add(HR_EMPLOYEE_SKILL_ASSESSMENT_YEAR);
            _final.Add(HR_EMPLOYEE_SKILL_ASSESSMENT_MONTH);
            _final.Add(HR_TRAINING_EMPLOYEE_SM);
            _final.Add(HR_TRAINING_COURSE_SM);
            _final.Add(HR_EMPLOYEE_REWARDS_FAULTS);
            _final.Add(HR_EMPLOYEE_PROFILE);
            _final.Add(HR_EMPLOYEE_POSITION);
            _final.Add(HR_EMPLOYEE_INFO_EDIT_DOB);
            _final.Add(HR_EMPLOYEE_POSITION_EDIT_SALARY);
            _final.Add(HR_EMPLOYEE_POSITION_EDIT_POSITION);

            _final.Add(HR_EMPLOYEE_LEAVE_EDIT_STATUS);



            _final.Add(HR_EMPLOYEE_POLITICS);
            _final.Add(HR_EMPLOYEE_OTHER);
            _final.Add(HR_EMPLOYEE_LEVEL);
            _final.Add(HR_FOREIGN_LANGUAGE);
            _final.Add(HR_EMPLOYEE_IMAGE);
            _final.Add(HR_EMPLOYEE_HISTORY);
            _final.Add(HR_EMPLOYEE_HEALTH);
            _final.Add(HR_EMPLOYEE_EMERGENCY_CONTACT);
            _final.Add(HR_EMPLOYEE_EDUCATION);
            _final.Add(HR_EMPLOYEE_CONTRACT);
            _final.Add(HR_EMPLOYEE_CERFITICATION);
            _final.Add(HR_STORAGE_PROFILE);
            _final.Add(HR_SALARY_LEVEL);
            _final.Add(HR_LIST_CARD_CODE);
            _final.Add(HR_LIST_CANDIDATES_RECRUITMENT);
            _final.Add(HR_LEVEL_MANAGEMENT);
            _final.Add(HR_LEAVE_INFO);
            _final.Add(HR_LABOR_PLAN);


            _final.Add(HR_EMPLOYEE_MODIFY_ID);
                        _final.Add(DM_HR_WARNING);
            _final.Add(HR_MAINBOARD_VIEW_EMPLOYEE);
            _final.Add(HR_INFO_BIRTHDAY);
            _final.Add(HR_INFO_ALARM);
            _final.Add(HR_INFO_PROFILE);
            _final.Add(HR_EMPLOYEE_LEAVE);
            _final.Add(HR_EMPLOYEE_LEAVE_ABOUT);
            _final.Add(HR_EMPLOYEE_SITUATION);
            _final.Add(HR_EMPLOYEE_UP_SALARY_VIEW);
            _final.Add(DM_HRM_SCALE_OF_CIVIL);

            _final.Add(HR_CANDIDATES_POSITION);
            _final.Add(HR_CANDIDATES_INFO);
            _final.Add(HR_PERMISSION_APPROVAL);
            _final.Add(HR_CANDIDATES_DOCUMENT_DETAIL);
            _final.Add(HR_CALCULATE_TIMER_LOG);
            _final.Add(HR_ORG_MANAGE_SHIFT_PLAN);

            _final.Add(HR_TIME_DEVICE);
            _final.Add(DM_HR_SHIFT);
            _final.Add(HR_SHIFT_V2);
            _final.Add(HR_PR_ORG_SHIFT);
            _final.Add(HR_TIME_FINGER);
            _final.Add(HR_TIME_WORK);
            _final.Add(HR_TIME_WORK_OT_MAX);
            _final.Add(HR_TIME_WORK_MANUAL);
            _final.Add(HR_WORKING_DAYS_IN_WEEK);
            _final.Add(HR_EDIT_WORKING_DAYS);
            _final.Add(HR_TIMESHEET_DETAIL);
            _final.Add(HR_SHIFT_PLAN);
            _final.Add(HR_FRAMES_TIME_WORK);
            _final.Add(HR_EMPLOYEE_OTHER_TEMP);
            _final.Add(HR_DEVICE_COMMANDS);
            _final.Add(HR_TIME_WORK_CONFIG);

            //Bảng lương
            _final.Add(PR_ITEM_SELECTED_EMPLOYEE);
            // The payroll region starts here in the source. In the result it directly follows the
            // previous entries, with no separator item between regions.
            _final.Add(PR_DUTY_RATE);
            _final.Add(PR_PIT_REDUCTION);
            _final.Add(PR_PIT_RATE);
            _final.Add(PR_PIT_DECLARATION);
            _final.Add(PR_PIT_FINAL);
            _final.Add(PR_PIT_TO_HTKK);
            _final.Add(PR_ITEM_OUTPUT);

            _final.Add(HR_PR_TIMESHEET_CREATE);
            _final.Add(HR_PR_TIMESHEET_FORMUALAR);
            _final.Add(PR_SALARY_CALDUTY);
            _final.Add(PR_SALARY_CALSALARY);
            _final.Add(PR_SALARY_TIMESHEET_CLEARDATA); 
            _final.Add(PR_SALARY_CALPIT);
            _final.Add(PR_SALARY_CLOSESALARY);
            _final.Add(PR_SALARY_PRINTSALARY);
            _final.Add(PR_SALARY_TIMESHEET);
            _final.Add(PR_SALARY_VIEWSALARY);
            _final.Add(PR_SALARY_EDITSALARY);
            _final.Add(PR_SALARY_CALBH);
            _final.Add(PR_SA_LOCK);
            _final.Add(PR_EMPLOYEE_SALARY_LOCK);
            _final.Add(PR_SA_SAVE);
            _final.Add(PR_IMPORTEXCEL);

            // A lone call between blank lines still takes its place in the single ordered
            // sequence. There is no nesting.
            _final.Add(DM_PR_METHOD);

            _final.Add(PR_EMPLOYEE_SALARY_BASE_SEC_USER);
            _final.Add(PR_EMPLOYEE_SALARY_SEC_USER);
            _final.Add(PR_EMPLOYEE_SALARY_EVA_SEC_USER);
            _final.Add(PR_EMPLOYEE_SALARY_EVA_CONFIG);

            _final.Add(PR_EMPLOYEE_SALARY_BASE_ORG);
            _final.Add(PR_EMPLOYEE_SALARY_BASE);
            _final.Add(PR_SALARY_BANKACC);
    
            _final.Add(PR_ITEM_FIRST_LINE);
            _final.Add(PR_ITEM_STEP);
            _final.Add(PR_ITEM_PRICE);
            _final.Add(PR_NEW_ORG_ALLOWANCE);
            _final.Add(PR_ITEM_SALARY);
            _final.Add(PR_ITEM_PRICE_STEP);
            _final.Add(PR_ITEM_PLAN_ORGANIZATION);
            _final.Add(PR_BONUS_TYPE);
            _final.Add(PR_OVERTIME_COLUMN_CONFIG);
            _final.Add(PR_EMPLOYEE_SALARY_CONFIG);
            _final.Add(PR_SALARY_COLUMN_CONFIG);

            _final.Add(PR_TIMEKEEPING_TYPE);
            _final.Add(PR_EXPENSE_TOTAL);
            _final.Add(PR_EMPLOYEE_SALARY_SP);
            _final.Add(PR_DATA_CONFIG);
            _final.Add(PR_BONUS_RATE);

            _final.Add(PR_EXPENSE_POINT);
            _final.Add(PR_EXPENSE_ORGANIZATION_RATE);

            //CHẤM ĐIỂM

            _final.Add(HR_EMPLOYEE_CHECK_POINT);
            // Entries in this run follow the same rules as the rest: no check for null, no check
            // for repeats, and order equals call order.
            _final.Add(HR_EMPLOYEE_RULES);
            _final.Add(HR_EMPLOYEE_KPI);
            _final.Add(HR_EMPLOYEE_CHECK);
            _final.Add(HR_EMPLOYEE_QUALIFICATION);
            _final.Add(HR_ORGANIZATION_MANAGE_CHECK);

            //DANH MỤC
            _final.Add(HR_POSITION_KPI);
            _final.Add(DM_EVALUATION_KPI);
            _final.Add(DM_PROJECT);
            _final.Add(DM_RULE);
            _final.Add(DM_TASK);
            _final.Add(DM_TASK_STATUS);



            
            _final.Add(HR_EVALUATION_CLOCK);

            _final.Add(HR_IMPORT_CV);
            _final.Add(HR_CANDIDATES_IS_APPROVED);
            _final.Add(HR_CANDIDATES_POSITION_LIST_BTN_CREATE);
            _final.Add(HR_RC_CLASSIFICATION_BTN_ALLOCATE);
                      
            // These entries continue the sequence unchanged. This method gives them no extra
            // handling.
            _final.Add(DM_TIME_DEVIVE_SYNCDATIME);
            _final.Add(DM_TIME_DEVIVE_SHUTDOWN);
            _final.Add(DM_TIME_DEVIVE_GETDATATIMELOG);
            _final.Add(DM_TIME_DEVIVE_UPDATEEMPLOYEE);            

            _final.Add(HR_RC_CLASSIFICATION_FINISH);

            _final.Add(HR_TIME_WORK_DELETE);
            _final.Add(HR_TIME_WORK_INSERT_STOPPAGE_TIME);
            _final.Add(HR_TIME_WORK_INSERT_EDITOVER);
            _final.Add(HR_TIME_WORK_INSERT_EDITDAYWORK);
            _final.Add(HR_TIME_WORK_PLANOVERTIME);
            _final.Add(HR_TIME_WORK_CLOCK);
            _final.Add(HR_TIME_WORK_EDITOUTTIME);
            _final.Add(HR_TIME_WORK_GETDATA);
            _final.Add(HR_TIME_WORK_LOADDATA);
            _final.Add(HR_TIME_WORK_INSERTCHECKINOUT);
            _final.Add(HR_TIME_WORK_IS_LOCK_ROW);

            //POS
            _final.Add(HR_BUILDING_MAINTENANCE_CONDITIONER);
            // The POS region comment does not link these entries to the "POS" code from
            // GetFunctionGroupList. That code is attached only to the group item built there.
            _final.Add(HR_BUILDING_OPERATION);
            _final.Add(HR_POS_MENU_BY_DATE);

            _final.Add(DM_REGISTER);
            _final.Add(DM_POS_VOUCHER);
            _final.Add(DM_CASH_VALUE);
            _final.Add(DM_ITEM_SIZE);
            _final.Add(DM_ITEM_COLOR);
            _final.Add(DM_ITEM_BARCODE);
            _final.Add(DM_MEMBERSHIP_TYPE);
            _final.Add(DM_MEMBERSHIP_ACCOUNT_TYPE);

            _final.Add(PRINT_BARCODE);
            _final.Add(PRINT_ITEMPRICE);
            _final.Add(CREATE_PO);
            _final.Add(POS_SHIFT);

   
            // Later calls simply add to the end. The last Add call decides which entry is last in
            // the returned list.
            _final.Add(MEMBERSHIP_ACTIVE_COMMISSION);
            _final.Add(MEMBERSHIP_DEVELOPMENT_COMMISSION);
            _final.Add(MEMBERSHIP_PASSIVE_COMMISSION);
            _final.Add(MEMBERSHIP_ACCOUNT);

            //XE

            _final.Add(HR_VM_VEHICLE);
            _final.Add(HR_VM_REGISTER);

            // The caller owns the returned list. Because it is a new list, changing it does not
            // change this collection or what other callers receive.
            return _final;
        }
    }

    public static partial class ActionType
    {
        /// <summary>
        /// These are public static fields, not constants, so code can reassign them at runtime.
        /// Each value is used twice: as the stored code of an action-type item and as the suffix of
        /// its caption key. Reassigning one changes both for later calls.
        /// </summary>
        public static string LOGIN = "LOGIN";
        public static string LOGIN_ERR = "LOGIN_ERR";
        public static string LOGOUT = "LOGOUT";
        public static string ADD = "ADD";
        public static string EDIT = "EDIT";
        public static string DELETE = "DELETE";
        public static string ACTIONS = "ACTIONS";
        /// <summary>
        /// The stored code is exactly the literal "DELET_LOG", spelled as shown. Its caption key is
        /// therefore "ACTION_TYPE_DELET_LOG", and any stored data compared against this field must
        /// use the same spelling.
        /// </summary>
        public static string DELET_LOG = "DELET_LOG";
        public static string ERR_LOG = "ERR_LOG";
        public static string ERR = "ERR";
        /// <summary>
        /// Builds ten items in the order the fields are declared. Each item pairs a code with the
        /// caption found under "ACTION_TYPE_" plus that code. The fields are read on every call, so
        /// the result reflects their current values.
        /// </summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetActionTypeList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            List<GARRERIA.Base.Classes.ItemCombobox> _final = new List<GARRERIA.Base.Classes.ItemCombobox>();
            // For example, LOGIN holds "LOGIN", so the item's value is "LOGIN" and its caption
            // comes from Localize("ACTION_TYPE_LOGIN"). LOGIN_ERR likewise looks up
            // "ACTION_TYPE_LOGIN_ERR".
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(LOGIN, ftsmain.MsgManager.Localize("ACTION_TYPE_" + LOGIN)));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(LOGIN_ERR, ftsmain.MsgManager.Localize("ACTION_TYPE_" + LOGIN_ERR)));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(LOGOUT, ftsmain.MsgManager.Localize("ACTION_TYPE_" + LOGOUT)));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(ADD, ftsmain.MsgManager.Localize("ACTION_TYPE_" + ADD)));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(EDIT, ftsmain.MsgManager.Localize("ACTION_TYPE_" + EDIT)));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(DELETE, ftsmain.MsgManager.Localize("ACTION_TYPE_" + DELETE)));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(ACTIONS, ftsmain.MsgManager.Localize("ACTION_TYPE_" + ACTIONS)));

            // The three log- and error-related codes follow the same pattern. A new action type
            // needs a field, an Add line here and a matching "ACTION_TYPE_" key, or its caption
            // lookup has no entry to find.
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(DELET_LOG, ftsmain.MsgManager.Localize("ACTION_TYPE_" + DELET_LOG)));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(ERR_LOG, ftsmain.MsgManager.Localize("ACTION_TYPE_" + ERR_LOG)));
            _final.Add(new GARRERIA.Base.Classes.ItemCombobox(ERR, ftsmain.MsgManager.Localize("ACTION_TYPE_" + ERR)));


            // A new list on each call; sorting or removing items in it does not affect later
            // calls.
            return _final;
        }
    }
}
