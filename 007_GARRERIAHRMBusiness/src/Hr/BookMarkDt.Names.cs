// Names that Hr_Profile_Exit.cs reads as BookMarkDt.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class BookMarkDt
    {
        public const string Fr_Key_Json = "Fr_Key_Json";
        public const string IS_FOREIGN = "IS_FOREIGN";
        public const string Is_Foreign = "Is_Foreign";
        public const string TableName = "TableName";
    }
}
