// Names that Evaluation_Plan_Ins_Emp.cs read as Dm_Type_Employee.X.Y.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public static partial class Dm_Type_Employee
	{
		public const string TABLE_NAME = "TABLE_NAME";
	}
}
