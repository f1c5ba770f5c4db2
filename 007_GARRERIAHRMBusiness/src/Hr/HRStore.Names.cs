// Names that Dm_Travel_Business_Destination.cs, Dm_Tree_Position.cs read as HRStore.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRStore
    {
        public const string Dm_Travel_Business_Destination_Select = "";
        public const string Dm_Travel_Business_Destination_Select_Condittion = "";
        public const string Dm_Tree_Position_Select = "";
        public const string Ins_Dm_Control_List_Get = "Ins_Dm_Control_List_Get";
    }
}
