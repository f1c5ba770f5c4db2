/*
 * Turns a report menu id into a ready report object. LoadReportWeb trims and upper-cases parentid,
 * matches it against a fixed set of case labels, and constructs the matching report class with
 * reportid and the class's garreriaMain member, so every report built here receives that same
 * object. A few entries also pass a filter string, a boolean or a named bFull argument, and three
 * entries choose their filter from the current user's group. Each call builds a new report
 * instance and keeps no reference to it, and an id with no matching label yields null.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMReport.TK;
using GARRERIA.ReportBase;
using System;

namespace GARRERIA.HRMUI.Systems
{
    public partial class HRMStartProcedure : StartProcedures
    {
        /// <summary>
        /// Builds the report for one menu entry. parentid alone selects the report class, and
        /// reportid is handed to that class's constructor unchanged. Because every branch uses new,
        /// two calls with the same ids return two separate objects. A null parentid throws
        /// NullReferenceException at Trim before any case is tested, while an id that matches no
        /// label returns null.
        /// </summary>
        public GARRERIAReport LoadReportWeb(string parentid, string reportid)
        {
            // Normalising first makes the match ignore surrounding spaces and letter case: "
            // mn_mnu_pms_report_pm_kd " becomes "MN_MNU_PMS_REPORT_PM_KD" and selects the employee
            // timesheet with filter "0". Every case label must therefore be written in upper case,
            // since a label holding a lower-case letter could never be reached. Apart from that
            // the comparison is exact, so the MA_, MN_ and MNU_ prefixes are distinct ids. C#
            // rejects a repeated case label at compile time, so each id can appear only once in
            // this switch.
            switch (parentid.Trim().ToUpper())
            {
                // The employee timesheet has exactly two ids here, and they differ only in the
                // last argument. The bare id MN_MNU_PMS_REPORT_PM further down builds a management
                // report instead.
                case "MN_MNU_PMS_REPORT_PM_KD":
                    // In the PMS timesheet entries, the _KD ids pass "0" and the _KH ids pass the
                    // name of EntityPMS.BillingTypeEnum.ckh. The unsuffixed ids pass string.Empty.
                    // For this constructor the filter comes after garreriaMain.
                    return new GARRERIA.HRMReport.PMS.Rpt_TimeSheet_Employee(reportid, garreriaMain, "0");

                case "MN_MNU_PMS_REPORT_PM_KH":
                    // The filter is the enum member's name turned into text by ToString, not its
                    // numeric value, so renaming ckh changes the string this report receives.
                    return new GARRERIA.HRMReport.PMS.Rpt_TimeSheet_Employee(reportid, garreriaMain, EntityPMS.BillingTypeEnum.ckh.ToString());

                case "MN_MNU_PMS_REPORT_PM_CHUNG":
                    // The three CHUNG ids pass false as the third argument and the three THEODOI
                    // ids pass true. Within each trio only the filter differs: string.Empty for no
                    // suffix, "0" for _KD and the ckh name for _KH.
                    return new GARRERIA.HRMReport.PMS.Rpt_TimeSheet_PM(reportid, garreriaMain, false , string.Empty);
                   
                case "MN_MNU_PMS_REPORT_PM_CHUNG_KD":
                    return new GARRERIA.HRMReport.PMS.Rpt_TimeSheet_PM(reportid, garreriaMain, false, "0");
              
                case "MN_MNU_PMS_REPORT_PM_CHUNG_KH":
                    return new GARRERIA.HRMReport.PMS.Rpt_TimeSheet_PM(reportid, garreriaMain, false, EntityPMS.BillingTypeEnum.ckh.ToString());
                    

                case "MN_MNU_PMS_REPORT_PM_THEODOI":
                    // The THEODOI trio mirrors the CHUNG trio above with true in place of false.
                    // Any change to the filter values has to be repeated in both trios to keep the
                    // two sets of reports consistent.
                    return new GARRERIA.HRMReport.PMS.Rpt_TimeSheet_PM(reportid, garreriaMain, true, string.Empty);
                case "MN_MNU_PMS_REPORT_PM_THEODOI_KD":
                    return new GARRERIA.HRMReport.PMS.Rpt_TimeSheet_PM(reportid, garreriaMain, true, "0");
                case "MN_MNU_PMS_REPORT_PM_THEODOI_KH":
                    return new GARRERIA.HRMReport.PMS.Rpt_TimeSheet_PM(reportid, garreriaMain, true, EntityPMS.BillingTypeEnum.ckh.ToString());
                ///Báo cáo nhân sử
                #region Báo cáo nhân sử
                case "MN_MNU_HRM_REPORT_HR_INFO":
                    // From here most entries share one shape. The report constructor receives only
                    // reportid and garreriaMain, with no filter or flag.
                    return new GARRERIA.HRMReport.HR.Rpt_HR_LABOR_SUM(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_PIT":
                    return new GARRERIA.HRMReport.HR.Rpt_Pr_Pit_Reduction(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_THEMNGHI_ENDDATECONTRACT":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Leave_About_With_Date(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_DANHSACH_TONG_HOP":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_With_DateCompany(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_THEMNGHI_DATE_OFFICIAL":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Leave_About_Date(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_DANHSACH_STATUS":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_With_Status(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_ACTIVE_LEAVE_EMPLOYEES":
                    // The plain ACTIVE_LEAVE_EMPLOYEES id builds an HR employee list. Its _NEW
                    // counterpart just below builds a TK sabbatical report, so the two ids lead to
                    // unrelated classes.
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_FULL_HR_EMPLOYEES":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_Full(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_CONTRACT_START_DATE":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_With_Startdate_Contract(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_CONTRACT_END_DATE":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_With_EndDate_Contract(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_ENDDATE_LEAVE_EMPLOYEE":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Position_Exp(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_ACTIVE_LEAVE_EMPLOYEES_NEW":
                    // The test compares the text of cs.MN_REPORT_KD_STAFF with the text of the
                    // user's UserGroupID after trimming both, using string.Equals, which is
                    // ordinal and case-sensitive. When the two match, the report gets "0" as its
                    // filter; otherwise it gets string.Empty. The same test reappears at the two
                    // salary entries further down, so a change to how the group is matched must be
                    // made in all three places.
                    if (cs.MN_REPORT_KD_STAFF.ToString().Trim().Equals(garreriaMain.UserInfo.UserGroupID.ToString().Trim()))
                    {
                        // For this constructor the filter argument comes before garreriaMain, not
                        // after it as in the PMS timesheet reports. Keep the order when adding
                        // similar entries.
                        GARRERIA.HRMReport.TK.Rpt_TimeSheet_Year_Sabbatical bc = new GARRERIA.HRMReport.TK.Rpt_TimeSheet_Year_Sabbatical(reportid, "0", garreriaMain);
                        return bc;
                    }
                    else
                    {
                        // Every user outside that group gets the unfiltered form, string.Empty, in
                        // the same middle position.
                        GARRERIA.HRMReport.TK.Rpt_TimeSheet_Year_Sabbatical bc = new GARRERIA.HRMReport.TK.Rpt_TimeSheet_Year_Sabbatical(reportid, string.Empty, garreriaMain);
                        return bc;
                    }
                    
                case "MN_MNU_HR_REPORT_HR_ANNUAL_LEAVE_SABBATICAL_SH":
                    // The sabbatical SH and compensation-day reports take only two arguments and
                    // skip the group test used just above.
                    return new GARRERIA.HRMReport.TK.Rpt_TimeSheet_Year_Sabbatical_SH(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_TINHHINHCHAMCONGNGAYBU":
                    return new GARRERIA.HRMReport.TK.Rpt_TimeSheet_Year_Compensation_Day(reportid, garreriaMain);

                case "MN_MNU_HR_REPORT_HR_DANHDANH_SN_SHTD":
                    // Both birthday ids build Rpt_Hr_Birthday_Employee_SHTD with identical
                    // arguments, so they show the same report, and a change to that class affects
                    // both menu entries.
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Birthday_Employee_SHTD(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_DANHDANH_NGAYSINH_SHTD":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Birthday_Employee_SHTD(reportid, garreriaMain);

                case "MN_MNU_HR_REPORT_HR_EMPLOYEE_LIST_GROUP_AGE":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Group_Age(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_DANH_SACH_NHAN_VIEN_PHIEU_DANH_GIA":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_Doc(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_DANH_SACH_NHAN_VIEN_THIEU_TT":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_Miss_Info(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_EMPLOYEE_FAULTS":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Faults(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_EMPLOYEE_REWARDS":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Rewards(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_CONTACT_DETAIL":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Contact_Detail(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_TT_DETAIL":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_Edu_Detail(reportid, garreriaMain);
                case "MN_MNU_HR_LEAVE_DATE_INFORMATION":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Leave_Date(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_MATERNITY_LEAVE":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_Maternity(reportid, garreriaMain);
                // Position_Change and the Position_Change_V2 used for the work history id further
                // down are separate classes. A change to one leaves the other unchanged.
                case "MN_MNU_HR_REPORT_HR_EMPLOYEE_POSITION_CHANGE":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Position_Change(reportid, garreriaMain);

                case "MN_MNU_HR_REPORT_HR_EMPLOYEE_LEAVE_INWEEK":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Leave_InWeek(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_EMPLOYEE_LEAVE_INWEEK_NEXT":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Leave_InWeek_Next(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_WORK_ONLINE":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Work_Online_List(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_NOT_EMPTY":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Field_Not_Empty(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_STATISTICS":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Statistics_With_Contract(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_STATISTICS_JOB":
                    // bFull is passed by name, so it binds to that parameter wherever it sits in
                    // the constructor's list. Every entry in this switch that supplies bFull
                    // passes false.
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Statistics_Cuc(reportid, garreriaMain, bFull: false);
                case "MN_MNU_HR_REPORT_STATISTICS_NHOMDOITUONG_PHAPLY":
                    // The legal-group statistics have three ids, each with its own class. The
                    // BaSao variant also takes bFull, but the _MONTH variant takes only two
                    // arguments.
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Labor_Statistics(reportid, garreriaMain, bFull: false);

                case "MN_MNU_HR_REPORT_S_HR_NHOMDOITUONG_PHAPLY_BASAO":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Labor_Statistics_BaSao(reportid, garreriaMain, bFull: false);

                case "MN_MNU_HR_REPORT_STATISTICS_KHOA_COUNT_AGE_CARRIER":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Count_Age_Career(reportid, garreriaMain);
               
                case "MN_MNU_HR_REPORT_STATISTICS_KHOA_COUNT_AGE_PR_ORGANIZATION":
                   return new GARRERIA.HRMReport.HR.Rpt_Hr_Count_Age_Pr_Organization(reportid, garreriaMain);
               
                case "MN_MNU_HR_REPORT_STATISTICS_KHOA_COUNT_AGE_POSITION":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Count_Age_Position(reportid, garreriaMain);
                
                case "MN_MNU_HR_REPORT_STATISTICS_KHOA_COUNT_AGE_CONTRACT":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Count_Age_Contract(reportid, garreriaMain);
                
                // This id begins with MA_ rather than MN_. Because matching is exact after
                // upper-casing, the prefix must stay as written for the entry to be found.
                case "MA_MNU_HR_REPORTGIENEJANWI_V2_XN_BTGB_01":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Count_Age_Specialized(reportid, garreriaMain);
               
                case "MN_MNU_HR_REPORT_STATISTICS_LEVEL_SALARY":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_List_Level_Salary(reportid, garreriaMain);
               
                case "MN_MNU_HR_REPORTGIENEJANWI_V2_XN_BTGB_05":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Leave_Reasion_Statistics(reportid, garreriaMain);

                case "MN_MNU_HR_REPORT_S_HR_NHOMDOITUONG_PHAPLY_MONTH":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Labor_Statistics_With_Month(reportid, garreriaMain);
                // This builds the same class with the same arguments as the HR_DANHSACH_STATUS
                // entry earlier, so both ids give the same report. The _4_5 id below uses a
                // separate Off class.
                case "MA_MNU_HR_REPORTGIENEJANWI_V2_DSTH":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_With_Status(reportid, garreriaMain);
                case "MA_MNU_HR_REPORTGIENEJANWI_V2_DSTH_4_5":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_With_Status_Off(reportid, garreriaMain);
                #endregion Báo cáo nhân sử

                #region Báo cáo tuyển dụng
                // Region markers only fold the editor view and have no effect on matching. This
                // region also holds the stored-procedure reports and two HR lists.
                case "MN_MNU_HR_REPORT_REC_STATISTICS":
                    return new GARRERIA.HRMReport.REC.Rpt_Hr_Candidate_Document(reportid, garreriaMain);
                // Each of the five EXECUTE_PROCEDURE ids builds a different class, and the id
                // alone decides which one. The only variation passed in is reportid.
                case "MN_MNU_HR_REPORT_EXECUTE_PROCEDURE":
                    return new GARRERIA.HRMReport.HR.Rpt_ExecuteProcedure(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_EXECUTE_PROCEDURE_AUTOPARAPERIOD":
                    return new GARRERIA.HRMReport.HR.Rpt_ExecuteProcedureAutoPara_Period(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_EXECUTE_PROCEDURE_CONPARA":
                    return new GARRERIA.HRMReport.HR.Rpt_ExecuteProcedure_ColumnConfig(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_EXECUTE_PROCEDURE_AUTOPARA":
                    return new GARRERIA.HRMReport.HR.Rpt_ExecuteProcedure_Period(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_EXECUTE_PROCEDURE_LOADEXCEL_FUNC1":
                    return new GARRERIA.HRMReport.HR.Rpt_ExecuteProcedure_Salary_Update_Day_Period(reportid, garreriaMain);


                case "MN_MNU_HR_REPORT_HR_OLD_EMPLOYEE_RETURN":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_Return(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_WORK_HISTORY":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Position_Change_V2(reportid, garreriaMain);
                #endregion


                #region Check Point
                case "MN_MNU_HR_REPORT_HR_THEMNGHI_STARTDATE_OFFICIAL_CONTRACT":
                    return new GARRERIA.HRMReport.HR.Rpt_ListEmployee_With_Startdate_Official_Contract(reportid, garreriaMain);
                case "MNU_HR_REPORT_EVALUATION_CP":
                    return new GARRERIA.HRMReport.EVALUATION.Rpt_Evaluation_Employee_Check_Point(reportid, garreriaMain);
                case "MNU_HR_REPORT_EVALUATION_CP_YEAR":
                    return new GARRERIA.HRMReport.EVALUATION.Rpt_Evaluation_Employee_Check_Point_Year(reportid, garreriaMain);
                case "MNU_REPORT_HR_R_EVAL_LOAI_DOC":
                    return new GARRERIA.HRMReport.EVALUATION.Rpt_Evaluation_Statistics_Classification_Month(reportid, garreriaMain, bFull: false);
               
                case "MNU_REPORT_HR_R_EVAL_LOAI_YEAR":
                    return new GARRERIA.HRMReport.EVALUATION.Rpt_Evaluation_Statistics_Classification_Year(reportid, garreriaMain);
                
                case "MN_MNU_REPORT_HR_SUMMARY_WORKING_HOURS":
                    // This uses the same user-group test as the annual-leave entry: "0" for a
                    // matching group and string.Empty otherwise, with the filter placed before
                    // garreriaMain.
                    if (cs.MN_REPORT_KD_STAFF.ToString().Trim().Equals(garreriaMain.UserInfo.UserGroupID.ToString().Trim()))
                    {
                        GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_Total_Month bc = new GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_Total_Month(reportid, "0", garreriaMain);
                        return bc;
                    }
                    else
                    {
                        GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_Total_Month bc = new GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_Total_Month(reportid, string.Empty, garreriaMain);
                        return bc;
                    }
                case "MN_MNU_REPORT_HR_HISTORY_PR_EMPLOYEE_SALARY_BASE":
                    return new GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_Base_Hitory(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_HR_THU_THUC_LINH_NAM":
                    return new GARRERIA.HRMReport.PR.Rpt_Acctually_Recevive_In_Year(reportid, garreriaMain);
                
                case "MN_MNU_PR_EMPLOYEE_SALARY_NEW":
                    // This is the third use of the group test. The rule and argument order are the
                    // same as in the two earlier uses.
                    if (cs.MN_REPORT_KD_STAFF.ToString().Trim().Equals(garreriaMain.UserInfo.UserGroupID.ToString().Trim()))
                    {
                        GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_New_Total_Month bc = new GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_New_Total_Month(reportid, "0", garreriaMain);
                        return bc;
                    }
                    else
                    {
                        GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_New_Total_Month bc = new GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_New_Total_Month(reportid, string.Empty, garreriaMain);
                        return bc;
                    }
                    
                case "MN_MNU_PR_EVA_SAL_NEW_REPORT":
                    return new GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_Eva_Sal_New(reportid, garreriaMain);
                

                // The base-salary change and history reports come from the PR namespace and take
                // no filter, unlike the two group-dependent salary entries above.
                case "MN_MNU_HR_REPORT_HR_TD_LUONGCOBAN_THAY_DONG":
                    return new GARRERIA.HRMReport.PR.Rpt_Pr_Employee_Salary_Base_Change(reportid, garreriaMain);
                case "MA_MNU_HR_REPORT_HR_PREMPLOYEESALARYNEWDAYTOTALPERIOD":
                    return new GARRERIA.HRMReport.PR.Rpt_PrEmployeeSalaryNewDayTotalPeriod(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_REC_RECRUITMENTCHANNEL":
                    return new GARRERIA.HRMReport.REC.Rpt_Hrm_Rec_Channel(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_REC_CAN_LIST":
                    return new GARRERIA.HRMReport.REC.Rpt_Hrm_Can_List(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_REC_RECRUITMENTLIST":
                    return new GARRERIA.HRMReport.REC.Rpt_Hrm_Rec_List(reportid, garreriaMain);
                #endregion

                /// Báo cáo Đàm phán khách hàng
                #region Báo cáo Đàm phán khách hàng
                case "MN_MNU_PMS_REPORT_PM_BKH":
                    // The client-negotiation reports take only reportid and garreriaMain. They
                    // receive no group or billing filter.
                    return new GARRERIA.HRMReport.PMS.Rpt_EntityInformationClient(reportid, garreriaMain);
                
                // Each relationship id maps to its own class in the PMS namespace. They all share
                // the two-argument shape.
                case "MN_MNU_PMS_REPORT_PM_MQHLVC":
                    return new GARRERIA.HRMReport.PMS.Rpt_PersonnelRelationship(reportid, garreriaMain);
               
                case "MN_MNU_PMS_REPORT_PM_MQHTNVCC":
                    return new GARRERIA.HRMReport.PMS.Rpt_BussinessRelationship_Supplier(reportid, garreriaMain);
                
                case "MN_MNU_PMS_REPORT_PM_MQHKHDA":
                    return new GARRERIA.HRMReport.PMS.Rpt_ClientRelationShipProject(reportid, garreriaMain);
                #endregion

                /// Báo cáo giàn ý công việc
                #region Báo cáo giàn ý công việc
                case "MN_MNU_PMS_TASK_COLLECTION_NEW":
                    return new GARRERIA.HRMReport.PMS.Rpt_Pms_DetailCollection(reportid, garreriaMain);
                case "MN_MNU_PMS_FACILITY":
                    return new GARRERIA.HRMReport.PMS.Rpt_ProjectDetail(reportid, garreriaMain);
                // This id is a prefix of the timesheet ids at the top of the switch. Since the
                // whole string is compared, it matches only itself and builds the management
                // report.
                case "MN_MNU_PMS_REPORT_PM":
                    return new GARRERIA.HRMReport.PMS.Rpt_ManagementReport(reportid, garreriaMain);
                #endregion
                // These PMS ids sit outside any region. Their position in the switch has no effect
                // on which case is chosen.
                case "MN_MNU_PMS_REPORT_PM_TKTTDA":
                    return new GARRERIA.HRMReport.PMS.Rpt_JobSummary_New(reportid, garreriaMain);
                  case "MN_MNU_PMS_REPORT_PM_TKGMNVUL":
                    return new GARRERIA.HRMReport.PMS.Rpt_New_StaffUls_Summary(reportid, garreriaMain);
                case "MN_MNU_PMS_REPORT_PM_DSTTHD":
                    return new GARRERIA.HRMReport.PMS.Rpt_ListOfBillingIssued(reportid, garreriaMain);
                case "MN_MNU_PMS_REPORT_PM_TKTTDADH":
                    return new GARRERIA.HRMReport.PMS.Rpt_JobSummary_Ope(reportid, garreriaMain);
                case "MN_MNU_PMS_REPORT_PM_TKCVDCCV":
                    return new GARRERIA.HRMReport.PMS.Rpt_JobDetailByLevel(reportid, garreriaMain);
                case "MN_MNU_PMS_REPORT_PM_DULIEU_NHANVIEN_SATKHACH":
                    return new GARRERIA.HRMReport.PMS.Rpt_Detail_Ultilisation(reportid, garreriaMain);
                case "MN_MNU_PMS_REPORT_PM_DSNVTHANHTOAN":
                    return new GARRERIA.HRMReport.PMS.Rpt_Timesheet_Status_List(reportid, garreriaMain);
                case "MN_MNU_PMS_REPORT_PM_THUNHAPTHEOKH":
                    return new GARRERIA.HRMReport.PMS.Rpt_NewWin_Revenue(reportid, garreriaMain);
                case "MN_MNU_PMS_REPORT_PM_THUNHAPTHEODA":
                    return new GARRERIA.HRMReport.PMS.Rpt_projectlist_report(reportid, garreriaMain);
                case "MN_MNU_PMS_REPORT_PM_THUCHIEN":
                    return new GARRERIA.HRMReport.PMS.Rpt_TimeSheetDetail(reportid, garreriaMain);

                ///Báo cáo đất đai
                #region Báo cáo đất đai
                case "MN_MNU_LAND_REPORT_CONTRACT":
                    // Both land reports take only reportid and garreriaMain.
                    return new GARRERIA.HRMReport.LAND.Rpt_Ld_Land_Contract(reportid, garreriaMain);
                case "MN_MNU_LAND_TOTAL_AREA_AND_EMPTY":
                    return new GARRERIA.HRMReport.LAND.Rpt_Ld_Land_Asset(reportid, garreriaMain);
                #endregion
                case "MN_MNU_TK_REPORT_HR_TIME_IN_OUT_MAP":
                    // These check-in/out reports are built from the GARRERIA.TK namespace, not from
                    // GARRERIA.HRMReport.TK. Moving or renaming either namespace affects them
                    // separately.
                    return new GARRERIA.TK.Rpt_Hr_Time_Check_InOut_Map(reportid, garreriaMain);
                case "MN_MNU_TK_REPORT_HR_TIME_IN_OUT_MANUAL":
                    return new GARRERIA.TK.Rpt_Hr_Time_Check_InOut_Manual(reportid, garreriaMain);
                case "MN_MNU_TK_REPORT_HR_TIME_IN_OUT":
                    return new GARRERIA.TK.Rpt_Hr_Time_Check_InOut(reportid, garreriaMain);
                case "MN_MNU_HR_REPORT_TK_TIME_IN_OUT":
                    return new GARRERIA.TK.Rpt_Hr_Time_Check_InOut_TK(reportid, garreriaMain);
                // These monthly TK reports always pass string.Empty as the middle filter. Unlike
                // the annual-leave and salary entries, they never check the user's group.
                case "MN_MNU_HR_REPORT_TIMESHET_TOTAL_MONTH_NOW":
                    return new GARRERIA.HRMReport.TK.Rpt_TimeSheet_Total_Month_Org_Now_V3(reportid, string.Empty, garreriaMain);
                //// Báo cáo tổng hợp theo tháng 
                case "MN_MNU_HR_REPORT_TIMESHET_TOTAL_MONTH":
                    return new GARRERIA.HRMReport.TK.Rpt_TimeSheet_Total_Month(reportid, string.Empty, garreriaMain);

                // The V4 monthly reports come from the HR namespace and take no filter. The _G2
                // ids build separate G2 classes rather than the same class with an extra argument.
                case "MA_MNU_HR_TIMESHEETTOTALMONTHV4_MEN":
                    return new GARRERIA.HRMReport.HR.Rpt_TimeSheet_Total_Month_V4(reportid, garreriaMain);

                case "MA_MNU_HR_TIMESHEETTOTALMONTHGROUP_MEN":
                    return new GARRERIA.HRMReport.HR.Rpt_TimeSheet_Total_Month_Pivot_V4(reportid, garreriaMain);

                case "MA_MNU_HR_TIMESHEETTOTALMONTHV4_MEN_G2":
                    return new GARRERIA.HRMReport.HR.Rpt_TimeSheet_Total_Month_V4_G2(reportid, garreriaMain);

                case "MA_MNU_HR_TIMESHEETTOTALMONTHGROUP_MEN_G2":
                    return new GARRERIA.HRMReport.HR.Rpt_TimeSheet_Total_Month_Pivot_V4_G2(reportid, garreriaMain);

                case "MN_MNU_PMS_REPORT_HR_TIME_SHEET_TOTAL_MONTH_NOW_PANKO":
                    // This variant uses the same argument order as the other Org_Now_V3 entry:
                    // reportid, then the filter, then garreriaMain.
                    return new GARRERIA.HRMReport.TK.Rpt_TimeSheet_Total_Month_Org_Now_V3_Panko(reportid, string.Empty, garreriaMain);

                // Month, week and leave column totals are three distinct classes, each selected
                // only by its own id.
                case "MN_MNU_HR_REPORT_HR_WORK_TIME_TOTAL_COLUMN":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Time_Work_V4_Month_Total_Column(reportid, garreriaMain);

                case "MA_MNU_HR_WORK_TIME_TOTAL_COLUMN_WEEK":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Time_Work_V4_Week_Total_Column(reportid, garreriaMain);

                case "MA_MNU_HR_WORK_TIME_TOTAL_COLUMN_LEAVE":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Time_Work_V4_Month_Total_Column_Leave(reportid, garreriaMain);

                ///Tăng ca thêm 14
                case "MN_MNU_HR_REPORT_TIMESHET_DETAIL_MONTH_OT_REG_14":
                    // The OT registration report keeps the TK order used by the monthly reports:
                    // reportid, then the filter, then garreriaMain.
                    return new GARRERIA.HRMReport.TK.Rpt_TimeSheet_Detail_OT_Reg_14(reportid, string.Empty, garreriaMain);

                case "MN_MNU_TK_REPORT_HR_DANH_SACH_DON_DK_BU_THOI_GIAN":
                    // The middle argument here is the HRMFlags.RQ_REGISTER_COMPENSATORY constant,
                    // named by its full namespace. It sits in the slot where the other TK reports
                    // pass a filter string.
                    return new GARRERIA.HRMReport.TK.Rpt_Hr_Employee_Rqfb_Payroll_Time(reportid, GARRERIA.HRMBusiness.Systems.HRMFlags.RQ_REGISTER_COMPENSATORY, garreriaMain);
                // This uses the same class and arguments as MN_MNU_HR_LEAVE_DATE_INFORMATION, so
                // the two ids give the same report.
                case "MN_MNU_HR_LEAVE_YEAR_INFORMATION":
                    return new GARRERIA.HRMReport.HR.Rpt_Hr_Employee_Leave_Date(reportid, garreriaMain);
                ///Bảo hiểm
                case "MN_MNU_HR_REPORT_SI_EMPLOY_SALARY":
                    // The two insurance reports come from the SI namespace and take the
                    // two-argument shape.
                    return new GARRERIA.HRMReport.SI.Rpt_Hr_Ins_Salary(reportid, garreriaMain);
                case "MN_MNU_SI_REPORT_SI_INSURANCE_STATISTICS":
                    return new GARRERIA.HRMReport.SI.Rpt_Si_Insurance_Statistics(reportid, garreriaMain);

                ///Báo cáo Tuổi thọ thiết bị, Lịch bảo trì thiết bị
                #region Báo cáo Tuổi thọ thiết bị, Lịch bảo trì thiết bị
                case "MN_MNU_ASM_REPORT_DEVICE_LIFETIME":
                    // DEVICE_LIFETIME and DEVICE_LOG further down both build
                    // RPT_ASSETS_MAINTAIN_LOG with the same arguments, so a change to that class
                    // affects both entries.
                    return new GARRERIA.HRMReport.ASM.RPT_ASSETS_MAINTAIN_LOG(reportid, garreriaMain);
                case "MN_MNU_REPORT_DEVICE_NOTEBOOK":
                    return new GARRERIA.HRMReport.ASM.Rpt_Asset_ListInfo(reportid, garreriaMain);
                case "MN_MNU_ASM_REPORT_DEVICE_DELIVER":
                    return new GARRERIA.HRMReport.ASM.Rpt_Asset_SumByType(reportid, garreriaMain);
                case "MN_MNU_ASM_REPORT_DEVICE_MAINTENANCE_SCHEDULE":
                    return new GARRERIA.HRMReport.ASM.RPT_ASSETS_MAINTAIN_PLAN(reportid, garreriaMain);
                case "MN_ASM_REPORT_DEVICE_SUM":
                    return new GARRERIA.HRMReport.ASM.RPT_ASSETS_MAINTAIN_SUM(reportid, garreriaMain);
                case "MN_MNU_ASM_REPORT_DEVICE_LOG":
                    return new GARRERIA.HRMReport.ASM.RPT_ASSETS_MAINTAIN_LOG(reportid, garreriaMain);
                case "MN_MNU_ASM_REPORT_DEVICE_HR":
                    return new GARRERIA.HRMReport.ASM.Rpt_Hr_Tech_Inspect_Assets(reportid, garreriaMain);
                #endregion

                case "MN_MNU_CDM_REPORT_CONT":
                    // The four CDM ids each build their own class with the two-argument shape.
                    return new GARRERIA.HRMReport.CDM.Rpt_CDM_Commodities_Count_Cont_Month(reportid, garreriaMain);
                case "MN_MNU_CDM_REPORT_ENG":
                    return new GARRERIA.HRMReport.CDM.Rpt_CDM_Commodities_Count_Cont_Current(reportid, garreriaMain);
                case "MN_MNU_CDM_REPORT_GROUP":
                    return new GARRERIA.HRMReport.CDM.Rpt_CDM_Commodities_Group_Export(reportid, garreriaMain);
                case "MN_MNU_CDM_REPORT_ENG_GROUP":
                    return new GARRERIA.HRMReport.CDM.Rpt_CDM_Commodities_Engien_Export(reportid, garreriaMain);

                #region Báo cáo dự mua hàng phụ liệu
                case "MN_MNU_PMS_DIGITALPURCHASE_SOURCEPLAN":
                    // This is the only entry in the purchase region, and it comes from the Digital
                    // namespace.
                    return new GARRERIA.HRMReport.Digital.Rpt_SourcePlan(reportid, garreriaMain);
                #endregion
                case "MN_MNU_PMS_PERFOMANCE_EMP_PERSONNAL":
                    // The performance ids map to MES classes in order, with the DETAIL ids
                    // selecting the V2 and V3 classes.
                    return new GARRERIA.HRMReport.MES.Rpt_Mes_Performance_Emp_Personal(reportid, garreriaMain);
                case "MN_MNU_PMS_PERFOMANCE_EMP_DEPARMENT":
                    return new GARRERIA.HRMReport.MES.Rpt_Mes_Performance_Emp_V1(reportid, garreriaMain);
                case "MN_MNU_PMS_PERFOMANCE_EMP_DEPARMENT_DETAIL":
                    return new GARRERIA.HRMReport.MES.Rpt_Mes_Performance_Emp_V2(reportid, garreriaMain);
                case "MN_MNU_PMS_PERFOMANCE_EMP_DEPARMENT_DETAIL_V2":
                    return new GARRERIA.HRMReport.MES.Rpt_Mes_Performance_Emp_V3(reportid, garreriaMain);
                case "MN_MNU_PMS_PERFOMANCE_ITEM_PC_STEP":
                    return new GARRERIA.HRMReport.MES.Rpt_Mes_Performance_Item_Step(reportid, garreriaMain);
                case "MN_MNU_PMS_PERFOMANCE_STEP_PO":
                    return new GARRERIA.HRMReport.MES.Rpt_Mes_Performance_Order_Detail(reportid, garreriaMain);
                case "MN_MNU_PMS_PERFOMANCE_STEP_PO_DETAIL":
                    return new GARRERIA.HRMReport.MES.Rpt_Mes_Performance_Item_Detail(reportid, garreriaMain);
                case "MN_MNU_PMS_PERFOMANCE_PO_DETAIL_COST_TYPE":
                    return new GARRERIA.HRMReport.MES.Rpt_Mes_Po_Plan_Detail_Type(reportid, garreriaMain);
                case "MN_MNU_PMS_PERFOMANCE_PO_DETAIL_EMP_DEPARMENT_V1":
                    // This performance id builds a report from the EWMS namespace, not MES like
                    // the entries before it.
                    return new GARRERIA.HRMReport.EWMS.Rpt_Task_Detail(reportid, garreriaMain);
                    
                case "MA_MNU_DIGITAL_PERFORMANCE_LINE_DETAIL":
                    // The line detail and line event reports come from the Digital namespace, even
                    // though their ids carry the MA_ prefix.
                    return new GARRERIA.HRMReport.Digital.Rpt_Mes_Line_Detail(reportid, garreriaMain);
                case "MA_MNU_DIGITAL_PERFORMANCE_LINE_EVENT":
                    return new GARRERIA.HRMReport.Digital.Rpt_Mes_Line_Event(reportid, garreriaMain);

                case "MA_MNU_HR_TIME_CHECKIN_MEAL_DAY":
                    // The meal reports come from HRMReport.TK but take only two arguments, with no
                    // middle filter.
                    return new GARRERIA.HRMReport.TK.Rpt_Hr_CheckInMeal_DAY(reportid, garreriaMain);
                case "MA_MNU_HR_TIME_CHECKIN_MEAL":
                    return new GARRERIA.HRMReport.TK.Rpt_Hr_CheckInMeal(reportid, garreriaMain);
                case "MN_MA_TK_ACT_MEAL_MONTH":
                    return new GARRERIA.HRMReport.TK.Rpt_Hr_Meal_Act_Month(reportid, garreriaMain);

            }
            // Control reaches this line only when no label matches, including an empty or
            // all-blank parentid, which trims to an empty string. Null here means the id is not
            // known to this method, rather than that a report failed to build.
            return null;
        }
    }
}
