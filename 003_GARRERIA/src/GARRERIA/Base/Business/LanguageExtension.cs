namespace GARRERIA.Base.Business
{
	/// <summary>
	/// The default text the module-type lists pass with their resource keys: not in the source tree (empty).
	/// </summary>
	public static partial class LanguageExtension
	{
		public static readonly string UNICODE_ENCODING = string.Empty;
	}
}
