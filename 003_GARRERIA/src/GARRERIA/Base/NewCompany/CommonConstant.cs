namespace GARRERIA.Base.NewCompany
{
	/// <summary>
	/// System-variable ids of the HRM settings page, each its own name.
	/// </summary>
	public static partial class CommonConstant
	{
		public const string HRMBANKID = "HRMBANKID";
		public const string HRMJOBAREA = "HRMJOBAREA";
		public const string HRMJOBPLACE = "HRMJOBPLACE";
		public const string HRMSHOWNATIONALITY = "HRMSHOWNATIONALITY";
		public const string HRMWORKINGHOURS = "HRMWORKINGHOURS";
	}
}
