// Names that Hr_Compensation_List_Em.cs read as Pr_Organization.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Pr_Organization
    {
        public const string TableName = "TableName";
    }
}
