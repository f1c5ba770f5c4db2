// Names that Hr_Employee_Temp_Import.Check_Rows_Import.cs reads as Properties.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Properties
    {

        internal static class Resources
        {
            public const string Date_Time = "Date_Time";
            public const string Number_Decimal = "Number_Decimal";
            public const string Number_Int16 = "Number_Int16";
            public const string Number_Int32 = "Number_Int32";
            public const string String_Text = "String_Text";
        }
    }
}
