// Names that Hr_Employee_Leave_About_Web.10.cs reads as Formatter.X.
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
