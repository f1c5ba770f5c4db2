// Names that Hr_Employee_Infor.CheckBusinessRules.cs reads as GARRERIASystemVariable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIASystemVariable
    {
        public const string SoNamLaMViec = "SoNamLaMViec";
        public const string TUDONGSUAHOTEN = "TUDONGSUAHOTEN";
    }
}
