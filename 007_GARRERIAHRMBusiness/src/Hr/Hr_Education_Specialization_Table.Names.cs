// Names that Hr_Employee_Education.cs reads as Hr_Education_Specialization_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Education_Specialization_Table
    {
        public const string g_Education_Specialization_Code_Length = "g_Education_Specialization_Code_Length";
        public const string g_education_specialization_name = "g_education_specialization_name";
    }
}
