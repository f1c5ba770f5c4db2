// Names that Hr_Employee_History.cs reads as FieldConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldConstants
    {
        public const string AMOUNTHOUSING = "AMOUNTHOUSING";
        public const string AMOUNTSIGNINGJOB = "AMOUNTSIGNINGJOB";
        public const string CREATEDBY = "CREATEDBY";
        public const string CREATEDDATE = "CREATEDDATE";
        public const string DOCUMENT_DESC = "DOCUMENT_DESC";
        public const string DOCUMENT_ID = "DOCUMENT_ID";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FROMDATE = "FROMDATE";
        public const string ISCALCULATELOSTCASH = "ISCALCULATELOSTCASH";
        public const string ISDELETED = "ISDELETED";
        public const string LEVELORDER = "LEVELORDER";
        public const string MODIFIEDBY = "MODIFIEDBY";
        public const string MODIFIEDDATE = "MODIFIEDDATE";
        public const string NAME = "NAME";
        public const string NOTE = "NOTE";
        public const string NOTECONTRACT = "NOTECONTRACT";
        public const string OFFICIALDATE = "OFFICIALDATE";
        public const string PAYROLL_ID = "PAYROLL_ID";
        public const string POSITION_ID = "POSITION_ID";
        public const string QUITDATE = "QUITDATE";
        public const string QUITSTATUS = "QUITSTATUS";
        public const string REASONDELETE = "REASONDELETE";
        public const string SALARY = "SALARY";
        public const string SALARYFACTOR = "SALARYFACTOR";
        public const string TODATE = "TODATE";
    }
}
