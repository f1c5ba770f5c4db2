// Names that Pr_Employee_Salary_V1.UpdateAllColumn.cs, Pr_Employee_Salary_Eva_N.SalaryLookups.cs read as PrConst.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrConst
    {
        public const string C_AAU = "C_AAU";
        public const string C_ACV = "C_ACV";
        public const string C_ADAU = "C_ADAU";
        public const string C_FIELD_PREFIX_REPORT_IN_MONTH = "C_FIELD_PREFIX_REPORT_IN_MONTH";
        public const string C_FIELD_VNDATE_PREFIX = "C_FIELD_VNDATE_PREFIX";
        public const string C_GROUP_PAY_EXPRESSION = "C_GROUP_PAY_EXPRESSION";
        public const string C_TEMP = "C_TEMP";
        public const string C_YesNoType_Yes = "C_YesNoType_Yes";
        public const string DATATYPE_DOUBLE = "DATATYPE_DOUBLE";
        public const string DATATYPE_INT = "DATATYPE_INT";
        public const string EMP_ID = "EMP_ID";
        public const string EMP_LEAVE = "EMP_LEAVE";
        public const string EMP_OT_MAX = "EMP_OT_MAX";
        public const string EMP_OT_OCCURRENCE = "EMP_OT_OCCURRENCE";
        public const string EMP_SALARY_DETAIL = "EMP_SALARY_DETAIL";
        public const string EMP_SENIORITY = "EMP_SENIORITY";
        public const string JOB_GRADE = "JOB_GRADE";
        public const string PR_EMP_SAL = "PR_EMP_SAL";
        public const string SENIORITY = "SENIORITY";
        public const string SQL_PAID_INS_1 = "";
        public const string SQL_PAID_INS_2 = "";
        public const string SQL_PAID_INS_3 = "";
        public const string SQL_PAID_INS_4 = "";
        public const string TMP_TABLE = "TMP_TABLE";
        public const string TRANTYPE = "TRANTYPE";
    }
}
