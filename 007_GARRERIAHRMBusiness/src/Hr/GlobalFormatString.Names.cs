// Names that Hr_Employee_View_Quick.LoadFields.cs reads as GlobalFormatString.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GlobalFormatString
    {
        public const string BoolFormat = "";
        public const string DateFormat = "";
        public const string IntegerFormat = "";
        public const string NumericFormat = "";
        public const string StringFormat = "";
    }
}
