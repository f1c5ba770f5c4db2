// Names that Hr_Time_Work_Manual_Ration.cs, Hr_Time_Work_V4.ScriptsAndUpdateData.cs read as CommonColumnName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CommonColumnName
    {
        public const string ID = "ID";
        public const string STT_REC1 = "STT_REC1";
        public const string sCreate_Date = "sCreate_Date";
        public const string sDelete = "";
        public const string sHr_Collaborator_ID = "sHr_Collaborator_ID";
        public const string sLocal_Network_Create = "sLocal_Network_Create";
        public const string sUser_Create_ID = "sUser_Create_ID";
    }
}
