// Names that Hr_Employee_Education.cs reads as Fixs_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Fixs_Table
    {
        public const int g_Numerical_One = 1;
        public const int g_Numerical_Zero = 0;
        public const string g_VR_Enter = "g_VR_Enter";
    }
}
