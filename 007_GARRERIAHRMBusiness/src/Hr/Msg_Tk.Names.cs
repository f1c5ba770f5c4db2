// Names that Hr_Employee_Contract_Exp_View.cs reads as Msg_Tk.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Msg_Tk
    {
        public const string FEMALE = "FEMALE";
        public const string MALE = "MALE";
    }
}
