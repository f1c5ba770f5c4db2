// Names that Hr_Payment_Period.cs read as RoutineTableType.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class RoutineTableType
    {
        public static class SI_S30
        {
            public static class Hr_Payment_Period
            {
                public const string Closed_Type = "Closed_Type";
                public const string Company_ID = "Company_ID";
                public const string Created_By = "Created_By";
                public const string Day_End = "Day_End";
                public const string Day_Start = "Day_Start";
                public const string Description = "Description";
                public const string Generate_Month = "Generate_Month";
                public const string Generate_Year = "Generate_Year";
                public const string Modified_By = "Modified_By";
                public const string Modified_Date = "Modified_Date";
                public const string Name = "Hr_Payment_Period";
                public const string Order_Date = "Order_Date";
                public const string Order_No = "Order_No";
                public const string Organization_ID = "Organization_ID";
                public const string Period_ID = "Period_ID";
                public const string Status = "Status";
            }
        }
    }
}
