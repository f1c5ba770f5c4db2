// Names that Hr_Employee_Temp_Import.DataRulesImport.cs reads as GARRERIAFieldType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAFieldType
    {
        public const string SysVar = "SysVar";
    }
}
