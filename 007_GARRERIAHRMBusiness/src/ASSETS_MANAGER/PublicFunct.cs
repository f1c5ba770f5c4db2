using System;

// The key maker that Hr_Tech_Inspect_Assets.RecordsAndCheckItems.cs calls as PublicFunct.CreateGuid_Char32_Upper32(out guid).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class PublicFunct
	{
		/// <summary>A new key for a row.</summary>
		internal static void CreateGuid_Char32_Upper32(out Guid value)
		{
			value = Guid.NewGuid();
		}
	}
}
