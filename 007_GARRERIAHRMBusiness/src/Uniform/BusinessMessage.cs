// The message lookup that Dm_Health_Criteria_Position.cs calls as BusinessMessage.Message(module, type, code).
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static class BusinessMessage
	{
		/// <summary>The message id of a business rule: its code (M0055 ...), which the exception's
		/// handler looks up.</summary>
		internal static string Message(string module, string type, string code)
		{
			return code;
		}
	}
}
