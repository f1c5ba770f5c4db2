// Names that Hr_Time_Work_V3.LoadOtherDm.cs read as Hr_Con_Contract.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Con_Contract
    {
        public const int idx = 0;
        public const string mc_Code = "mc_Code";
        public const string mc_ContractName = "mc_ContractName";
        public const string mc_ID = "mc_ID";
        public const string mc_TableName = "mc_TableName";
    }
}
