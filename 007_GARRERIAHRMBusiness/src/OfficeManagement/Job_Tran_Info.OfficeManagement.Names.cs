// The name that Ofm_Emp_Out_Info.cs reads as GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Info.Dm_Key
// (the key column its Ofm_Emp_Out_* lookups load by).
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Info
	{
		public const string Dm_Key = "Dm_Key";
	}
}
