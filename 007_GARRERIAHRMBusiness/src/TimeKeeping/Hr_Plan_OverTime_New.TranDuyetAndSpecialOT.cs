/*
 * Builds SQL filter text for listing overtime-plan job transactions for approval, chaining
 * SqlCommand.AND over filters taken from this object's search fields and from on-screen combo
 * boxes. GetConditionGetTranDuyet returns a bare condition whose scope depends on UserType.
 * GetEmployee_Special_OT returns a complete SELECT on the Job_Tran table for the employees in the
 * step's EmployeeSpecial list, or an empty string when the user is not ADMIN or that list is
 * empty. Both read combo values through GARRERIAMain when called, so the search controls must hold
 * their selections before either method runs.
 */
using DevExpress.Xpo.DB;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        /// <summary>
        /// The role filter is chosen by UserType, and the shared filters below are then ANDed onto
        /// it. A UserType other than M or ADMIN gets no role filter at all.
        /// </summary>
        private string GetConditionGetTranDuyet(Job_Step List_job_Step)
        {
            string cdn = string.Empty;
            switch (UserType)
            {
                // cdn is still empty here, so the concatenation leaves just the line-manager
                // clause, matching employees whose LINE_MANAGER is the signed-in employee.
                case Common.Constant.UserTypes.M:
                    // Quản lý duyệt của nhân viên cấp dưới
                    cdn = string.Concat(cdn, SqlCommand.EQUAL(Constant.HR_Employee.LINE_MANAGER, GARRERIAMain.UserInfo.EmployeeId, false));
                    break;
                case Common.Constant.UserTypes.ADMIN:
                    // Admins never see withdrawn or draft transactions, and see only employees
                    // whose organization structure is in the step's listPrOrg.
                    cdn = SqlCommand.AND
                    (
                                   cdn,
                                   SqlCommand.NOTIN(Constant.Job_Tran.STATUS, Job_Tran_Status.WITHDRAW,Job_Tran_Status.DRAFT),
                                   SqlCommand.INN(Constant.HR_Employee.ORGANIZATION_STRUCTURE_ID, Functions.PopulateString(List_job_Step.listPrOrg))
                    );
                    if(!string.IsNullOrEmpty(Org_Id))
                    {
                        // Lọc dữ liệu Group_Id
                        cdn = SqlCommand.AND(cdn, SqlCommand.EQUAL(Constant.Job_Tran.ORGANIZATION_ID, Org_Id, false));
                    }
                    // EmployeeExclude removes specific employees even when their organization is
                    // in listPrOrg.
                    if (!string.IsNullOrEmpty(List_job_Step.EmployeeExclude))
                    {
                        // Loại trừ nhân viên
                        cdn = SqlCommand.AND(cdn,
                            SqlCommand.NOTIN(
                                Constant.HR_Employee.ID,
                                Functions.PopulateString(List_job_Step.EmployeeExclude)
                        ));
                    }
                    // The field only decides whether this filter applies. The compared value is
                    // read from the "Organization_cmb" control at call time.
                    if (!string.IsNullOrEmpty(Organization_Id_Search))
                    {
                        // Tìm kiếm trực tiếp theo Organization_Id
                        cdn = SqlCommand.AND(cdn,
                                SqlCommand.EQUAL(Constant.HR_Employee.ORGANIZATION_STRUCTURE_ID, GARRERIAMain.GetCmbValue("Organization_cmb"), false));
                    }
                    // As with the organization filter, Position_Id_Search only switches the filter
                    // on, and the value comes from the position combo.
                    if (!string.IsNullOrEmpty(Position_Id_Search))
                    {
                        // Tìm kiếm trực tiếp theo Position_Id
                        cdn = SqlCommand.AND(cdn,
                                SqlCommand.EQUAL(Constant.HR_Employee.POSITION_ID, GARRERIAMain.GetCmbValue(Constant.PositionControlId.Position_cmb), false));
                    }
                    break;
            }

            // Lọc trạng thái giao dịch
            if (!string.IsNullOrEmpty(Status))
            {
                // Choosing APPROVED matches four statuses (APPROVED, CHECK, CHECKED and APPROVE),
                // so records still moving through checking show alongside approved ones.
                if (Status.Equals(Job_Tran_Status.APPROVED))
                {
                    cdn = SqlCommand.AND(cdn, SqlCommand.INN
                        (
                            Constant.Job_Tran.STATUS, 
                            Job_Tran_Status.APPROVED,
                            Job_Tran_Status.CHECK,
                            Job_Tran_Status.CHECKED,
                            Job_Tran_Status.APPROVE
                        ));
                }
                else
                {
                    // For any other status, the value compared is read from the status combo, not
                    // from the Status field.
                    cdn = SqlCommand.AND(cdn, SqlCommand.EQUAL(Constant.Job_Tran.STATUS, GARRERIAMain.GetCmbValue(Constant.JobTrans.StatusControlId), false));
                }
            }

            // Lọc dữ liệu Group_Position_Id
            if (!string.IsNullOrEmpty(Group_Position_Id))
            {
                // The group-position value is taken from its combo, and Group_Position_Id only
                // enables the filter.
                cdn = SqlCommand.AND(cdn, SqlCommand.EQUAL(Constant.Job_Tran.GROUP_POSITION_ID, GARRERIAMain.GetCmbValue(Constant.LogControl.GroupPosition), false));
            }

            // Lọc dữ liệu List Pr_Key
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                // An explicit reference-key list replaces the date window, so records outside
                // mDay_Start..mDay_End still match when their key is listed.
                cdn = SqlCommand.AND(cdn, SqlCommand.INN(Constant.Job_Tran.REFERENCE_ID, Functions.PopulateString(ListPrKey)));
            }
            else
            {
                // The range runs from the start of mDay_Start's day to the end of mDay_End's day,
                // so both end dates are fully included.
                cdn = SqlCommand.AND(cdn, SqlCommand.BETWEEN(Constant.Job_Tran.ENTRY_DATE,
                    Functions.ParseDateFullTimeStartDay(mDay_Start),
                    Functions.ParseDateFullTimeEndDay(mDay_End))
                );
            }

            // The extra Condittion text is appended last, after every KEY_SYSTEM token in it is
            // replaced by KEY_SYSTEM_NEW.
            if (this.Condittion.Length > 0)
                cdn = SqlCommand.AND(cdn, this.Condittion.Replace(Constant.Common.KEY_SYSTEM, Constant.Common.KEY_SYSTEM_NEW));
            return cdn;
        }
        /// <summary>
        /// Get nhân viên để Super User duyệt ca                
        /// </summary>
        private string GetEmployee_Special_OT(Job_Step List_job_Step)
        {
            // The filters are built in the same order as in GetConditionGetTranDuyet. The
            // line-manager branch, the listPrOrg restriction and EmployeeExclude are left out, so
            // special employees are matched regardless of organization list.
            string cdn = string.Empty;
            // Non-admin users, and admins whose step has no EmployeeSpecial list, both fall
            // through to the empty string at the end.
            if (UserType == Common.Constant.UserTypes.ADMIN)
            {
                if (!string.IsNullOrEmpty(List_job_Step.EmployeeSpecial))
                {
                    cdn = SqlCommand.AND(cdn,
                                                SqlCommand.NOTIN(Constant.Job_Tran.STATUS, Job_Tran_Status.WITHDRAW,Job_Tran_Status.DRAFT)
                                                );
                    if (!string.IsNullOrEmpty(Org_Id))
                    {
                        // Lọc dữ liệu Group_Id
                        cdn = SqlCommand.AND(cdn, SqlCommand.EQUAL(Constant.Job_Tran.ORGANIZATION_ID, Org_Id, false));
                    }

                    if (!string.IsNullOrEmpty(Organization_Id_Search))
                    {
                        // Tìm kiếm trực tiếp theo Organization_Id
                        cdn = SqlCommand.AND(cdn,
                                SqlCommand.EQUAL(Constant.HR_Employee.ORGANIZATION_STRUCTURE_ID, GARRERIAMain.GetCmbValue("Organization_cmb"), false));
                    }

                    if (!string.IsNullOrEmpty(Position_Id_Search))
                    {
                        // Tìm kiếm trực tiếp theo Position_Id
                        cdn = SqlCommand.AND(cdn,
                                SqlCommand.EQUAL(Constant.HR_Employee.POSITION_ID, GARRERIAMain.GetCmbValue(Constant.PositionControlId.Position_cmb), false));
                    }
                    // The status handling is the same as in GetConditionGetTranDuyet: APPROVED
                    // widens to four statuses, and any other value is read from the status combo.
                    if (!string.IsNullOrEmpty(Status))
                    {
                        if (Status.Equals(Job_Tran_Status.APPROVED))
                        {
                            cdn = SqlCommand.AND(cdn, SqlCommand.INN
                            (
                                Constant.Job_Tran.STATUS,
                                Job_Tran_Status.APPROVED,
                                Job_Tran_Status.CHECK,
                                Job_Tran_Status.CHECKED,
                                Job_Tran_Status.APPROVE
                            )
                            );
                        }
                        else
                        {
                            cdn = SqlCommand.AND(cdn, SqlCommand.EQUAL(Constant.Job_Tran.STATUS, GARRERIAMain.GetCmbValue(Constant.JobTrans.StatusControlId), false));
                        }

                    }


                    if (!string.IsNullOrEmpty(Group_Position_Id))
                    {
                        cdn = SqlCommand.AND(cdn, SqlCommand.EQUAL(Constant.Job_Tran.GROUP_POSITION_ID, GARRERIAMain.GetCmbValue(Constant.LogControl.GroupPosition), false));
                    }
                    // A listed reference key again overrides the entry-date window.
                    if (!string.IsNullOrEmpty(ListPrKey))
                    {
                        cdn = SqlCommand.AND(cdn, SqlCommand.INN(Constant.Job_Tran.REFERENCE_ID, Functions.PopulateString(ListPrKey)));
                    }
                    else
                    {
                        cdn = SqlCommand.AND(cdn, SqlCommand.BETWEEN(Constant.Job_Tran.ENTRY_DATE,
                            Functions.ParseDateFullTimeStartDay(mDay_Start),
                            Functions.ParseDateFullTimeEndDay(mDay_End))
                        );
                    }

                    if (this.Condittion.Length > 0)
                        cdn = SqlCommand.AND(cdn, this.Condittion.Replace(Constant.Common.KEY_SYSTEM, Constant.Common.KEY_SYSTEM_NEW));

                    // Unlike GetConditionGetTranDuyet, this branch returns a whole SELECT
                    // statement. The employee-ID IN clause is placed first, then ANDed with the
                    // accumulated filters.
                    return SqlCommand.SELECT(Constant.Job_Tran.TABLE_NAME, string.Empty,
                                SqlCommand.AND(
                                    SqlCommand.INN(
                                        Constant.HR_Employee.ID,
                                        Functions.PopulateString(List_job_Step.EmployeeSpecial)
                                    ),
                                    cdn));
                }
            }
            // An empty string tells the caller that no special-employee query applies.
            return string.Empty;
        }
    }
}
