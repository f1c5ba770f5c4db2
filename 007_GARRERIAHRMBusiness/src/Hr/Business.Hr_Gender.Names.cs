// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as GARRERIA.Base.Business.Hr_Gender.X.
namespace GARRERIA.Base.Business
{
    internal static class Hr_Gender
    {
        public const string ID_FEMALE = "ID_FEMALE";
        public const string ID_MALE = "ID_MALE";
    }
}
