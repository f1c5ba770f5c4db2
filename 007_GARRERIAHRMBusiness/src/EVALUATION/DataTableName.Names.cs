// Names that Hr_Evaluation_Profile.cs read as DataTableName.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class DataTableName
	{
		public const string Hr_Absence_Date = "Hr_Absence_Date";
		public const string Hr_Evaluation_Profile = "Hr_Evaluation_Profile";
	}
}
