// Names that Hr_Plan_Overtime_List_Employee_V2.cs read as TableEmployee.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TableEmployee
    {
        public const string FIELD_CODE = "FIELD_CODE";
        public const string FIELD_ID = "FIELD_ID";
        public const string FIELD_NAME = "FIELD_NAME";
        public const string TableName = "TableName";
    }
}
