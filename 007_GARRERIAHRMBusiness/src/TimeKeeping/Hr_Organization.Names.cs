// Names that Hr_Compensation_List_Em.cs read as Hr_Organization.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Organization
    {
        public const string TableName = "TableName";
    }
}
