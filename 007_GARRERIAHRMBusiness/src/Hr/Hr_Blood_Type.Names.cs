// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Blood_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Blood_Type
    {
        public const string BG_TABLE_NAME = "BG_TABLE_NAME";
        public const string FC_ID = "ID";
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
