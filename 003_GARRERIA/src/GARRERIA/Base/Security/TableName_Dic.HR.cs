namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Lookup tables SelectEmployeeTax loads, each the name it states.
	/// </summary>
	public static partial class TableName_Dic
	{
		public const string DM_LOCATION = "DM_LOCATION";
		public const string DM_PROVINCE = "DM_PROVINCE";
		public const string PR_DISTRICT = "PR_DISTRICT";
		public const string PR_HR_CONTRACTTYPE = "PR_HR_CONTRACTTYPE";
		public const string PR_HR_CONTRACTTYPEKIND = "PR_HR_CONTRACTTYPEKIND";
		public const string PR_HR_ORGANIZATION = "PR_HR_ORGANIZATION";
		public const string PR_HR_STATUTIMEKEEPING = "PR_HR_STATUTIMEKEEPING";
		public const string PR_HR_TAXOFFICE = "PR_HR_TAXOFFICE";
		public const string PR_HR_WORKDAY = "PR_HR_WORKDAY";
		public const string PR_HR_WORKNORM = "PR_HR_WORKNORM";
		public const string PR_POSITION = "PR_POSITION";
		public const string PR_REWARDDISCIPLINELEVEL = "PR_REWARDDISCIPLINELEVEL";
		public const string PR_REWARDDISCIPLINESYSTEM = "PR_REWARDDISCIPLINESYSTEM";
		public const string PR_TAXLOCATION = "PR_TAXLOCATION";
		public const string PR_WARD = "PR_WARD";
	}
}
