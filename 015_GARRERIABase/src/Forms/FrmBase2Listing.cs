using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Listing of the vouchers of one transaction (the Find form of FrmBase2): FrmBase2ListingTree
	/// without its tree.
	/// </summary>
	public class FrmBase2Listing : FrmBase2ListingTree
	{
		public FrmBase2Listing()
		{
		}

		public FrmBase2Listing(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_id, bool dialog)
			: base(ftsmain, mb, tran_class, tran_id, string.Empty, dialog)
		{
		}

		public FrmBase2Listing(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_id, bool dialog, FindMode findmode)
			: base(ftsmain, mb, tran_class, tran_id, string.Empty, dialog, findmode)
		{
		}

		public virtual void LoadDm(string tablename)
		{
			if (this.ObjectManager != null)
			{
				this.ObjectManager.LoadDm(tablename);
			}
		}
	}
}
