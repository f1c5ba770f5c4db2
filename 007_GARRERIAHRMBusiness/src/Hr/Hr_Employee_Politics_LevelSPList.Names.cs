// Names that Hr_Employee_Politics_Level.cs reads as Hr_Employee_Politics_LevelSPList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Politics_LevelSPList
    {
        public const string INDEX_FUNCTION_NAME = "INDEX_FUNCTION_NAME";
        public const string INDEX_PARAMETER_LIST = "INDEX_PARAMETER_LIST";
        public const string INDEX_SECOND_TABLE_NAME = "INDEX_SECOND_TABLE_NAME";
        public const string INDEX_TABLE_NAME = "INDEX_TABLE_NAME";
        public const string SP_LoadEmpty = "SP_LoadEmpty";
        public const string SP_LoadSingle = "SP_LoadSingle";
    }
}
