// Names that Import_Dm_From_Excel.HrPositionImports.cs reads as SessionClient.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SessionClient
    {
        public const string Hrm_Section_Name = "Hrm_Section_Name";
    }
}
