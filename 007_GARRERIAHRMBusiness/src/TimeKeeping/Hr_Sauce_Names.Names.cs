// Names that Hr_Compensation_List_Em.cs read as Hr_Sauce_Names.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Sauce_Names
    {
        public const string TableName = "TableName";
    }
}
