// Names that Hr_Uniform_Info_View.cs read as Hr_Uniform_Info_view.X (and the columns it read as
// Hr_Uniform_Info.Employee_id/Quantity_rq, names that Hr_Uniform_Info holds as instance properties).
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Hr_Uniform_Info_view
	{
		public const string TableName = "Hr_Uniform_Info_view";
		public const string Employee_id = "Employee_id";
		public const string Quantity_rq = "Quantity_rq";
	}
}
