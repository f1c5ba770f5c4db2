// The resource key of a fixed list item (Dm_Place.cs, Dm_Result.cs, Dm_Temp_Type.cs): list name and item code.
namespace GARRERIA.HRMBusiness.OBDAVEL
{
	internal static class StringHelper
	{
		internal static string GetKeyStringResource(string listName, string code)
		{
			return string.Concat(listName, "_", code);
		}
	}
}
