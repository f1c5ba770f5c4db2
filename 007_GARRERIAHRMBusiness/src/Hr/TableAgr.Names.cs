// Names that Hr_Register_Records.cs reads as TableAgr.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableAgr
    {
        public const string Hr_Register_Records = "Hr_Register_Records";
        public const string Hr_Staff_Mobility = "Hr_Staff_Mobility";
        public const string Sys_Company = "Sys_Company";
    }
}
