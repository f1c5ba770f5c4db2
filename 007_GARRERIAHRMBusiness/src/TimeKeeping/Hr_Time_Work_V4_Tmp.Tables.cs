// The lookup tables Hr_Time_Work_V4_Tmp.LoadOtherDm.cs loads into its DataSet, named as their constants
// state.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp
    {
        private const string Hr_Time_Place_TableName = "Hr_Time_Place";
        private const string Hr_Time_Sign_Type_TableName = "Hr_Time_Sign_Type";
        private const string Hr_Time_Shift_TableName = "Hr_Time_Shift";
        private const string Organization_TableName = "Organization";
        private const string Hr_Time_Union_TableName = "Hr_Time_Union";
        private const string Hr_Time_Work_Rule_TableName = "Hr_Time_Work_Rule";
    }
}
