// Names that Rpt_Email_Hr_Request_Err_TimeKeeping.cs read as DictionaryReport.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class DictionaryReport
	{
		public const string GetValueColumnName = "GetValueColumnName";
	}
}
