// Names that Dm_Travel_Business_Destination.cs, Dm_Tree_Position.cs read as HRTables.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRTables
    {
        public const string DM_CONTROL_LIST = "DM_CONTROL_LIST";
        public const string DM_TRAVEL_BUSINESS_DESTINATION = "DM_TRAVEL_BUSINESS_DESTINATION";
        public const string DM_TREE_POSITION = "DM_TREE_POSITION";
        public const string Dm_Decision_Out_List = "Dm_Decision_Out_List";
        public const string Dm_EMPLOYEE_TT_DLV = "Dm_EMPLOYEE_TT_DLV";
    }
}
