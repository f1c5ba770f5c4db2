using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// What the controls and screens reach without a main object of their own: the running program.
	/// </summary>
	public static class GARRERIABaseControl
	{
		/// <summary>The GARRERIAMain the program runs on (the last one made).</summary>
		public static GARRERIAMain GARRERIAMain { get; internal set; }
	}
}
