// Names that Hr_Employee_Leave_About_Web.CheckReasonSetup.cs reads as Formatter.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Formatter
    {

        internal static class Format
        {
            public const string Date = "Date";
        }
    }
}
