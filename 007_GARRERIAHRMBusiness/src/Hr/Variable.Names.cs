// Names that Import_Dm_From_Excel.Import_From_Table.cs reads as Variable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Variable
    {
        public const string ColVerDm_Employee = "ColVerDm_Employee";
        public const string Table_Dm_Employee = "Table_Dm_Employee";
    }
}
