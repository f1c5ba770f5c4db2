// Names that Pr_Item_Output.CalculateNewSalary.cs read as SALARY_TYPE.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class SALARY_TYPE
    {
        public const string TINH_LUONG_KHONG_DON_GIA = "TINH_LUONG_KHONG_DON_GIA";
    }
}
