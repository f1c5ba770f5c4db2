// Names that Dg_Device_Organization.cs, Dg_Shift_Work.cs read as SqlNames.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlNames
    {
        public const string GetAll_Data_With_Organization = "GetAll_Data_With_Organization";
    }
}
