using System;

namespace GARRERIA.Base.Systems
{
	public partial class GARRERIAException
	{
		/// <summary>Message id of an empty key field.</summary>
		public const string KEY_EMPTY = "KEY_EMPTY";
		/// <summary>Message ids of a value that is not found and of a missing value.</summary>
		public const string MESSAGE_CANNOT_FIND_VALUE = "MESSAGE_CANNOT_FIND_VALUE";
		public const string MESSAGE_MISSING = "MESSAGE_MISSING";
	}
}
