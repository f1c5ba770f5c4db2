namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Module ids, each the name it states.
	/// </summary>
	public static partial class BussinessConstants
	{
		public const string MODULE_CORE = "MODULE_CORE";
	}
}
