// Names that Import_Dm_From_Excel.Import_Update_hr_employee_contract.cs reads as STT_App_Language.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class STT_App_Language
    {
        public const string EN = "EN";
        public const string VI = "VI";
    }
}
