// Names that Hr_Employee_Temp_Import.DataRulesImport.cs reads as Hr_List_Fee_Allowance_Info.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_List_Fee_Allowance_Info
    {
        public const string P_FROM_DATE = "P_FROM_DATE";
    }
}
