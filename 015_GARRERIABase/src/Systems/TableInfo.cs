using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// The organization code formats OrgManager reads (table SYS_ORG_FORMAT: one row per table,
	/// organization and cascade), the message ids of its checks and the layout of a code: levels
	/// of OrgPerLength characters, a cascade separator wrapped as a LIKE character class.
	/// </summary>
	internal static class TableInfo
	{
		internal const string GetAllOrg = "SELECT TABLE_ORD_CODE, ORG_ID, CASCADE_STR, ORG_FORMAT FROM SYS_ORG_FORMAT";
		internal const string SYSTEM_TABLEORDCODE = "TABLE_ORD_CODE";
		internal const string SYSTEM_ORGID = "ORG_ID";
		internal const string SYSTEM_CASCADESTR = "CASCADE_STR";
		internal const string SYSTEM_ORGFORMAT = "ORG_FORMAT";
		internal const int OrgPerLength = 2;
		internal const bool OrgIsNumType = false;
		internal const string OrgCascadeLeft = "[";
		internal const string OrgCascadeRight = "]";
		internal const string OrgNavigatorMessage9 = "ORG_NAVIGATOR_MESSAGE9";
		internal const string OrgNavigatorMessage10 = "ORG_NAVIGATOR_MESSAGE10";
		internal const string OrgNavigatorMessage11 = "ORG_NAVIGATOR_MESSAGE11";
		internal const string OrgNavigatorMessage12 = "ORG_NAVIGATOR_MESSAGE12";
		internal const string OrgNavigatorMessage13 = "ORG_NAVIGATOR_MESSAGE13";
	}

	/// <summary>
	/// Working modes the managers test for that the program never sets on its database.
	/// </summary>
	internal static class GARRERIAWorkingMode
	{
		internal const WorkingMode SystemInstallMode = (WorkingMode)(-2);
		internal const WorkingMode OFFLINE = WorkingMode.Offline;
	}

	internal static class AppMode
	{
		internal enum FTConnectionMode
		{
			InHouse = -2
		}
	}
}
