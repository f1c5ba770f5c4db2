// Table names that Hr_Employee_Payment_Ins.cs and Hr_Insurance_History_View.cs read as TableName.X
// (qualified there as SI.TableName.X, since ObjectBase's TableName property hides the simple name).
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class TableName
    {
        public const string HrEmployPaymentHistory = "hr_employ_payment_history";
        public const string HrEmployee = "hr_employee";
        public const string HrEmployeeContract = "hr_employee_contract";
        public const string HrEmployeeKind = "hr_employee_kind";
        public const string HrEmployeePaymentIns = "hr_employee_payment_ins";
        public const string HrEmployeeWorkHistory = "hr_employee_work_history";
        public const string HrHolDays = "hr_hol_days";
        public const string HrPaymentReasonType = "hr_payment_reason_type";
        public const string HrProfessionalType = "hr_professional_type";
        public const string HrRelationship = "hr_relationship";
        public const string HrVowCodeHistory = "hr_vow_code_history";
        public const string SiInsOrganization = "si_ins_organization";
        public const string WorkType = "work_type";
        /// <summary>The DataSet table Hr_Insurance_History_View loads its history rows into.</summary>
        public const string TABLE = "TABLE";
    }
}
