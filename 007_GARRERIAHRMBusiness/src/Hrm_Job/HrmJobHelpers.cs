// Small helpers that the Hrm_Job classes call by these names (Hrm_Job.Hr_Employee_Task_Assign.cs,
// Hr_Employee_Task_Assign.ProjectNamesAndLoadById.cs); written from their callers.
using System;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static class L_VALUE
	{
		/// <summary>The two texts are equal, ignoring case.</summary>
		internal static bool CompareNoCase(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}
	}

	internal static class HrmJobStringExtensions
	{
		/// <summary>True when the text is neither null nor empty.</summary>
		internal static bool IsNotEmpty(this string text)
		{
			return !string.IsNullOrEmpty(text);
		}
	}
}
