// Names that Hr_Payment_Period.cs read as V.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class V
    {
        public static class BusinessObjectName
        {
            public const string CMaster_Payment_Period = "CMaster_Payment_Period";
        }
        public static class OrganizationType
        {
            public const string Company = "Company";
        }
        public static class RoutineObjectType
        {
            public static class QL_RAG
            {
                public const string Hr_Company = "Hr_Company";
                public const string Hr_Company_Get_All_Include_Child_Packet = "Hr_Company_Get_All_Include_Child_Packet";
                public const string Hr_Get_List_Info_To_Log_Module_SI = "Hr_Get_List_Info_To_Log_Module_SI";
                public const string Hr_Get_Payment_Period_By_Date = "Hr_Get_Payment_Period_By_Date";
                public const string Hr_Organization = "Hr_Organization";
                public const string Hr_Organization_Get_All = "Hr_Organization_Get_All";
                public const string Hr_Payment_Period_Get_And_Packet = "Hr_Payment_Period_Get_And_Packet";
                public const string Hr_Payment_Period_Get_By_Date_And_Name_Filter = "Hr_Payment_Period_Get_By_Date_And_Name_Filter";
            }
        }
        public static class RoutineTableType
        {
            public static class SI_S30
            {
                public const string Hr_Payment_Period = "Hr_Payment_Period";
            }
        }
    }
}
