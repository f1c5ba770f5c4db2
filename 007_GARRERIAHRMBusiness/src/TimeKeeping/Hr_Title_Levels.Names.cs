// Names that Hr_Compensation_List_Em.cs read as Hr_Title_Levels.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Title_Levels
    {
        public const string TableName = "TableName";
    }
}
