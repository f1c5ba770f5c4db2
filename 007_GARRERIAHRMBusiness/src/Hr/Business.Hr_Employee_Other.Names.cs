// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as GARRERIA.Base.Business.Hr_Employee_Other.X.
namespace GARRERIA.Base.Business
{
    internal static class Hr_Employee_Other
    {
        public const string FLD_ENROLL_NUMBER = "ENROLL_NUMBER";
        public const string FLD_GENDER = "GENDER";
        public const string FLD_PERSONAL_ID = "PERSONAL_ID";
    }
}
