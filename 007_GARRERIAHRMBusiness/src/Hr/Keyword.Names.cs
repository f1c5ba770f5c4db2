// Names that Hr_Employee_Sign.cs reads as Keyword.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Keyword
    {
        public const string SQL_SELECT_SIMPLE = "";
    }
}
