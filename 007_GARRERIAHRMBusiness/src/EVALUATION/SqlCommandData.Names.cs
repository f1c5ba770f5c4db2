// Names that Hr_Employee_Check.cs read as SqlCommandData.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class SqlCommandData
	{
		public const string Check_Employee_Sql = "";
		public const string Get_Employee_Check_Biendong_Sql = "";
		public const string Get_Employee_Check_Move_Sql = "";
		public const string Get_Employee_Check_Sql = "";
		public const string Get_Employee_Check_by_Sql = "";
		public const string Get_Employee_Evaluate_Sql = "";
	}
}
