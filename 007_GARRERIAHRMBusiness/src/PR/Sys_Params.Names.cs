// Names that Pr_Salary_Functions.cs read as Sys_Params.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Sys_Params
    {
        public const string AutoCreateUserOnGenPaySlip = "AutoCreateUserOnGenPaySlip";
        public const string SettingUserPassDefault = "SettingUserPassDefault";
        public const string UserPaySLipChangePasswordType = "UserPaySLipChangePasswordType";
        public const string UserPaySLipChangePasswordTypeOnByDefaultPass = "UserPaySLipChangePasswordTypeOnByDefaultPass";
    }
}
