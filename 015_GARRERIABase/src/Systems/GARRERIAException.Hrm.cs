using System;

namespace GARRERIA.Base.Systems
{
	public partial class GARRERIAException
	{
		/// <summary>Message id of an empty key field.</summary>
		public const string KEY_EMPTY = "KEY_EMPTY";
	}
}
