// Names that Hr_Employee_Education.cs reads as Hr_Education_Specialization_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Education_Specialization_Table
    {
        public const int g_Education_Specialization_Code_Length = int.MaxValue; // the code length the lookup table allows: none is known, so none is refused
        public const string g_education_specialization_name = "g_education_specialization_name";
    }
}
