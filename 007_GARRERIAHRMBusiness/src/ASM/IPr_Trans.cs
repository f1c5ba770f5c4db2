// The transaction view of a header object that Hr_Rotation_Assets_Manager reads through a cast
// ((IPr_Trans)header).GetTranDate / GetTranNo / GetTranId: the names of its date, number and id fields.
namespace GARRERIA.HRMBusiness.ASM
{
	internal interface IPr_Trans
	{
		string GetTranDate { get; }
		string GetTranNo { get; }
		string GetTranId { get; }
	}
}
