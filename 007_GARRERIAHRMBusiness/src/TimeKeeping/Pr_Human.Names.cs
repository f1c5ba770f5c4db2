// Names that Hr_Compensation_List_Em.cs read as Pr_Human.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Pr_Human
    {
        public const string TableName = "TableName";
    }
}
