// Members that Cd_Shipping_Declaration reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.CDM
{
	public partial class Cd_Shipping_Declaration
	{
		public const string BondedInPort_DB = "BondedInPort_DB";
		public const string BondedInPort_DM = "BondedInPort_DM";
		public const string COLHT = "COLHT";
		public const string Chuaxuly = "Chuaxuly";
		public const string ContGeneric_DM = "ContGeneric_DM";
		public const string Cont_1_DB = "Cont_1_DB";
		public const string Cont_1_DM = "Cont_1_DM";
		public const string Cont_2_DB = "Cont_2_DB";
		public const string Cont_2_DM = "Cont_2_DM";
		public const string Cont_DB = "Cont_DB";
		public const string Cont_DM = "Cont_DM";
		public const string Daxuly = "Daxuly";
		public const string Declaration_Status_DB = "Declaration_Status_DB";
		public const string Declaration_Status_DM = "Declaration_Status_DM";
		public const string SOCOption_DB = "SOCOption_DB";
		public const string SOCOption_DM = "SOCOption_DM";
		public const string SupervisorStatus_DM = "SupervisorStatus_DM";
		public const string TypeStatus_DM = "TypeStatus_DM";
		public const string TABLE_NAME = "Cd_Shipping_Declaration";
	}
}
