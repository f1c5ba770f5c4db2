// Names that Dm_Evaluation_Org_Rate.cs, Hr_Employee_Contract_Evaluation.cs read as Evaluation_Type_Id.X.Y.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Evaluation_Type_Id
	{
		public const string IN_EVALUATION_KPI_STEP = "IN_EVALUATION_KPI_STEP";
		public const string TableName = "Evaluation_Type_Id";
	}
}
