// Names that Hr_Ins_Salary.cs read as VsCode.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class VsCode
    {
        public const string HR_DATALOCK0 = "HR_DATALOCK0";
    }
}
