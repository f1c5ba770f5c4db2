// Names that Hrm_Bi_Chart.cs reads as Config.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Config
    {
        public const string SQLSPLIT = "";
    }
}
