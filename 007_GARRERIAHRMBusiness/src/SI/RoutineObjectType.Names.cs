// Names that Hr_Payment_Period.cs read as RoutineObjectType.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class RoutineObjectType
    {
        public static class QL_RAG
        {
            public const string Hr_Get_Payment_Period_By_Date = "Hr_Get_Payment_Period_By_Date";
        }
    }
}
