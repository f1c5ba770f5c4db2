// Names that Pr_Employee_Salary_Base.cs read as ErrorCodeCollection.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ErrorCodeCollection
    {
        public const string LOI_KHONG_XAC_DINH = "LOI_KHONG_XAC_DINH";
        public const string LOI_NGAY_EFF = "LOI_NGAY_EFF";
    }
}
