using System;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Utilities
{
	public static partial class Functions
	{
		/// <summary>
		/// Records in the data log, inside the caller's transaction, that the record key (of the
		/// parent record parentKey) of the service logType reached status.
		/// </summary>
		public static void TransactionLogging(DbTransaction tran, GARRERIAMain ftsmain, Guid parentKey, Guid key, string logType, string status)
		{
			Data_Log.InsertDataLog(ftsmain, logType, string.Concat(parentKey.ToString(), ",", key.ToString(), ",", status), tran);
		}
	}
}
