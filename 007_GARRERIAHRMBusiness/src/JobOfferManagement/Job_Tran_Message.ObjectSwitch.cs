/*
 * Picks and loads the business object whose data fills a notification message template for a given
 * transaction kind. ObjectSwitch maps job_tran_id to one concrete ObjectBase subclass, sometimes
 * narrowed by TypePlan or by template_id, where template_id chooses between an import-report
 * object and the record object itself. The record key comes from the supplied DataRow when there
 * is one; otherwise some branches use the pr_key argument. Objects are filled in one of two ways:
 * some take the key in their constructor, and others are built empty and then filled through
 * LoadDataByID. Kinds with no direct case fall through to a second lookup by answer group from
 * GetGroupAnswer.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.CheckInOut;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.OfficeManagement;
using GARRERIA.HRMBusiness.Question;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.Training;
using GARRERIA.HRMBusiness.VM;
using System.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Message
    {        /// <summary>
             /// Xây dựng công cụ soạn thảo tin nhắn để gửi thông báo cho người nhận.
             /// <para>Dựa vào tin nhắn gửi đi là gì và template dùng để soạn phải là gì</para>
             /// </summary>
             /// <param name="job_tran_id">job_tran_id</param>
             /// <param name="TypePlan">TypePlan</param>
        public static ObjectBase ObjectSwitch(GARRERIAMain GarreriaMain, string job_tran_id, string TypePlan, DataRow row, string template_id, string pr_key = "")
        {
            // Starts as a bare ObjectBase so the method never returns null. A branch whose inner
            // condition matches nothing returns this empty instance: OUTWORK with an unknown
            // TypePlan, or a default case whose answer group is not listed.
            ObjectBase objb = new ObjectBase();
            // Case labels in a C# string switch must be constants and compare ordinally, so
            // job_tran_id must equal a Job_Tran_Group value exactly, case included, to be routed
            // here directly. Anything else goes to default.
            switch (job_tran_id)
            {
                case Job_Tran_Group.DISPATCH:
                    // Json_Data is constructed without data. Only a non-null row supplies a key,
                    // so with no row the object is returned unloaded and the pr_key argument is
                    // ignored.
                    objb = new Json_Data(GarreriaMain, false, false);
                    if (row != null)
                    {
                        // When the key text is non-empty it is loaded through the string overload
                        // first. The Guid overload below is then called regardless, with the same
                        // text.
                        if (!string.IsNullOrEmpty(row[AppConst.FIELD_PR_KEY].ToString()))
                        {
                            objb.LoadDataByID(row[AppConst.FIELD_PR_KEY].ToString());
                        }
                        // The Guid constructor throws FormatException for text that is not in a
                        // GUID format, so on this path the row's key must parse as a GUID.
                        objb.LoadDataByID(new System.Guid(row[AppConst.FIELD_PR_KEY].ToString()));
                    }
                    break;

                // The timekeeping kinds share the Hr_Request_Err_Timekeeping class. The kind
                // constant and the key go into the constructor. With no row, the caller's pr_key
                // (empty by default) is passed on unchanged.
                case Job_Tran_Group.LATE_MESSENGER_TIMEKEEPING:
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                    }
                    // The job_tran_id constant passed here tells the shared class which
                    // timekeeping kind it represents. The four cases below differ only in this
                    // argument.
                    objb = new Hr_Request_Err_Timekeeping(GarreriaMain, false, false, Job_Tran_Group.LATE_MESSENGER_TIMEKEEPING, pr_key);
                    break;

                case Job_Tran_Group.ADDITION_TIMEKEEPING:
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                    }
                    // Same constructor pattern, with the addition kind as the discriminator.
                    objb = new Hr_Request_Err_Timekeeping(GarreriaMain, false, false, Job_Tran_Group.ADDITION_TIMEKEEPING, pr_key);
                    break;

                case Job_Tran_Group.EMERGENCY_TIMEKEEPING:
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                    }
                    // Same pattern, with the emergency kind.
                    objb = new Hr_Request_Err_Timekeeping(GarreriaMain, false, false, Job_Tran_Group.EMERGENCY_TIMEKEEPING, pr_key);
                    break;

                case Job_Tran_Group.CHANGE_TIMEKEEPING:
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                    }
                    // Same pattern, with the change kind.
                    objb = new Hr_Request_Err_Timekeeping(GarreriaMain, false, false, Job_Tran_Group.CHANGE_TIMEKEEPING, pr_key);
                    break;

                case Job_Tran_Group.FORGOT_CARD:
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                    }
                    // Same pattern, with the forgotten-card kind.
                    objb = new Hr_Request_Err_Timekeeping(GarreriaMain, false, false, Job_Tran_Group.FORGOT_CARD, pr_key);
                    break;

                // The key is read before TypePlan is checked, so both the header and the detail
                // object receive it in their constructor.
                case Job_Tran_Group.OUTWORK:
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                    }
                    // TypePlan is compared with the two static markers on
                    // Hr_Employee_Travel_Bussiness. Any other value, including null, leaves objb
                    // as the bare ObjectBase from the top of the method.
                    if (TypePlan == Hr_Employee_Travel_Bussiness.typeMain)
                    {
                        objb = new Hr_Employee_Travel_Bussiness(GarreriaMain, false, false, pr_key);
                    }
                    else if (TypePlan == Hr_Employee_Travel_Bussiness.typeDetail)
                    {
                        // The detail variant takes the same constructor arguments as the header,
                        // so pr_key must identify a detail record here.
                        objb = new Hr_Employee_Travel_Bussiness_Detail(GarreriaMain, false, false, pr_key);
                    }
                    break;

                case Job_Tran_Group.BUSINESS_TRAVEL:
                    // From here on, many cases read the key from objb.IdField, the object's own id
                    // column, not from AppConst.FIELD_PR_KEY. The row must therefore contain that
                    // column, or the DataRow indexer throws ArgumentException.
                    objb = new Hr_Business_Travel(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        // With no row, the object stays constructed but empty. The pr_key argument
                        // is not used on this path.
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                // TRAVEL_2 builds and loads the same Hr_Business_Travel object as BUSINESS_TRAVEL.
                case Job_Tran_Group.TRAVEL_2:
                    objb = new Hr_Business_Travel(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.DAYOFF:
                    // template_id decides the object. The leave-import template gets the report
                    // object, which takes its key in the constructor and so can also use the
                    // caller's pr_key. Every other template, null included, gets the leave record
                    // loaded by Guid.
                    if (template_id == AppConst.TemplateReport.LEAVE_IMPORT_WEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Leave_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Employee_Leave_About_Web(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                // The detail kind uses the same template test and classes as DAYOFF, so the row's
                // key must fit whichever class the template selects.
                case Job_Tran_Group.DAYOFF_DETAIL:
                    if (template_id == AppConst.TemplateReport.LEAVE_IMPORT_WEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Leave_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Employee_Leave_About_Web(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                // DAYOFF_ONLY repeats the DAYOFF choice unchanged.
                case Job_Tran_Group.DAYOFF_ONLY:
                    if (template_id == AppConst.TemplateReport.LEAVE_IMPORT_WEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Leave_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Employee_Leave_About_Web(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                // Hourly leave tests its own hour-import template constant and falls back to the
                // _New leave class instead of the _Web one used for day-based leave.
                case Job_Tran_Group.DAY_OFF_HOURS:
                    if (template_id == AppConst.TemplateReport.LEAVE_IMPORT_HOURWEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Leave_Hour_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Employee_Leave_About_New(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                // The second hourly kind behaves exactly like DAY_OFF_HOURS.
                case Job_Tran_Group.DAY_OFF_HOURS_2:
                    if (template_id == AppConst.TemplateReport.LEAVE_IMPORT_HOURWEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Leave_Hour_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Employee_Leave_About_New(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                // Hr_Work_Online takes its key in the constructor. With no row it receives the
                // caller's pr_key.
                case Job_Tran_Group.NEWGOT:
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                    }
                    objb = new Hr_Work_Online(GarreriaMain, false, false, pr_key);
                    break;

                // HR_PLAN_OVERTIME builds the V1 overtime plan, and the record is loaded only when
                // a row is given.
                case Job_Tran_Group.HR_PLAN_OVERTIME:
                    objb = new Hr_Plan_OverTime_New_V1(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.HR_PLAN_OVERTIME_DETAIL:
                    // The detail kind builds the V1 detail class, so the row key must identify a
                    // detail record, not a plan header.
                    objb = new Hr_Plan_OverTime_New_V1_Detail(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.HR_PLAN_OVERTIME_2:
                    // The _2 kind builds the same V1 plan object as HR_PLAN_OVERTIME.
                    objb = new Hr_Plan_OverTime_New_V1(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.SHIFT_SWITCHING:
                    // The check-in/out import template selects the import report, keyed through
                    // its constructor. Any other template loads the shift mapping record by Guid.
                    if (template_id == AppConst.TemplateReport.CHECKINOUT_IMPORT_WEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Checkinout_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Time_Checkinout_Map(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                // The second shift-switching kind follows the same template test.
                case Job_Tran_Group.SHIFT_SWITCHING_2:
                    if (template_id == AppConst.TemplateReport.CHECKINOUT_IMPORT_WEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Checkinout_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Time_Checkinout_Map(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                // The three incomplete-hours kinds map to Hr_Plan_OverTime_New, not the V1 class
                // used by HR_PLAN_OVERTIME. With the overtime import template they use the
                // overtime import report instead.
                case Job_Tran_Group.INCOMPLETE_HOURS:
                    if (template_id == AppConst.TemplateReport.PLAN_OVERTIME_IMPORT_WEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Plan_Overtime_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Plan_OverTime_New(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                // Same choice as INCOMPLETE_HOURS.
                case Job_Tran_Group.INCOMPLETE_HOURS_2:
                    if (template_id == AppConst.TemplateReport.PLAN_OVERTIME_IMPORT_WEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Plan_Overtime_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Plan_OverTime_New(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                // Same choice as INCOMPLETE_HOURS.
                case Job_Tran_Group.INCOMPLETE_HOURS_3:
                    if (template_id == AppConst.TemplateReport.PLAN_OVERTIME_IMPORT_WEB)
                    {
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        objb = new Rpt_Plan_Overtime_Import(GarreriaMain, pr_key);
                    }
                    else
                    {
                        objb = new Hr_Plan_OverTime_New(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    break;

                case Job_Tran_Group.DOC_LETTER:
                    // Document records are loaded through the string overload of LoadDataByID, so
                    // the key text is passed on without Guid parsing here.
                    objb = new Ofm_Document_Public(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(pr_key);
                    }
                    break;

                case Job_Tran_Group.TRAINNING_LIST:
                    // The training document also uses the string overload with its IdField value.
                    objb = new Dm_Training_Document(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(pr_key);
                    }
                    break;

                case Job_Tran_Group.TRAINNING_REGIS:
                    // Training registration is loaded by Guid from the IdField column.
                    objb = new Hr_Training_Employee_Main(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                // Registrations made for others use the same class and loading as TRAINNING_REGIS.
                case Job_Tran_Group.TRAINNING_REGIS_OTHERS:
                    objb = new Hr_Training_Employee_Main(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.QS_TEST:
                    // Qs_Test takes a single flag in its constructor, unlike the two-flag pattern
                    // of most other types here.
                    objb = new Qs_Test(GarreriaMain, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.BOOKING_ROOM:
                    objb = new Ofm_Meeting_Room_Register(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        // Guid.Parse accepts the same formats as the Guid constructor used
                        // elsewhere and likewise throws FormatException on anything else.
                        objb.LoadDataByID(System.Guid.Parse(pr_key));
                    }
                    break;

                case Job_Tran_Group.CANCEL_ROOM:
                    // Cancelling a booking loads the same registration record as BOOKING_ROOM.
                    objb = new Ofm_Meeting_Room_Register(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(System.Guid.Parse(pr_key));
                    }
                    break;

                case Job_Tran_Group.DOC_LETTER_2:
                    // The second document kind repeats DOC_LETTER: the string key comes from
                    // IdField.
                    objb = new Ofm_Document_Public(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(pr_key);
                    }
                    break;

                case Job_Tran_Group.ASSIGNMENT_MANAGEMENT_EMPLOYEE_MANAGER:
                    // Dm_Project is built with three flags and loaded by its string key.
                    objb = new Dm_Project(GarreriaMain, false, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(pr_key);
                    }
                    break;

                case Job_Tran_Group.ASSIGNMENT_MANAGEMENT_EMPLOYEE:
                    // The employee-side assignment loads the task assignment record by Guid, while
                    // the manager-side kind above loads the project.
                    objb = new Hr_Employee_Task_Assign(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.MOVE:
                    // Both transfer kinds build Hr_Employee_Transfer and load it by Guid from
                    // IdField.
                    objb = new Hr_Employee_Transfer(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.MOVE_2:
                    objb = new Hr_Employee_Transfer(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.WORKFLOW:
                    // A workflow request is loaded by Guid from its IdField column.
                    objb = new Job_Tran_Request(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                case Job_Tran_Group.SALARY:
                    // The salary kind loads the appendix step record by Guid.
                    objb = new Hr_Employee_Appendix_Step(GarreriaMain, false, false);
                    if (row != null)
                    {
                        pr_key = row[objb.IdField].ToString();
                        objb.LoadDataByID(new System.Guid(pr_key));
                    }
                    break;

                default:
                    // Before the answer-group lookup, a row whose job_tran_group column equals
                    // WORKFLOW is treated as a workflow request even though job_tran_id itself did
                    // not match. The Columns.Contains test avoids the ArgumentException the
                    // DataRow indexer throws for a missing column.
                    if (row != null)
                    {
                        if (row.Table.Columns.Contains(HR_Common_Info.job_tran_group))
                        {
                            if (row[HR_Common_Info.job_tran_group].ToString() == Job_Tran_Group.WORKFLOW)
                            {
                                // yêu cầu
                                objb = new Job_Tran_Request(GarreriaMain, false, false);
                                pr_key = row[objb.IdField].ToString();
                                objb.LoadDataByID(new System.Guid(pr_key));
                                // This break leaves the whole switch statement, so a workflow row
                                // skips the answer-group lookup below and returns the request
                                // object directly.
                                break;
                            }
                        }
                    }
                    // xác định nhóm câu trả lời
                    string group_answer = GetGroupAnswer(GarreriaMain, job_tran_id);

                    // thông báo phản hồi
                    if (group_answer == Job_Tran_Group.ANSWER_FEEDBACK)
                    {
                        // Đăng ký ưu tiên nghỉ lễ
                        objb = new Hr_Employee_Priority(GarreriaMain, false, false);
                        // In the feedback group the priority registration object is created even
                        // without a row. It is loaded only when a row supplies the key, and the
                        // pr_key argument is ignored.
                        if (row != null)
                        {
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    else if (group_answer == Job_Tran_Group.ANSWER_LEAVE)
                    {
                        // In the ANSWER_LEAVE group the hour-import template selects the hour
                        // report. Otherwise the _New leave class is used, the same split as
                        // DAY_OFF_HOURS.
                        if (template_id == AppConst.TemplateReport.LEAVE_IMPORT_HOURWEB)
                        {
                            if (row != null)
                            {
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            }
                            objb = new Rpt_Leave_Hour_Import(GarreriaMain, pr_key);
                        }
                        else
                        {
                            // Nghỉ phép
                            objb = new Hr_Employee_Leave_About_New(GarreriaMain, false, false);
                            if (row != null)
                            {
                                // lấy khóa chính
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                                objb.LoadDataByID(new System.Guid(pr_key));
                            }
                        }
                    }
                    else if (group_answer == Job_Tran_Group.ANSWER_LEAVE_2)
                    {
                        // In ANSWER_LEAVE_2 the day-based leave-import template selects the day
                        // report. Otherwise the _Web leave class is used, as in DAYOFF.
                        if (template_id == AppConst.TemplateReport.LEAVE_IMPORT_WEB)
                        {
                            if (row != null)
                            {
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            }
                            objb = new Rpt_Leave_Import(GarreriaMain, pr_key);
                        }
                        else
                        {
                            objb = new Hr_Employee_Leave_About_Web(GarreriaMain, false, false);
                            if (row != null)
                            {
                                // lấy khóa chính
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                                objb.LoadDataByID(new System.Guid(pr_key));
                            }
                        }
                    }
                    else if (group_answer == Job_Tran_Group.ANSWER_CONFIRM_SHIFT_SWITCHING)
                    {
                        // The shift-switching answer group mirrors the SHIFT_SWITCHING case:
                        // import report for the check-in/out template, mapping record otherwise.
                        if (template_id == AppConst.TemplateReport.CHECKINOUT_IMPORT_WEB)
                        {
                            if (row != null)
                            {
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            }
                            objb = new Rpt_Checkinout_Import(GarreriaMain, pr_key);
                        }
                        else
                        {
                            // Đổi ca
                            objb = new Hr_Time_Checkinout_Map(GarreriaMain, false, false);
                            if (row != null)
                            {
                                // lấy khóa chính
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                                objb.LoadDataByID(new System.Guid(pr_key));
                            }
                        }
                    }
                    else if (group_answer == Job_Tran_Group.ANSWER_CONFIRM_TIMEKEEPING_FORGOT_ERR)
                    {
                        //chấm công thiếu thời gian , quên tay , chấm công ,chấm công thiếu giờ ,chấm công khẩn, Thay đổi chấm công
                        if (row != null)
                        {
                            // lấy khóa chính
                            pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                        }
                        // Here the incoming job_tran_id itself is passed as the kind, not a fixed
                        // constant. The timekeeping object therefore receives whatever kind
                        // GetGroupAnswer placed in this group. With no row it falls back to the
                        // caller's pr_key.
                        objb = new Hr_Request_Err_Timekeeping(GarreriaMain, false, false, job_tran_id, pr_key);
                    }
                    else if (group_answer == Job_Tran_Group.ANSWER_CONFIRM_DRIVER)
                    {
                        // In the driver group the route-management template loads a Vehicle_Route,
                        // built with one flag. Any other template loads the vehicle registration.
                        if (template_id == AppConst.TemplateReport.ROUTE_MANAGEMENT)
                        {
                            objb = new Vehicle_Route(GarreriaMain, false);
                            if (row != null)
                            {
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                                objb.LoadDataByID(new System.Guid(pr_key));
                            }
                        }
                        else
                        {
                            objb = new Hr_Vm_Register(GarreriaMain, false, false);
                            if (row != null)
                            {
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                                objb.LoadDataByID(new System.Guid(pr_key));
                            }
                        }
                    }
                    else if (group_answer == Job_Tran_Group.ANSWER_CONFIRM_OUTOFWORK)
                    {
                        // The overtime answer group mirrors INCOMPLETE_HOURS: import report for
                        // the overtime import template, Hr_Plan_OverTime_New otherwise.
                        if (template_id == AppConst.TemplateReport.PLAN_OVERTIME_IMPORT_WEB)
                        {
                            if (row != null)
                            {
                                // lấy khóa chính
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                            }
                            objb = new Rpt_Plan_Overtime_Import(GarreriaMain, pr_key);
                        }
                        else
                        {
                            // Đăng ký tăng ca
                            objb = new Hr_Plan_OverTime_New(GarreriaMain, false, false);
                            if (row != null)
                            {
                                // lấy khóa chính
                                pr_key = row[AppConst.FIELD_PR_KEY].ToString();
                                objb.LoadDataByID(new System.Guid(pr_key));
                            }
                        }
                    }
                    else if (group_answer == Job_Tran_Group.ANSWER_CONFIRM_BUSINESS_TRAVEL)
                    {
                        // The business-travel answer group reads the key from IdField, like the
                        // BUSINESS_TRAVEL case, not from FIELD_PR_KEY.
                        objb = new Hr_Business_Travel(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[objb.IdField].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    else if (group_answer == Job_Tran_Group.ANSWER_CONFIRM_MOVE)
                    {
                        // The transfer answer group loads Hr_Employee_Transfer the same way as the
                        // MOVE cases.
                        objb = new Hr_Employee_Transfer(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[objb.IdField].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    else if (group_answer == Job_Tran_Group.ANSWER_CONFIRM_OUTWORK)
                    {
                        // The outwork answer group builds an internal request keyed by IdField,
                        // not the travel objects the OUTWORK case uses.
                        objb = new Emp_Internal_Request(GarreriaMain, false, false);
                        if (row != null)
                        {
                            pr_key = row[objb.IdField].ToString();
                            objb.LoadDataByID(new System.Guid(pr_key));
                        }
                    }
                    // If group_answer matches none of the groups above, objb is still the bare
                    // ObjectBase created at the top of the method.
                    break;
            }
            // The caller gets whichever object was chosen. Whether it holds data depends on the
            // branch: constructor-keyed types can use pr_key without a row, while LoadDataByID
            // types are filled only when a row was given.
            return objb;
        }
    }
}
