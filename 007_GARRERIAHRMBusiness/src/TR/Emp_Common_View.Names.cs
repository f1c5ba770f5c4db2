// Names that Rq_Advance_Payment_Manager.cs read as Emp_Common_View.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Emp_Common_View
	{
		public const string SP_NAME = "SP_NAME";
		public const string TABLE_NAME = "Emp_Common_View";
	}
}
