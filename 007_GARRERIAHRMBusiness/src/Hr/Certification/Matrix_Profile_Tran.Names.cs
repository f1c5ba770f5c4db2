// Names that Rpt_Hr_Employee_Matrix.cs reads as Matrix_Profile_Tran.X.
namespace GARRERIA.HRMBusiness.Hr.Certification
{
    internal static class Matrix_Profile_Tran
    {
        public const string Str_Confirmation_State = "Str_Confirmation_State";
    }
}
