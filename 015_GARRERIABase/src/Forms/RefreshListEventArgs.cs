using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	public delegate void RefreshListHandler(object sender, RefreshListEventArgs e);

	/// <summary>Raised by a transaction form after it saved or deleted, so its listing can refresh the row.</summary>
	public class RefreshListEventArgs : EventArgs
	{
		private readonly ManagerBase _managerBase;
		private readonly object _prKeyTran;
		private readonly TranActions _action;

		public RefreshListEventArgs(ManagerBase managerBase, object prKeyTran, TranActions action)
		{
			_managerBase = managerBase;
			_prKeyTran = prKeyTran;
			_action = action;
		}

		public ManagerBase ManagerBase
		{
			get { return _managerBase; }
		}

		public object PrKeyTran
		{
			get { return _prKeyTran; }
		}

		public TranActions Action
		{
			get { return _action; }
		}
	}
}
