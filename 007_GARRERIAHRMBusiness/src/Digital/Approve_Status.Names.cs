// Names that Hr_Ask_Tran.cs read as GARRERIA.HRMBusiness.Common.Approve_Status.X.
namespace GARRERIA.HRMBusiness.Common
{
	internal static partial class Approve_Status
	{
		public const string APPROVED = "APPROVED";
	}
}
