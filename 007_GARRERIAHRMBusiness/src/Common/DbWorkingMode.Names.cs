// Names that Json_Data.5.cs reads as DbWorkingMode.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class DbWorkingMode
    {
        public const string ERP = "ERP";
        public const string Offline = "Offline";
    }
}
