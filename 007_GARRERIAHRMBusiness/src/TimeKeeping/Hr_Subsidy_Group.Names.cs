// Names that Hr_Compensation_List_Em.cs read as Hr_Subsidy_Group.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Subsidy_Group
    {
        public const string TableName = "TableName";
    }
}
