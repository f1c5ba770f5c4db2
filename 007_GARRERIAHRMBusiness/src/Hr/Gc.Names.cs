// Names that Hr_Register_Records.cs reads as Gc.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Gc
    {
        public const string ALL = "ALL";
        public const string TBDctvd = "TBDctvd";
        public const string TBDnVo = "TBDnVo";
        public const string TBDsdxtc = "TBDsdxtc";
        public const string TBDsuxth = "TBDsuxth";
        public const string TBDxNV = "TBDxNV";
    }
}
