// Names that Evaluation_MBO.cs read as Query_HR.X.
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
	internal static partial class Query_HR
	{
		public const string Hr_Check_User_Group = "Hr_Check_User_Group";
	}
}
