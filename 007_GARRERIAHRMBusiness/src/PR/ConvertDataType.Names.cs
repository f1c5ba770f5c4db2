// Names that Hr_Employee_Mapping_Pr_Detail.cs read as ConvertDataType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ConvertDataType
    {
        public const string Load = "Load";
    }
}
