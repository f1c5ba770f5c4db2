// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Org_Marital_Status.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Org_Marital_Status
    {
        public const string BG_TABLE_NAME = "BG_TABLE_NAME";
        public const string FC_ID = "ID";
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
