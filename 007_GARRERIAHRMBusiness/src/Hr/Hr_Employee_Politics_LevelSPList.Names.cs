// Names that Hr_Employee_Politics_Level.cs reads as Hr_Employee_Politics_LevelSPList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Politics_LevelSPList
    {
        public const int INDEX_FUNCTION_NAME = 0;
        public const int INDEX_PARAMETER_LIST = 0;
        public const int INDEX_SECOND_TABLE_NAME = 0;
        public const int INDEX_TABLE_NAME = 0;
        public const string SP_LoadEmpty = "SP_LoadEmpty";
        public const string SP_LoadSingle = "SP_LoadSingle";
    }
}
