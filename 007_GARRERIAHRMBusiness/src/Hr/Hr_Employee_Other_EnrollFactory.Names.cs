// Names that Hr_Employee_Other_Enroll.cs reads as Hr_Employee_Other_EnrollFactory.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Other_EnrollFactory
    {
        public const string SELECT_BY_ID = "";
        public const string SELECT_EMPTY_ALL = "";
    }
}
