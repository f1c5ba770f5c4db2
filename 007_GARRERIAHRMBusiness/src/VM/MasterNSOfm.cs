// The query store that Ofm_Locker_Assignment_History.cs calls as Common.MasterNSOfm.LoadOfmRawSql(queryId).
namespace GARRERIA.HRMBusiness.Common
{
	internal static class MasterNSOfm
	{
		/// <summary>The stored text of an office-management query. The store is not in the tree, so the text is empty.</summary>
		internal static string LoadOfmRawSql(string queryId)
		{
			return string.Empty;
		}
	}
}
