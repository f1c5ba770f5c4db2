// Names that Hr_Employee_Situation_Month.cs read as Pr_Hr_Organization.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Pr_Hr_Organization
    {
        public const string DEFAULT_WHERE = "";
        public const string FIELDS = "FIELDS";
    }
}
