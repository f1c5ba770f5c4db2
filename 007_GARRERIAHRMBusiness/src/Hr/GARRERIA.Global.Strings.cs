// The message ids that Hr_Employee_Leave_About_Web.10.cs raises as GARRERIA.Global.Strings.Error.X: each id is
// its own name (the message text comes from the messages of the database).
namespace GARRERIA.Global
{
    public static partial class Strings
    {
        public static partial class Error
        {
            public const string Leave_Date_Not_SpecialLeave = "Leave_Date_Not_SpecialLeave";
            public const string Max_Leave_SpecialLeave = "Max_Leave_SpecialLeave";
        }
    }
}
