using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.ShareUI.Common
{
	/// <summary>
	/// The working mode DMManager tests for: Share is the mode whose branch opens its own
	/// connection and transaction, the local (offline) mode of the database stand-in.
	/// </summary>
	internal static class WorkingModeType
	{
		public const WorkingMode Share = WorkingMode.Offline;
	}
}
