using System;

// The key check that Hr_Candidates_Info_New.LoadDataByOrgWithApproval.cs calls as StringHelper.IsGuid.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static class StringHelper
	{
		internal static bool IsGuid(string value)
		{
			Guid guid;
			return Guid.TryParse(value, out guid);
		}
	}
}
