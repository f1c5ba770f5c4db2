// Names that Import_Dm_From_Excel.11.cs reads as HrmSqlObject.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrmSqlObject
    {
        public const string List_Employee_Contract = "List_Employee_Contract";
    }
}
