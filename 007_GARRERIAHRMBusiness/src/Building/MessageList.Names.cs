// The message id that Hr_Building_Manager.cs reads as GARRERIA.Base.Services.MessageList.X (its name is the id).
namespace GARRERIA.Base.Services
{
	internal static class MessageList
	{
		public const string DUPLICATED_TRANNO_DETAIL = "DUPLICATED_TRANNO_DETAIL";
	}
}
