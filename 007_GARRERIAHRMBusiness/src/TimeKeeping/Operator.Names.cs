// Names that Hr_Work_Online.cs read as Operator.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Operator
    {
        public const string OPERATOR_EQUAL = "OPERATOR_EQUAL";
        public const string OPERATOR_NOT_EQUAL = "OPERATOR_NOT_EQUAL";
    }
}
