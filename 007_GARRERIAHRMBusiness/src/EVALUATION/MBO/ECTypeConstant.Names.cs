// Names that Evaluation_MBO.cs read as ECTypeConstant.X.
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
	internal static partial class ECTypeConstant
	{
		public const string GroupId_Approval = "GroupId_Approval";
	}
}
