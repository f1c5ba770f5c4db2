// The statement step that OFM_Meeting_Room_Detail.cs calls as ClsUtility.BuildCommand(prefix, keyword, middle, format, field).
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static class ClsUtility
	{
		/// <summary>prefix + keyword + middle + the condition: the format with {0} the field and {1} its parameter (@field).</summary>
		internal static string BuildCommand(string prefix, string keyword, string middle, string format, string field)
		{
			return string.Concat(prefix, keyword, middle, string.Format(format, field, "@" + field));
		}
	}
}
