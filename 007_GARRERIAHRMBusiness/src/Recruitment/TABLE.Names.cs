// Names that Hr_Rec_Job_Description_Manager.cs read as TABLE.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class TABLE
	{
		public const string MEMSTRING = "MEMSTRING";
		public const string MEMVALUE = "MEMVALUE";
	}
}
