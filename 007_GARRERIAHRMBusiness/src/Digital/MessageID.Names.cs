// Names that Dg_Plan_Source.cs read as MessageID.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class MessageID
	{
		public const string HS00000010 = "";
	}
}
