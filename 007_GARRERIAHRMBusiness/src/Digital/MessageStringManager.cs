// Dg_Plan_Source.cs throws its error with MessageStringManager.GetErrorMessageString(MessageID.X): the
// message id the exception carries (the message texts are read by id, as with the other GARRERIAException ids).
namespace GARRERIA.HRMBusiness.Digital
{
	internal static class MessageStringManager
	{
		internal static string GetErrorMessageString(string messageId)
		{
			return messageId;
		}
	}
}
