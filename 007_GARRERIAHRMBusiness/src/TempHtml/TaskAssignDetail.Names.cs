// Names that Rpt_Email_TaskAssignDetail.cs read as TaskAssignDetail.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class TaskAssignDetail
	{
		public const string Name = "Name";
	}
}
