// Names that Pr_Employee_Salary_New.LoadOtherDm.cs read as Sys_Dm_Insurance_List.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Sys_Dm_Insurance_List
    {
        public const string _F_ObjectID = "_F_ObjectID";
        public const string __TableName = "__TableName";
        public const string __View = "__View";
    }
}
