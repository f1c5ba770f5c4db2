// The key check that Asm_Asset_Inspection_Details.cs and Asm_Asset_Warranty_Details.cs call as StringUtil.IsEmpty.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static class StringUtil
	{
		/// <summary>The value is empty or equal to the given empty value.</summary>
		internal static bool IsEmpty(string value, string emptyValue)
		{
			return string.IsNullOrEmpty(value) || string.Equals(value, emptyValue);
		}
	}
}
