// The same kind of class as PackedStringTable.cs and HiddenTables*.cs, for the packed keyword
// texts that the PR business classes of part 007 read as
// GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords(id). The payload is not in the source tree and
// this class holds none: every text reads as empty.
namespace GARRERIA.Base.Systems
{
	internal static class GARRERIALanguage
	{
		internal static string GetKeywords(string id) { return string.Empty; }
	}
}
