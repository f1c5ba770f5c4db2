// Names that Hr_Employee_Education.cs reads as Hr_School_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_School_Table
    {
        public const string g_School_Code_Length = "g_School_Code_Length";
    }
}
