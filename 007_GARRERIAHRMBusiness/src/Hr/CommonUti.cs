// Hr_Employee_View_Quick.LoadFields.cs names its numbered columns with CommonUti.ConcatString(name, number).
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommonUti
    {
        public static string ConcatString(string name, string number) { return name + number; }
    }
}
