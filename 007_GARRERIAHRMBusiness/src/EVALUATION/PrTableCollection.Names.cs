// Names that Hr_Employee_Check_Point.cs read as PrTableCollection.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class PrTableCollection
	{
		public const string PR_SA_LOCK = "PR_SA_LOCK";
	}
}
