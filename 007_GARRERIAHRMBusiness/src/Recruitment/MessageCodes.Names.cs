// Names that Dm_Recruitment_Group_Round.cs read as MessageCodes.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class MessageCodes
	{
		public const string xxxERR0066024 = "xxxERR0066024";
		public const string xxxERR0066057 = "xxxERR0066057";
		public const string xxxERR0066091 = "xxxERR0066091";
		public const string xxxERR0066129 = "xxxERR0066129";
	}
}
