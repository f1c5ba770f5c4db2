// Names that Hr_Register_Records.cs reads as Sys_CompanyFields.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Sys_CompanyFields
    {
        public const string _Company_ID = "_Company_ID";
    }
}
