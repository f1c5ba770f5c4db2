// Names that Hr_Candidates_Info_New.AddNew.cs read as GARRERIA.Base.EnumStructureWorkingMode.X.
namespace GARRERIA.Base
{
	internal static partial class EnumStructureWorkingMode
	{
		public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode OfflineMode = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.OfflineMode;
	}
}
