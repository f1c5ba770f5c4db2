// Names that Hr_Tech_Inspect_Assets.GetAssetByInputMonth.cs read as Std.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Std
	{
		public const string CurrentDate = "CurrentDate";

		/// <summary>A date text in the day-first form the inspection rows store (dd/MM/yyyy); a text that is
		/// not a date is returned as it is.</summary>
		internal static string ConvertToStringSystemDate(string text)
		{
			System.DateTime date;
			return System.DateTime.TryParse(text, out date) ? date.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) : text;
		}
	}
}
