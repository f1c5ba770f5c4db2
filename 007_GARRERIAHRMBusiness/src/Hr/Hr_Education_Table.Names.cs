// Names that Hr_Employee_Education.cs reads as Hr_Education_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Education_Table
    {
        public const string g_education_name = "g_education_name";
    }
}
