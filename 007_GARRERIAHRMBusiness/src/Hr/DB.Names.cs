// Names that Import_Dm_From_Excel.ImportEmp.cs reads as DB.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DB
    {
        public const string GARRERIAMain = "GARRERIAMain";
    }
}
