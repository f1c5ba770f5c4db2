// Names that Hr_Candidates_Info.cs compares Database.WorkingMode with as DbMode.X: the on-premise
// mode is the local database, the stand-in's Offline mode.
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DbMode
	{
		public const WorkingMode ONPREMISE = WorkingMode.Offline;
	}
}
