namespace GARRERIA.HRMBusiness.TR
{
	public static partial class Status_TS
	{
		/// <summary>
		/// The status texts are read from a packed table as GARRERIAConfig[n]. The payload is not in
		/// the source tree: a text reads as empty.
		/// </summary>
		private static PackedTexts GARRERIAConfig
		{
			get { return default(PackedTexts); }
		}

		private struct PackedTexts
		{
			public string this[int index]
			{
				get { return string.Empty; }
			}
		}
	}
}
