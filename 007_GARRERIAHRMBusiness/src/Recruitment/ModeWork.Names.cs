// Names that Hr_Candidates_Info_New_Temp.AddressAndUpdate.cs read as ModeWork.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class ModeWork
	{
		public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode OFFLINE = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.OFFLINE;
	}
}
