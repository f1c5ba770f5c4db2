// Names that Pr_Employee_Salary_NS.UpdateAndDelete.cs read as DataSetMaster.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DataSetMaster
    {
        public static class SQLBuilderDBEnum
        {
            public static class Pr_OrganizationEnum
            {
                public static class Pr_Type_ID
                {
                    public const string NVIEN_DV = "NVIEN_DV";
                }
            }
        }
    }
}
