// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as Dm_HR_Job_Title.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_HR_Job_Title
    {
        public const string ID_DEFAULT = "ID_DEFAULT";
    }
}
