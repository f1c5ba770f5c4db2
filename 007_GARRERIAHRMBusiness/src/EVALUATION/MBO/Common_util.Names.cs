// Names that Evaluation_MBO.cs read as Common_util.X.
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
	internal static partial class Common_util
	{
		public const string EmpPath = "EmpPath";
		public const string OrgPath = "OrgPath";
	}
}
