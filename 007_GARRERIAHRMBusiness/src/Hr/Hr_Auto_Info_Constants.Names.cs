// Names that Hr_Employee_Info_Extend.cs reads as Hr_Auto_Info_Constants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Auto_Info_Constants
    {
        public const string SQL_STRING = "";
        public const string TABLE_NAME_01 = "TABLE_NAME_01";
        public const string TABLE_NAME_02 = "TABLE_NAME_02";
        public const string TABLE_NAME_03 = "TABLE_NAME_03";
        public const string TABLE_NAME_04 = "TABLE_NAME_04";
        public const string TABLE_NAME_05 = "TABLE_NAME_05";
        public const string TABLE_NAME_06 = "TABLE_NAME_06";
        public const string TABLE_NAME_07 = "TABLE_NAME_07";
        public const string TABLE_NAME_08 = "TABLE_NAME_08";
        public const string TABLE_NAME_09 = "TABLE_NAME_09";
        public const string TABLE_NAME_10 = "TABLE_NAME_10";
        public const string TABLE_NAME_11 = "TABLE_NAME_11";
        public const string TABLE_NAME_12 = "TABLE_NAME_12";
        public const string TABLE_NAME_13 = "TABLE_NAME_13";
        public const string TABLE_NAME_14 = "TABLE_NAME_14";
        public const string TABLE_NAME_15 = "TABLE_NAME_15";
        public const string TABLE_NAME_16 = "TABLE_NAME_16";
        public const string TABLE_NAME_17 = "TABLE_NAME_17";
        public const string TABLE_NAME_18 = "TABLE_NAME_18";
        public const string TABLE_NAME_19 = "TABLE_NAME_19";
        public const string TABLE_NAME_20 = "TABLE_NAME_20";
        public const string TYPE = "TYPE";
    }
}
