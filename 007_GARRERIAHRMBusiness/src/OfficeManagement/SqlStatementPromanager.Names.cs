// Names that Ofm_Meeting_Room_Register.LoadData.cs read as SqlStatementPromanager.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class SqlStatementPromanager
	{
		public const string In = "In";
		public const string _And = "_And";
		public const string _Or = "_Or";
	}
}
