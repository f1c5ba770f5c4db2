// The text step that Dm_Uniform_Position.cs calls as StringTool.GetStringBeforeWord(text, value, word).
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static class StringTool
	{
		/// <summary>The text before the marker word, followed by the value that takes the marker's place
		/// (the whole text and the value when the marker is not there).</summary>
		internal static string GetStringBeforeWord(string text, string value, string word)
		{
			int pos = text.IndexOf(word, System.StringComparison.Ordinal);
			return pos < 0 ? string.Concat(text, value) : string.Concat(text.Substring(0, pos), value);
		}
	}
}
