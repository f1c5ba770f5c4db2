/*
 * Backs a notification group table through ObjectBase. The constructors either load rows with
 * LoadData or take them from a supplied DataSet, and each one then builds the column list in
 * LoadFields. CheckBusinessRules walks every row and rejects an identifier that contains any of
 * five looked-up substrings, reporting where that row sits. GetNotificationName is a standalone
 * static query that returns one value for a group id, or an empty string when nothing comes back.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
	/// <summary>
	/// Summary description for Dm_Notification_Group.
	/// </summary>
	public class Dm_Notification_Group : ObjectBase
	{
		#region Constructor
		/// <summary>
		/// Loads the rows and then describes the columns. Use the isempty overload to get the
		/// column list without a query.
		/// </summary>
		public Dm_Notification_Group(GARRERIAMain ftsmain) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237158))
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// With isempty true no rows are loaded, but FieldCollection is still built.
		/// </summary>
		public Dm_Notification_Group(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237158))
		{
            if (!isempty) LoadData();
            LoadFields();
		}

		/// <summary>
		/// Takes its rows from the caller's DataSet instead of calling LoadData, so only the field
		/// list is built here.
		/// </summary>
		public Dm_Notification_Group(GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237158))
		{
			LoadFields();
		}

		/// <summary>
		/// Same as the DataSet overload, but it also passes tablename on to the base.
		/// </summary>
		public Dm_Notification_Group(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : base(ftsmain, ds, tablename, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237158))
		{
			LoadFields();
		}
		#endregion

		public override void LoadFields()
		{
			// The list is replaced rather than appended to, so calling LoadFields again gives the
			// same five entries instead of duplicates.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			// Each entry pairs a column key with a DbType cast from a looked-up number, plus a
			// flag that is true when the second looked-up number is nonzero. GetNotificationName
			// binds its parameter under this first key.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5236825), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424668), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424672) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5236868), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424676), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424680) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5236915), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424684), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424688) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424692), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424696) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12435), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424700), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424704) != 0));
		}

		#region override methods
		public override void CheckBusinessRules()
		{
			// The base rules run first, and if they throw, the identifier check below never runs.
			base.CheckBusinessRules();

			// i is handed to the exception so that it points at the offending row.
			int i = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424708);
			foreach (DataRow dr in DataTable.Rows)
			{
				// A row whose RowState, read as an integer, equals the looked-up value is skipped
				// but still counted.
				if ((int)dr.RowState != A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424712))
				{
                    // The id is converted with ToString for each test, and finding any one of the
                    // five substrings rejects the row. Their order only decides which test ends
                    // the check.
                    if (dr[IdField].ToString().Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312623))
                        || dr[IdField].ToString().Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1885665))
                        || dr[IdField].ToString().Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(298275))
                        || dr[IdField].ToString().Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2708713))
                        || dr[IdField].ToString().Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(280362))
                        )
                    {
                        // The exception carries TableName, IdField and i, so the caller can name
                        // the table, column and row that failed. The first bad row stops the loop.
                        throw new GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5212963), TableName, IdField, i, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5213022));
					}
				}

				// Advanced once for every row, skipped rows included, so i follows table order.
				i += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424716);
			}

		}
		#endregion

		#region Others
		public static string GetNotificationName(GARRERIAMain ftsmain, string notification_group_id)
		{
            // The SQL text comes from a looked-up template plus the parameter name produced by
            // BuildParameterName, so the id is bound as a parameter instead of being written into
            // the text.
            string sqlCmd = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5236968), ftsmain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5236825)));
            DbCommand Cmd = ftsmain.DbMain.GetSqlStringCommand(sqlCmd);
            // This parameter name has to match the one built into the SQL above, and both come
            // from the same key.
            ftsmain.DbMain.AddInParameter(Cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5236825), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424720), notification_group_id);
            // ExecuteScalar returns the first column of the first row. Null means no row came
            // back, and DBNull means a row with a null value.
            object notificationName = ftsmain.DbMain.ExecuteScalar(Cmd);
			// Both of those cases fall through to an empty string, so a caller cannot tell a
			// missing group from one that has no value.
			if (notificationName != null && notificationName != DBNull.Value)
            {
                return notificationName.ToString();
			}
			return string.Empty;
		}
		#endregion
	}
}
