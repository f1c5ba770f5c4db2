// Names that Hr_Employee_Temp_Import.Import_CV_New_Scan.cs reads as Hr_Employee_Temp_HR_Progress.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Temp_HR_Progress
    {

        internal static class MapColumn
        {
            public const string To = "To";
        }
    }
}
