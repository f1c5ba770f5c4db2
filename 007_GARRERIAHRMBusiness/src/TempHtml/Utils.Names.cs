// The list that Rpt_Email_Training_Employee_For_Exam.cs fills as Utils.GetItemVarList(count): count empty slots.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static class Utils
	{
		internal static string[] GetItemVarList(int count)
		{
			return new string[count];
		}
	}
}
