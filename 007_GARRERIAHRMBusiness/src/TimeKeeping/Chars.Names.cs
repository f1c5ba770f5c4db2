// Names that Hr_Plan_Overtime_List_Employee.cs read as Chars.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Chars
    {
        public const string CloseBracket = "CloseBracket";
    }
}
