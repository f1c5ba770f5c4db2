/*
 * Ties this business object to the Hr_Employee_Task_Assign name through its ObjectBase base and
 * picks the permission constant it uses. Every constructor hands the main object and that name to
 * the base, may run LoadData, then always runs LoadFields, so field setup happens even when no
 * data is loaded. The public fields hold filter and option state for the instance.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using System;
using System.Web;
using System.Net.Mail;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.OfficeManagement;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {
        #region Khai báo
        /// <summary>
        /// These related objects are not assigned in the code shown here, so they start as null.
        /// </summary>
        Job_Transaction m_Job_Transaction;
        Hr_Employee_Task_Assign_Gantt m_Hr_Employee_Task_Assign_Gantt;
        Hr_Employee_Task_Assign_Detail m_Hr_Employee_Task_Assign_Detail;
        Job_Tran_File_Attach m_Job_Tran_File_Attach;
        #endregion
        public bool isViewAll;
        public bool isAutoTask;
        public bool isPrOrgFilter;
        public string projectId = string.Empty;
        public string leaderId = string.Empty;
        public DateTime StartDate;
        public DateTime EndDate;
        public string GroupProjectId = string.Empty;
        public string type_plan = string.Empty;
        public string type_display = string.Empty;
        public string pr_ord_id = string.Empty;
        public string Assign_Em = string.Empty;
        public bool isDelete;
        /// <summary>
        /// This starts as an empty list, so paths can be added without a null check.
        /// </summary>
        public List<string> FilePath = new List<string>();
        public bool istreelist;
        /// <summary>
        /// This holds Guid.Empty until it is assigned.
        /// </summary>
        public Guid KEY;

        public Hr_Employee_Task_Assign(GARRERIAMain garreRiaMain) : base(garreRiaMain, "Hr_Employee_Task_Assign")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, only LoadFields runs and LoadData is skipped.
        /// </summary>
        public Hr_Employee_Task_Assign(GARRERIAMain garreRiaMain, bool isempty) : base(garreRiaMain, "Hr_Employee_Task_Assign")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// This works like the two-argument form but also passes nodanhmuc to the base constructor.
        /// </summary>
        public Hr_Employee_Task_Assign(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Hr_Employee_Task_Assign", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void SetRole()
        {
            // Only one of the two role fields is set on each call, depending on whether the new
            // security mode is on.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_TASK_ASSIGN;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_TASK_ASSIGN;
            }
        }
    }
}
