// Names that Hr_Employee_Leave_About_Web.10.cs reads as GARRERIA.Global.Strings.X.
namespace GARRERIA.Global
{
    internal static class Strings
    {
        internal static class Error
        {
            public const string Leave_Date_Not_SpecialLeave = "Leave_Date_Not_SpecialLeave";
            public const string Max_Leave_SpecialLeave = "Max_Leave_SpecialLeave";
        }
    }
}
