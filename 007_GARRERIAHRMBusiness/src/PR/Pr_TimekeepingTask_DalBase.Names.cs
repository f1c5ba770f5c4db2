// Names that Pr_ZK_Seri_Model.cs read as Pr_TimekeepingTask_DalBase.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_TimekeepingTask_DalBase
    {
        public const string DATA_TIME_FIELD = "DATA_TIME_FIELD";
    }
}
