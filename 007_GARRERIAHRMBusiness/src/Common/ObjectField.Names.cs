// Names that Json_Data.ObjectBaseConversion.cs reads as ObjectField.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class ObjectField
    {
        public const string DT_TRANSACTION = "DT_TRANSACTION";
        public const string FR_KEY = "FR_KEY";
        public const string FR_LANGUAGE = "FR_LANGUAGE";
        public const string FT_LANGUAGE = "FT_LANGUAGE";
        public const string HR_POSITION_ID_APPROVAL = "HR_POSITION_ID_APPROVAL";
        public const string HR_POSITION_ID_CHECK = "HR_POSITION_ID_CHECK";
        public const string IS_WIN = "IS_WIN";
        public const string JSON_DATA = "JSON_DATA";
        public const string RECRUITMENT_ID = "RECRUITMENT_ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
