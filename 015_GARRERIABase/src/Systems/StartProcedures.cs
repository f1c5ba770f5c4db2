using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// What a module offers to the main window: its screens by menu id, its reports by report id
	/// and its transactions by transaction id. Each answer is false for an id that is not the
	/// module's, so the main window can ask the next module.
	/// </summary>
	public class StartProcedures
	{
		public virtual bool ExecuteProcedures(string menu_id)
		{
			return false;
		}

		public virtual bool LoadReport(string reportid)
		{
			return false;
		}

		public virtual bool LoadReport(string reportid, string parentid)
		{
			return false;
		}

		public virtual bool RunTransaction(string tranid)
		{
			return false;
		}

		public virtual void RefreshTransaction(DateTime fromDate, DateTime toDate, bool refreshAll, string tranid)
		{
		}

		public virtual void RefreshTransactionPrints(DateTime fromDate, DateTime toDate)
		{
		}

		public virtual void RefreshPrints()
		{
		}

		public virtual void ReUploadTransaction(DateTime fromDate, DateTime toDate)
		{
		}

		public virtual void RefreshFixedPrice(DateTime fromDate, DateTime toDate)
		{
		}
	}
}
