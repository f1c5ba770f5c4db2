// Names that Hr_Employee_View_Quick.LoadEmptyData.cs reads as Hr_20_Org_FunctionCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_20_Org_FunctionCollection
    {
        public const string ORG_FUNCTION_NAME = "ORG_FUNCTION_NAME";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
