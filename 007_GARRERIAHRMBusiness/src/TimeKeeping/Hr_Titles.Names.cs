// Names that Hr_Compensation_List_Em.cs read as Hr_Titles.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Titles
    {
        public const string TableName = "TableName";
    }
}
