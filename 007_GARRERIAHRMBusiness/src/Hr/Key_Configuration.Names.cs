// Names that Hr_Employee_Travel_Bussiness.cs reads as Key_Configuration.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Key_Configuration
    {
        public const string MAXIMUM_NUMBER_DX = "MAXIMUM_NUMBER_DX";
        public const string REQUEST_BY_DAY = "REQUEST_BY_DAY";
    }
}
