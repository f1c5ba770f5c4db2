// Names that Hr_Employee_History.cs reads as SqlTemplate.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlTemplate
    {
        public const string HummanResources_LoadDataADOWithFilter_amsamp001Condition = "HummanResources_LoadDataADOWithFilter_amsamp001Condition";
        public const string HummanResources_LoadDataADO_amsamp001 = "HummanResources_LoadDataADO_amsamp001";
    }
}
