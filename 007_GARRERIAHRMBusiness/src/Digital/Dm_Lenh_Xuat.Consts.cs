// Members that Dm_Lenh_Xuat reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Digital
{
	public partial class Dm_Lenh_Xuat
	{
		public const string TableNameDataLog = "TableNameDataLog";
	}
}
