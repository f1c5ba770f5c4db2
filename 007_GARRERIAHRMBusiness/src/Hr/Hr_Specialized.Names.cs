// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Specialized.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Specialized
    {
        public const string FC_ID = "ID";
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
