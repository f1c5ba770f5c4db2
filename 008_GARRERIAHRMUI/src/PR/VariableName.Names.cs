// System-variable ids that Rpt_Pr_Employee_Salary_Base_NS.cs reads as VariableName.X (each its own name).
namespace GARRERIA.HRMUI.PR
{
    internal static class VariableName
    {
        public const string ReportAddress = "ReportAddress";
        public const string ReportAddress2 = "ReportAddress2";
        public const string ReportAddress3 = "ReportAddress3";
        public const string ReportEmail = "ReportEmail";
        public const string ReportEmail2 = "ReportEmail2";
        public const string ReportFooterSign = "ReportFooterSign";
        public const string ReportFooterSign2 = "ReportFooterSign2";
        public const string ReportPhone = "ReportPhone";
        public const string ReportPhone2 = "ReportPhone2";
        public const string WebAdress = "WebAdress";
    }
}
