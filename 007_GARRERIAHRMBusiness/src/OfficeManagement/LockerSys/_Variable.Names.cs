// Names that Rpt_Job_Production_Order.cs read as _Variable.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.LockerSys
{
	internal static partial class _Variable
	{
		public const string CushtomerCode = "CushtomerCode";
	}
}
