using System;

namespace GARRERIA.Base.Utilities
{
	/// <summary>
	/// Date arithmetic used by the trial-date check of GARRERIA.Tools.Utilities.
	/// </summary>
	public static class DateTimeHelper
	{
		/// <summary>The time from start to end (positive when end is later).</summary>
		public static TimeSpan DiffDay(DateTime start, DateTime end)
		{
			return end.Date - start.Date;
		}
	}

	/// <summary>
	/// The vendor's licence-key encryption. Its algorithm is not in the source tree and is not
	/// written here: no key can be made or checked through it.
	/// </summary>
	public class KeyEncryptor
	{
		public string Encrypt(string value)
		{
			throw new NotSupportedException();
		}
	}
}
