// Names that Hr_Request_Claim_Overtime_Detail.cs read as Status_TS.X.Y.
namespace GARRERIA.HRMBusiness.TR
{
	public static partial class Status_TS
	{
		public const string Chuyenmon = "Chuyenmon";
		public const string Manager = "Manager";
		public const string My = "My";
	}
}
