using System;

namespace GARRERIA.HRMBusiness.Recruitment
{
	/// <summary>
	/// Text helpers the recruitment classes reach as StringManager.Instance.X.
	/// </summary>
	internal class StringManager
	{
		internal static readonly StringManager Instance = new StringManager();

		internal string Concat(params string[] values)
		{
			return string.Concat(values);
		}

		internal string FormatText(string format, params object[] args)
		{
			return string.Format(format, args);
		}

		internal bool EqualsWithNoCase(string first, string second)
		{
			return string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>A LIKE condition on field for rows whose text holds value (Hr_Training_Session.cs filters with it).</summary>
		internal static string AddLIKE(string field, string value)
		{
			return field + " LIKE '%" + (value ?? string.Empty).Replace("'", "''") + "%'";
		}
	}
}
