// Names and statements that Hr_Employee_Contract.ContractPeriodAndLookups.cs reads as GARRERIA.HRMBusiness.DataSource.X.
namespace GARRERIA.HRMBusiness
{
    internal static class DataSource
    {
        public static class TableIds
        {
            public const string Dm_Contract_Type = "Dm_Contract_Type";
            public const string Hr_Contract_Type_Grid = "Hr_Contract_Type_Grid";
            public const string Hr_Employee_Contract = "Hr_Employee_Contract";
            public const string Hr_Employee_Contract_Sign = "Hr_Employee_Contract_Sign";
        }
        public static class TableNames
        {
            public const string DataTable = "DataTable";
        }
        internal static class Custom
        {
            internal static class DataSource
            {
                public const string List_Separate = "List_Separate";

                // The contract statements of Hr_Employee_Contract.ContractPeriodAndLookups.cs. Their text is not in the source tree:
                // each reads as empty, so the statements built from them find nothing.
                internal static string Employee_Contract_Econtract_By_Id(GARRERIA.Base.Systems.GARRERIAMain garreriaMain) { return string.Empty; }
                internal static string Hr_Contract_Econtract_By_Id(GARRERIA.Base.Systems.GARRERIAMain garreriaMain) { return string.Empty; }
                internal static string Hr_Contract_Employee_Current_Type_Id(GARRERIA.Base.Systems.GARRERIAMain garreriaMain) { return string.Empty; }
                internal static string Hr_Contract_Trial(GARRERIA.Base.Systems.GARRERIAMain garreriaMain) { return string.Empty; }
                internal static string Hr_Contract_Type_IS_OFFICIAL(GARRERIA.Base.Systems.GARRERIAMain garreriaMain) { return string.Empty; }
                internal static string Hr_Employee_Contract_Current_ID(GARRERIA.Base.Systems.GARRERIAMain garreriaMain) { return string.Empty; }
            }
        }
    }
}
