// Names that Job_Tran_File_Attach.cs read as EnumDBSTATUS.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class EnumDBSTATUS
	{
		public const string ACTIVE = "ACTIVE";
	}
}
