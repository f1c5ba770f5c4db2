// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Districts.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Districts
    {
        public const string FC_ID = "ID";
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
