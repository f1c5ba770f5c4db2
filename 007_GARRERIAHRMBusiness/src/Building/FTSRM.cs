// The message lookup that Hr_Contract_Provider.cs calls as FTSRM.Format(messageId).
namespace GARRERIA.HRMBusiness.Building
{
	internal static class FTSRM
	{
		/// <summary>The message's format text; its id stands for it (the exception's handler looks it up).</summary>
		internal static string Format(string messageId)
		{
			return messageId;
		}
	}
}
