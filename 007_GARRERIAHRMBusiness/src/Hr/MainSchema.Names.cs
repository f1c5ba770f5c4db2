// Names that Hr_Sign_Type_EContract.cs reads as MainSchema.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MainSchema
    {
        public const string TableInfo = "TableInfo";
    }
}
