// Names that Pr_OverTime_Column_Config.cs read as Pr_OverTime_Column_ConfigStore.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_OverTime_Column_ConfigStore
    {
        public const string Column_Id = "Column_Id";
        public const string Column_Name = "Column_Name";
        public const string Create_Date = "Create_Date";
        public const string Create_User = "Create_User";
        public const string Mandatory = "Mandatory";
        public const string Name = "Name";
        public const string Oper = "Oper";
        public const string RecStatus = "RecStatus";
        public const string Update_Date = "";
        public const string Update_User = "";
    }
}
