// Names that Gantt_Dependencies.cs read as TableNames.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class TableNames
	{
		public const string GANTT_DEPENDENCIES = "GANTT_DEPENDENCIES";
	}
}
