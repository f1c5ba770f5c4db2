namespace GARRERIA.HRMBusiness.ASM
{
	/// <summary>
	/// The header of a rotation as its manager reads it (IPr_Trans): the transaction id field; the
	/// rotation has no date or number field of its own (LoadFields registers none), so those names are empty.
	/// </summary>
	public partial class Hr_Rotation_Assets : IPr_Trans
	{
		string IPr_Trans.GetTranDate
		{
			get { return string.Empty; }
		}

		string IPr_Trans.GetTranNo
		{
			get { return string.Empty; }
		}

		string IPr_Trans.GetTranId
		{
			get { return MIRORIAFieldCollection.Rotation_Assets_Tran_Id; }
		}
	}
}
