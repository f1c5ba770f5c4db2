// Names that callers read as Crm_Customer_Support.X.
namespace GARRERIA.HRMBusiness.CRM
{
    partial class Crm_Customer_Support
    {
        public const string CAT_STATUS_FIELDS = "CAT_STATUS_FIELDS";
        public const string CONTENTDONE = "CONTENTDONE";
        public const string CORPORATENAME = "CORPORATENAME";
        public const string CREATEDBY = "CREATEDBY";
        public const string CREATEDDATE = "CREATEDDATE";
        public const string CRM_CUSTOMER_FIELDS = "CRM_CUSTOMER_FIELDS";
        public const string CUSTOMERID = "CUSTOMERID";
        public const string CUSTOMERSUPPORTID = "CUSTOMERSUPPORTID";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string EMPLOYEECODE = "EMPLOYEECODE";
        public const string EMPLOYEEID = "EMPLOYEEID";
        public const string EXCLUDEDFIELDLIST = "EXCLUDEDFIELDLIST";
        public const string FINISHTIME = "FINISHTIME";
        public const string HRM_EMPLOYEE_FIELDS = "HRM_EMPLOYEE_FIELDS";
        public const string INTERACTIONRESULTS = "INTERACTIONRESULTS";
        public const string ISREPORT = "ISREPORT";
        public const string LOOKUP_CONDITION = "LOOKUP_CONDITION";
        public const string NOTE = "NOTE";
        public const string REQUESTCONTENT = "REQUESTCONTENT";
        public const string SERVICEREQUIREMENTS = "SERVICEREQUIREMENTS";
        public const string STARTTIME = "STARTTIME";
        public const string STATUS = "STATUS";
        public const string TABLE = "TABLE";
        public const string UPDATEDBY = "UPDATEDBY";
        public const string UPDATEDDATE = "UPDATEDDATE";
    }
}
