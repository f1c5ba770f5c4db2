/*
 * Holds public filter and display fields for an ObjectBase bound to the FTSHRM domain; the
 * constructor stores the organization filter, then calls LoadData and LoadFields, so creating the
 * object also loads it.
 */
#pragma warning disable CS0108, CS1591
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Priority : ObjectBase
    {
        public bool isShowNew = false;
        public string URL;
        public string mOrganizationFilter;
        private string mInternalValue;
        public bool IsManage;
        public string employee_id;
        /// <summary>
        /// Day_Start and Day_End stay DateTime.MinValue until assigned, since the constructor never
        /// sets them.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        public bool IsApprovalWeb;
        public string Datefilter;
        public bool diff_cancel;
        public bool diff_approved;
        public int IsShowByStep;
        public int IsNotShowByStep;

        public Hr_Employee_Priority(GARRERIAMain ftsmain): base(ftsmain, MainDomainName.FTSHRM)
        {
            // Assigned before LoadData and LoadFields, so the field already holds its value during
            // both calls.
            this.mOrganizationFilter = this.GetOrganizationFilter();
            this.LoadData();
            this.LoadFields();
        }
    }
}
#pragma warning restore CS0108, CS1591
