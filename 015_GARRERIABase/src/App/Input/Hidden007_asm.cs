// Hidden-text members that 007's ASSETS_MANAGER, ASM, ASSET_V2, Building, Uniform, VM and OfficeManagement
// folders call and the other Hidden*.cs classes lack. Same policy as PackedStringTable: no payload,
// texts empty, numbers zero, nothing decoded.
namespace GARRERIA.HRMBusiness.VM
{
	internal static class PackedTextFormatExtensions
	{
		/// <summary>Vehicle_Route fills a packed statement as number.S().IFormat(values): the packed text is
		/// empty, so the result is empty.</summary>
		internal static string IFormat(this PackedText text, params object[] values)
		{
			return string.Format((string)text, values);
		}
	}
}
