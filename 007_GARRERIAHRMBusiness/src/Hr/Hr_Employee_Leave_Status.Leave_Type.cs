// Names that Hr_Employee_Travel_Bussiness.cs reads as Hr_Employee_Leave_Status.Leave_Type.X: Dx is the leave type
// it writes to and filters on the LEAVE_TYPE column, UnexpectedOverMax the id of the message it throws.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Hr_Employee_Leave_Status
	{
		internal static class Leave_Type
		{
			public const string Dx = "Dx";
			public const string UnexpectedOverMax = "UnexpectedOverMax";
		}
	}
}
