// Names that Jo_Offer_Config_Manager.cs read as Sys_Report_Template_ML.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Sys_Report_Template_ML
	{
		public const string MSG365 = "";
		public const string MSG385 = "";
		public const string MSG386 = "";
		public const string MSG387 = "";
		public const string MSG388 = "";
		public const string MSG389 = "";
		public const string MSG390 = "";
		public const string MSG391 = "";
		public const string MSG392 = "";
		public const string MSG393 = "";
		public const string MSG394 = "";
		public const string MSG395 = "";
		public const string MSG396 = "";
		public const string MSG397 = "";
		public const string MSG398 = "";
		public const string MSG399 = "";
		public const string MSG400 = "";
		public const string MSG401 = "";
		public const string MSG402 = "";
		public const string MSG403 = "";
		public const string MSG404 = "";
		public const string MSG407 = "";
		public const string MSG408 = "";
	}
}
