// Names that Hr_Employee_View_Quick.LoadEmptyData.cs reads as Hr_12_CategoryCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_12_CategoryCollection
    {
        public const string FIELD_Hr_Category_ID = "Hr_Category_ID";
        public const string FIELD_Name = "Name";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
