// Names that Rpt_Email_Hr_Employee_Leave_New.cs read as Systems.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Systems
	{
		public const string k184_UserName = "k184_UserName";
	}
}
