// Names that Hr_Employee_View_Quick.LoadEmptyData.cs reads as Hr_21_PositionCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_21_PositionCollection
    {
        public const string FIELD_ORG_FUNCTION_ID = "ORG_FUNCTION_ID";
        public const string POSITION_NAME = "POSITION_NAME";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
