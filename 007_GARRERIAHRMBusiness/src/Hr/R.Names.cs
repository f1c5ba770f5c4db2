// Names that Hr_Employee_Contract_Exp_View.cs reads as R.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class R
    {
        public const string Alert = "Alert";
        public const string Form_Terminate_Contract = "Form_Terminate_Contract";
        public const string Label = "Label";
        public const string Label_Contract_Evaluated = "Label_Contract_Evaluated";
        public const string Male = "Male";
        public const string None = "None";
    }
}
