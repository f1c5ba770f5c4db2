using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.Base.Systems
{
	public partial class GARRERIAMain
	{
		[NonSerialized]
		SysLock _sysLock;

		/// <summary>
		/// The period locks of SYS_LOCK (FrmSys_Lock sets them): documents dated on or before the
		/// lock date of their module may not be added, changed or deleted.
		/// </summary>
		internal SysLock Sys_Lock
		{
			get
			{
				if (_sysLock == null)
					_sysLock = new SysLock(this);
				return _sysLock;
			}
		}
	}

	/// <summary>
	/// Reads SYS_LOCK: one TO_DATE per managing unit (ORGANIZATION_ID), locked unit
	/// (DES_ORGANIZATION_ID) and module (MODULE_ID; an empty module is the lock of all modules).
	/// The locked unit is the user's organization.
	/// </summary>
	public class SysLock
	{
		readonly GARRERIAMain mGARRERIAMain;

		internal SysLock(GARRERIAMain garreriaMain)
		{
			mGARRERIAMain = garreriaMain;
		}

		/// <summary>
		/// The last locked day of a module for the user's organization; DateTime.MinValue when
		/// nothing is locked.
		/// </summary>
		public DateTime GetLockDate(string moduleId)
		{
			DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(
				"SELECT MAX(TO_DATE) FROM SYS_LOCK WHERE DES_ORGANIZATION_ID = " + mGARRERIAMain.BuildParameterName("DES_ORGANIZATION_ID") +
				" AND (MODULE_ID = " + mGARRERIAMain.BuildParameterName("MODULE_ID") + " OR ISNULL(MODULE_ID, '') = '')");
			mGARRERIAMain.DbMain.AddInParameter(cmd, "DES_ORGANIZATION_ID", DbType.String, mGARRERIAMain.UserInfo.OrganizationID);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "MODULE_ID", DbType.String, moduleId);
			object lockToDate = mGARRERIAMain.DbMain.ExecuteScalar(cmd);
			if (lockToDate == null || lockToDate == DBNull.Value)
				return DateTime.MinValue;
			return Convert.ToDateTime(lockToDate);
		}

		/// <summary>
		/// Throws when the date is in the locked period of the module.
		/// </summary>
		public void CheckLockByModule(string moduleId, DateTime date)
		{
			DateTime lockDate = GetLockDate(moduleId);
			if (date.Date <= lockDate.Date)
				throw new GARRERIAException("MSG_DATA_LOCKED", new object[] { lockDate.ToString("d", mGARRERIAMain.GARRERIACultureInfo) });
		}

		/// <summary>
		/// Throws when the date is in the locked period of the module of the transaction
		/// (SYS_TRAN.MODULE_ID).
		/// </summary>
		public void CheckLock(string tranId, DateTime date)
		{
			CheckLockByModule(GetModuleId(tranId), date);
		}

		/// <summary>
		/// False when the date is in the locked period of the transaction's module.
		/// </summary>
		public bool CheckLockReturn(string tranId, DateTime date)
		{
			return date.Date > GetLockDate(GetModuleId(tranId)).Date;
		}

		string GetModuleId(string tranId)
		{
			DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(
				"SELECT MODULE_ID FROM SYS_TRAN WHERE TRAN_ID = " + mGARRERIAMain.BuildParameterName("TRAN_ID"));
			mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranId);
			return Convert.ToString(mGARRERIAMain.DbMain.ExecuteScalar(cmd)).Trim();
		}
	}
}
