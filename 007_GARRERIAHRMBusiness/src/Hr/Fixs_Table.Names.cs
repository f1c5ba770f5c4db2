// Names that Hr_Employee_Education.cs reads as Fixs_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Fixs_Table
    {
        public const string g_Numerical_One = "g_Numerical_One";
        public const string g_Numerical_Zero = "g_Numerical_Zero";
        public const string g_VR_Enter = "g_VR_Enter";
    }
}
