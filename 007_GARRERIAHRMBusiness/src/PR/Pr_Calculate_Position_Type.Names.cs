// Names that the callers read as Pr_Calculate_Position_Type.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Calculate_Position_Type
    {
        public const string CHECKBOX = "CHECKBOX";
        public const string EXPRESSION = "EXPRESSION";
        public const string SUBTOTAL = "SUBTOTAL";
        public const string SWITCH = "SWITCH";
        public const string SWITCH_EX = "SWITCH_EX";
    }
}
