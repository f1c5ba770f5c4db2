// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Employee_Level_View.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Level_View
    {
        public const string FC_ID = "ID";
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
