// Text steps that Hr_Training_Content_Position.cs calls as StringHelper.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static class StringHelper
	{
		/// <summary>The pieces of a ';'-separated list.</summary>
		internal static string[] Split(string list)
		{
			return list.Split(';');
		}

		internal static string Concat(params string[] values)
		{
			return string.Concat(values);
		}
	}
}
