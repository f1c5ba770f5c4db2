using GARRERIA.Base.Utilities;

// More members the pieces of BI_Data use and no piece of the first commit declares (BI_Data.LoadDataBiHrmSummary.cs read
// PopulateString and its row titles through two `using static` classes that no file defines).
namespace GARRERIA.HRMBusiness.Common
{
    partial class BI_Data
    {
        // The parameter names the queries of BI_Data.RecruitmentData.cs bind (@DayStart, @DayEnd in their text).
        private const string _DayStart = "DayStart";
        private const string _DayEnd = "DayEnd";

        // Row and column titles read from the packed texts (not in the tree): they read as empty.
        private string title_Number_Employee = string.Empty;
        private string title_Number_Employee_Male = string.Empty;
        private string title_Number_Employee_Female = string.Empty;
        private string title_Male = string.Empty;
        private string title_Female = string.Empty;
        private string title_Other = string.Empty;
        private string Org_Total = string.Empty;
        private string TitleQL = string.Empty;
        private string TitleCNV = string.Empty;
        private string TitleNgayLVCNV = string.Empty;
        private string TitleTotal = string.Empty;
        private string TitleLuongTBQL = string.Empty;
        private string TitleLuongTBCNV = string.Empty;
        private string TitleLuongTB = string.Empty;
        private string TitleTyleQL = string.Empty;
        private string TitleTyleCNV = string.Empty;
        private string TitleMonth = string.Empty;

        private static string PopulateString(string value)
        {
            return Functions.PopulateString(value);
        }
    }
}
