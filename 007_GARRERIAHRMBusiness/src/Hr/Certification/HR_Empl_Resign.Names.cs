// Names that Rpt_Hr_Employee_Matrix.cs reads as HR_Empl_Resign.X.
namespace GARRERIA.HRMBusiness.Hr.Certification
{
    internal static class HR_Empl_Resign
    {
        public const string Str_title_name = "Str_title_name";
    }
}
