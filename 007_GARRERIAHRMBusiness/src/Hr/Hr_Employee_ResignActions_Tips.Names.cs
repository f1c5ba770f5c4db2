// Names that Hr_Employee_Education.cs reads as Hr_Employee_ResignActions_Tips.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_ResignActions_Tips
    {
        public const string g_education_specialization_codeLength = "g_education_specialization_codeLength";
        public const string g_school_codeLength = "g_school_codeLength";
    }
}
