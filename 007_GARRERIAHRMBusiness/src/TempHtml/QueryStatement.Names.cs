// Names that Rpt_Email_Reset_Password.cs read as QueryStatement.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class QueryStatement
	{
		public const string _FORGET_VIEW_Query_One_21 = "";
		public const string _FORGET_VIEW_Query_Three_21 = "";
		public const string _FORGET_VIEW_Query_Two_21 = "";
	}
}
