// Names that Pr_Production_Step_Emp_SA.cs reads as Common.DmColName.X (namespace GARRERIA.HRMBusiness.Common).
namespace GARRERIA.HRMBusiness.Common
{
    internal static partial class DmColName
    {
        public const string dmCode = "dmCode";
        public const string dmName = "dmName";
    }
}
