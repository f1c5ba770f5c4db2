// Names that Hr_Time_Work_Round_Rule.cs read as GARRERIAConst.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIAConst
    {
        public const string TabIndex_Default = "TabIndex_Default";
    }
}
