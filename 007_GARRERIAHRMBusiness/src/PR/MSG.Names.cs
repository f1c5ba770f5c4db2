// Names that Pr_Employee_Salary_NS.DefaultsPitAndImport.cs read as MSG.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class MSG
    {
        public const string STATUS_REJECTED = "STATUS_REJECTED";
        public const string STT = "STT";
    }
}
