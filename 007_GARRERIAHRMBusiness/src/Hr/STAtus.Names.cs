// Names that Import_Dm_From_Excel.EmployeeLevelAndCareer.cs reads as STAtus.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class STAtus
    {
        public const string STATUS_COL = "STATUS_COL";
    }
}
