using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// The text that stands for a field in SQL: BuildParameterName (GARRERIAMainBase) gives the
	/// parameter marker with the name ("@EMPLOYEE_ID"), GetFieldName the bare column name, where
	/// the caller writes the marker itself.
	/// </summary>
	public partial class GARRERIAMain
	{
		/// <summary>
		/// The column name itself, trimmed.
		/// </summary>
		internal string GetFieldName(string name)
		{
			return name.Trim();
		}

		/// <summary>
		/// Joins the pieces of a statement.
		/// </summary>
		internal string LinkStr(params string[] parts)
		{
			return string.Concat(parts);
		}

		/// <summary>
		/// The resource key of a value: prefix + value ("HRM_JOB_TaskAssignDetail_Status." + id).
		/// </summary>
		internal string GetLocalizeStr(string prefix, string id)
		{
			return prefix + id;
		}
	}
}
