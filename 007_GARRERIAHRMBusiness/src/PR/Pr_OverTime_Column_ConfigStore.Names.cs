// Names that Pr_OverTime_Column_Config.cs read as Pr_OverTime_Column_ConfigStore.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal sealed partial class Pr_OverTime_Column_ConfigStore
    {
        private static readonly Pr_OverTime_Column_ConfigStore instance = new Pr_OverTime_Column_ConfigStore();

        private Pr_OverTime_Column_ConfigStore() { }

        /// <summary>The one store of the overtime column configuration.</summary>
        public static Pr_OverTime_Column_ConfigStore GetInstance() { return instance; }

        /// <summary>The table that Pr_OverTime_Column_Config reads and saves.</summary>
        public string TableName { get { return "Pr_OverTime_Column_Config"; } }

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
