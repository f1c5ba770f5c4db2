/*
 * Resolves a table name to the entity type that represents its rows, so callers can work with a
 * table they know only by name. The one static method lowercases the name and matches it against a
 * fixed set of keys in this project's namespace. When nothing matches, it hands the unchanged name
 * to ShareUI.Common.GetTypeDic.GetTypeList, so this project's tables are checked first and the
 * shared lookup serves every other name. No state is kept between calls and no call order is
 * needed.
 */
using System;

using DevExpress.XtraEditors.Controls;
using DevExpress.Diagram.Core;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.Utils.Drawing.Helpers;

namespace GARRERIA.HRMUI.Systems
{
    public partial class GetTypeHRMDic
    {
        /// <summary>
        /// Returns a Type rather than an instance, leaving the caller to decide how to use it. The
        /// argument must not be null: ToLower is called on it before any matching, and on null that
        /// call throws NullReferenceException.
        /// </summary>
        public static Type GetTypeList(string tablename)
        {
            // Lowercasing makes the match case-insensitive, so "HR_Building", "hr_building" and
            // "HR_BUILDING" all reach the first case and return typeof(HR_Building). Every key
            // below is lowercase, since an uppercase key could never equal the lowered string.
            switch (tablename.ToLower())
            {
                // Each case returns at once. C# rejects duplicate case labels, so one key maps to
                // exactly one type, and the order of the cases does not change any result.
                case "hr_building":
                    return typeof(HR_Building);
                case "hr_cat_worktype":
                    return typeof(HR_Cat_WorkType);
                case "m_target_configvalue_work":
                    return typeof(M_Target_ConfigValue_Work);
                case "hr_configcheckin_summary":
                    return typeof(HR_ConfigCheckIn_Summary);
                case "hr_config_insurance":
                    return typeof(HR_Config_Insurance);
                case "hr_cat_biometric":
                    return typeof(HR_Cat_Biometric);
                case "hr_cat_mabiec":
                    return typeof(HR_Cat_Mabiec);
                // This key and "hr_repairinor" resolve to two distinct types,
                // HR_RepairInOR_Devided and HR_RepairInOR, told apart only by the "_devided"
                // suffix.
                case "hr_repairinor_devided":
                    return typeof(HR_RepairInOR_Devided);
                case "m_report_log":
                    return typeof(M_Report_Log);
                // Here the key carries underscores the type name lacks, so
                // "m_report_ms_program_kpi_plan" yields M_Report_MSProgramKpiPlan. A caller
                // passing "m_report_msprogramkpiplan" would match no case and would fall through
                // to the shared lookup.
                case "m_report_ms_program_kpi_plan":
                    return typeof(M_Report_MSProgramKpiPlan);
                case "m_report_ms_program_kpi_plan_value":
                    return typeof(M_Report_MSProgramKpiPlanValue);
                case "m_report_ms_program_info":
                    return typeof(M_Report_MSProgramInfo);
                case "m_report_ms_program_kpi_plan_data":
                    return typeof(M_Report_MSProgramKpiPlanData);
                case "hr_compittingexam":
                    return typeof(HR_CompittingExam);
                case "m_report_cat_coefficent":
                    return typeof(M_Report_Cat_Coefficent);
                case "hr_config_coefficent":
                    return typeof(HR_Config_Coefficent);
                case "m_target_configvalue_header":
                    return typeof(M_Target_ConfigValue_Header);
                case "m_report_mg_directedemployee":
                    return typeof(M_Report_Mg_DirectedEmployee);
                case "hr_title":
                    return typeof(HR_Title);
                case "hr_rewarddisciplinedecision":
                    return typeof(HR_RewardDisciplineDecision);
                case "hr_qualification":
                    return typeof(HR_Qualification);
                case "hr_repairinor":
                    return typeof(HR_RepairInOR);
                case "hr_salarygrade":
                    return typeof(HR_SalaryGrade);
                case "hr_salarygrade_config":
                    return typeof(HR_SalaryGrade_Config);
                case "hr_reportconfigperiod":
                    return typeof(HR_ReportConfigPeriod);
                case "hr_questions":
                    return typeof(HR_Questions);
                case "hr_answers":
                    return typeof(HR_Answers);
                case "hr_repairtype":
                    return typeof(HR_RepairType);
                case "hr_repairconfig":
                    return typeof(HR_RepairConfig);
                case "m_target_configvalue_ou":
                    return typeof(M_Target_ConfigValue_OU);
                case "m_report_cat_kpiprogramchuyenmon":
                    return typeof(M_Report_Cat_KpiProgramChuyenMon);
                case "m_report_mg_controlemployee":
                    return typeof(M_Report_MG_ControlEmployee);
                case "m_target_configvalue_personal":
                    return typeof(M_Target_ConfigValue_Personal);
                case "m_target_configvalue_personaldetail":
                    return typeof(M_Target_ConfigValue_PersonalDetail);
                case "hr_cat_groupkpi":
                    return typeof(HR_Cat_GroupKPI);
                // Likewise "hr_kpikpi" resolves to HR_Kpi_Kpi, while the string "hr_kpi_kpi" has
                // no case here and goes to the default branch.
                case "hr_kpikpi":
                    return typeof(HR_Kpi_Kpi);
                case "hr_cat_programkpi":
                    return typeof(HR_Cat_ProgramKpi);
                case "hr_cat_typesurvey":
                    return typeof(HR_Cat_TypeSurvey);
                case "hr_config_timeworkingotemployee":
                    return typeof(HR_Config_TimeWorkingOTEmployee);
                case "hr_cat_voucher":
                    return typeof(HR_Cat_Voucher);
                case "hr_promotehistory":
                    return typeof(HR_PromoteHistory);
                case "hr_workexperience":
                    return typeof(HR_WorkExperience);
                // The longest key, matched in full; "m_report_mg_directedemployee" alone hits the
                // earlier case and returns M_Report_Mg_DirectedEmployee instead, because a switch
                // compares whole strings and never prefixes.
                case "m_report_mg_directedemployee_personaldetail":
                    return typeof(M_Report_Mg_DirectedEmployee_PersonalDetail);
                case "hr_education":
                    return typeof(HR_Education);
                case "m_target":
                    return typeof(M_Target);
                case "hr_workschedule_keymap":
                    return typeof(HR_WorkSchedule_Keymap);
                case "m_report_lc_configperiod":
                    return typeof(M_Report_Lc_ConfigPeriod);
                case "m_report_personal_confirm_radar":
                    return typeof(M_Report_Personal_Confirm_Radar);
                case "m_target_detailkpikpi":
                    return typeof(M_Target_DetailKpiKpi);
                case "hr_overtimetimesheet":
                    return typeof(HR_OverTimeTimeSheet);
                case "m_target_configvalue_org":
                    return typeof(M_Target_ConfigValue_Org);
                case "m_target_configvalue_orgdetail":
                    return typeof(M_Target_ConfigValue_OrgDetail);
                case "hr_employeetype":
                    return typeof(HR_EmployeeType);
                case "hr_cat_insurancenote":
                    return typeof(HR_Cat_InsuranceNote);
                case "hr_device_type":
                    return typeof(HR_Device_Type);
                case "hr_device":
                    return typeof(HR_Device);
                case "hr_timetable_other":
                    return typeof(HR_TimeTable_Other);
                case "m_report_wk_confirm":
                    return typeof(M_Report_WK_Confirm);
                case "hr_employeeaddresscurrent":
                    return typeof(HR_EmployeeAddressCurrent);
                // The key is spelled exactly like the type HR_Emplpoyee, so callers must pass that
                // same spelling, in any casing, to reach it.
                case "hr_emplpoyee":
                    return typeof(HR_Emplpoyee);
                default:
                    // The original tablename, not the lowercased copy, is forwarded, so the shared
                    // lookup sees the caller's casing. Its result is returned unchanged to this
                    // method's caller.
                    return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
            }
        }
    }
}
