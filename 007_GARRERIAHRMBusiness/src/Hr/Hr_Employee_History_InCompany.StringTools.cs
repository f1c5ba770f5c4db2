// StringTools.ConvertToYearMonthDay, which Hr_Employee_History_InCompany.cs calls: a period given in months
// (and extra days) written as years, months and days in figures.
namespace GARRERIA.HRMBusiness.HR
{
    internal static partial class StringTools
    {
        public static string ConvertToYearMonthDay(decimal months, int days)
        {
            int total = (int)months;
            return string.Format("{0}/{1}/{2}", total / 12, total % 12, days);
        }
    }
}
