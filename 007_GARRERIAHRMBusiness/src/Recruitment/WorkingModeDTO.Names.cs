// Names that Hr_Candidates_Info_New.TransactionUpdate.cs compares Database.WorkingMode with as WorkingModeDTO.X:
// SQL, the straight database connection, is the stand-in's local (Offline) mode.
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class WorkingModeDTO
	{
		public const WorkingMode SQL = WorkingMode.Offline;
	}
}
