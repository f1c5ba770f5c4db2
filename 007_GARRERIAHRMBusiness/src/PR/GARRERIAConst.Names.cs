// Names that Hr_Time_Work_Round_Rule.cs read as GARRERIAConst.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIAConst
    {
        public const int TabIndex_Default = 0;
    }
}
