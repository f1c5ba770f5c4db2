/*
 * Answers room-availability questions for hotel folios and moves a lodged folio to another room.
 * Only folios in Lodge or Guarantee status count as occupying a room. The class counts and the
 * single-date vacancy check treat a stay as the nights from arrival up to, but not including,
 * departure. The plan grid and the range vacancy checks also look at the departure date itself.
 * Out-of-order rooms are checked through Ht_Room_Out_Of_Order. GetVacantByRoomClass filters a
 * class's rooms through the range CheckVacant, and MoveRoom writes its update, an optional data
 * log and a room-status change in one transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Global;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

using static GARRERIA.ShareBusiness.Hotel.HotelEnum;

namespace GARRERIA.HotelBusiness.Hotel
{
	public partial class Ht_Folio : ObjectBase
	{
		/// <summary>
		/// Returns the smallest number of free rooms in the class over any of the days nights from
		/// start_at. For each night it takes the class total, subtracts out-of-order rooms and
		/// occupying folios, and keeps the minimum. Example: a class with 10 rooms has 1 out of
		/// order and 3 occupied on night 0 (6 free), then 0 out of order and 8 occupied on night 1
		/// (2 free), so it returns 2. With days at 0 it returns the class total.
		/// </summary>
		public static int GetCountByRoomClass(GARRERIAMain ftsmain, DateTime start_at, short days, object room_class_id)
		{
			// The WHERE on the class table's id keeps only rooms whose class row matches
			// room_class_id.
			string sql = "SELECT COUNT(*) AS COUNT FROM DM_ROOM LEFT OUTER JOIN " + 
				"DM_ROOM_CLASS ON DM_ROOM.ROOM_CLASS_ID = DM_ROOM_CLASS.ROOM_CLASS_ID " +
				"WHERE DM_ROOM_CLASS.ROOM_CLASS_ID = " + ftsmain.BuildParameterName("ROOM_CLASS_ID");
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(cmd, "ROOM_CLASS_ID", DbType.String, room_class_id);
			int count = 0;
			object room_count = ftsmain.DbMain.ExecuteScalar(cmd);
			// A null or DBNull count returns 0 at once and skips the per-night loop.
			if (room_count != null && room_count != DBNull.Value)
			{
				count = Convert.ToInt32(room_count);
			}
			else return count;

			// Starts at the class total so Math.Min can only lower it.
			int result = count;
			for (int i = 0; i < days; i++)
			{
				int temp = count;

				DateTime date = start_at.AddDays(i);			

				temp -= Ht_Room_Out_Of_Order.GetCountOutOfOrderByRoomClass(ftsmain, room_class_id, date);
				

				// A folio occupies the night of date when it arrived on or before date and departs
				// after it, so a folio departing on date is not counted. Because of the GROUP BY,
				// no matching folios gives no row rather than 0, and ExecuteScalar then returns
				// null, which the check below skips.
				sql = "SELECT COUNT(*) AS COUNT FROM HT_FOLIO WHERE ROOM_CLASS_ID = " + ftsmain.BuildParameterName("ROOM_CLASS_ID") + " " +
					"AND ARRIVE_DATE <= " + ftsmain.BuildParameterName("ARRIVE_DATE") + " " +
					"AND DEPART_DATE > " + ftsmain.BuildParameterName("DEPART_DATE") + " " +
					"AND (STATUS = '" + FolioStatus.Lodge + "'" + " OR " + "STATUS = '" + FolioStatus.Guarantee + "'" + ") "
					+ "GROUP BY ROOM_CLASS_ID";
					
				cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
				ftsmain.DbMain.AddInParameter(cmd, "ROOM_CLASS_ID", DbType.String, room_class_id);
				ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_DATE", DbType.Date, date);
				ftsmain.DbMain.AddInParameter(cmd, "DEPART_DATE", DbType.Date, date);
				
				object de_count = ftsmain.DbMain.ExecuteScalar(cmd);
				if (de_count != null && de_count != DBNull.Value)
				{
					temp -= Convert.ToInt32(de_count);
				}
				// Nothing clamps temp at zero, so the result goes negative when out-of-order and
				// occupied rooms together exceed the class total.
				result = Math.Min(result, temp);
			}
			return result;

		}

		public static int GetCountByRoomClass(GARRERIAMain ftsmain, DateTime from, DateTime to, object room_class_id)
		{
			// An empty or reversed range has no nights and returns 0 without any query.
			if (DateTime.Compare(from, to) >= 0) return 0;
			short days = 0;
			// The end date is not counted, so the 1st to the 3rd gives 2 days. The stay's last
			// date is the departure day and is not checked as a night.
			for (DateTime i = from; DateTime.Compare(i, to) < 0; i = i.AddDays(1)) days++;
			return GetCountByRoomClass(ftsmain, from, days, room_class_id);
		}

		/// <summary>
		/// Builds one row per room in the user's organization. Each of the days dates gets an Int32
		/// flag column and a Guid folio-key column.
		/// </summary>
		public static DataTable GetPlanByRoom(GARRERIAMain ftsmain, DateTime start_at, short days)
		{
			// The room name column is built in SQL by joining the room name with its class name in
			// parentheses.
			string sql = "SELECT DM_ROOM.ROOM_ID, " +
				"DM_ROOM.ROOM_NAME + ' (' + DM_ROOM_CLASS.ROOM_CLASS_NAME + ')' AS ROOM_NAME, " +
				"DM_FLOOR.FLOOR_NAME " +
				"FROM DM_FLOOR RIGHT OUTER JOIN DM_ROOM ON DM_FLOOR.FLOOR_ID = DM_ROOM.FLOOR_ID " +
				"LEFT OUTER JOIN DM_ROOM_CLASS ON DM_ROOM.ROOM_CLASS_ID = DM_ROOM_CLASS.ROOM_CLASS_ID " +
				"WHERE " + ftsmain.IdManager.GetStringValue("DM_ROOM", ftsmain.UserInfo.OrganizationID).Replace("ROOM_ID", "DM_ROOM.ROOM_ID");
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			DataTable result = ftsmain.DbMain.LoadDataTable(cmd, "PLAN_BY_ROOM");
			// The key on ROOM_ID is what lets Rows.Find at the reader loop locate each folio's
			// row.
			result.PrimaryKey = new DataColumn[]{result.Columns["ROOM_ID"]};

			for (int i = 0; i < days; i++)
			{
				DateTime date = start_at.AddDays(i);
				// The column name is built from Functions.Number2String of the day and month plus
				// the year. The reader loop rebuilds names with the same formula, so the two must
				// stay identical or dates will not match.
				DataColumn column = new DataColumn(Functions.Number2String(date.Day) + "_" + Functions.Number2String(date.Month) + "_" + date.Year, Type.GetType("System.Int32"));
				result.Columns.Add(column);
				DataColumn column1 = new DataColumn(Functions.Number2String(date.Day) + "_" + Functions.Number2String(date.Month) + "_" + date.Year + "_PR_KEY", Type.GetType("System.Guid"));
				result.Columns.Add(column1);

				foreach (DataRow row in result.Rows)
				{
					// Seeding 0 and Guid.Empty means the (int) casts below never meet DBNull.
					row[column] = 0;
					row[column1] = Guid.Empty;
					row.EndEdit();
				}
			}

			DataTable temp = ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE =1");

			// The NOT(arrive > end OR depart < start) test selects Lodge or Guarantee folios with
			// a room assigned whose stay touches the window, with both ends included.
			sql = "SELECT ROOM_ID, ARRIVE_DATE, DEPART_DATE, STATUS, PR_KEY FROM HT_FOLIO " +
				"WHERE " + Dm_Organization.GetOrganizationFilter(ftsmain, temp) + " AND (ROOM_ID <>'') " 
				+ "AND ( NOT (ARRIVE_DATE > " + ftsmain.BuildParameterName("ARRIVE_DATE") + " OR DEPART_DATE < " + ftsmain.BuildParameterName("DEPART_DATE") + " )) "
				+ "AND (STATUS = '" + FolioStatus.Lodge + "'" + " OR " + "STATUS = '" + FolioStatus.Guarantee + "'" + ") "
				+ "ORDER BY ARRIVE_DATE";
			
				
			cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			// The upper bound is start_at plus days, one day past the last column. Dates without a
			// column are skipped by the IndexOf checks.
			ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_DATE", DbType.Date, start_at.AddDays(days));
			ftsmain.DbMain.AddInParameter(cmd, "DEPART_DATE", DbType.Date, start_at);

			using (IDataReader dr = ftsmain.DbMain.ExecuteReader(cmd))
			{
				while (dr.Read())
				{
					DataRow row = result.Rows.Find(dr[0]);
					if (row != null)
					{
						// The walk runs from arrival through departure inclusive, so the departure
						// day is flagged too. Example: a stay from the 1st to the 3rd marks the
						// 1st, 2nd and 3rd.
						for (DateTime i = dr.GetDateTime(1); DateTime.Compare(i, dr.GetDateTime(2)) <= 0; i = i.AddDays(1))
						{
							string column = Functions.Number2String(i.Day) + "_" + Functions.Number2String(i.Month) + "_" + i.Year;
							if (result.Columns.IndexOf(column) >= 0)
							{
								// Flags add up: Lodge adds 1, Guarantee adds 2, out of order adds
								// 4. A Lodge folio departing and a Guarantee folio arriving on the
								// same day give 3. The 4 is added for each folio covering the
								// date, and a date no folio covers never gets it.
								if (dr.GetString(3) == FolioStatus.Lodge.ToString())
								{
									row[column] = (int)row[column] + 1;
								}
								else if (dr.GetString(3) == FolioStatus.Guarantee.ToString())
								{
									row[column] = (int)row[column] + 2;
								}

								// This makes one database call per folio per day.
								if (Ht_Room_Out_Of_Order.GetOutOfOrder(ftsmain, dr[0], i))
								{
									row[column] = (int)row[column] + 4;
								}

							}

							// Each later folio overwrites the key. Since rows come ordered by
							// ARRIVE_DATE, the latest-arriving folio covering a date wins.
							if (result.Columns.IndexOf(column + "_PR_KEY") >= 0) row[column + "_PR_KEY"] = dr[4];
						}
						row.EndEdit();
					}
				}
			}
			return result;
			
		}

		/// <summary>
		/// Unlike the class count, this range includes `to`, so the 1st to the 3rd gives 3 date
		/// columns. If from is after to, days is 0 and only the room columns come back.
		/// </summary>
		public static DataTable GetPlanByRoom(GARRERIAMain ftsmain, DateTime from, DateTime to)
		{
			short days = 0;
			for (DateTime i = from; DateTime.Compare(i, to) <= 0; i = i.AddDays(1)) days++;
			return GetPlanByRoom(ftsmain, from, days);
		}

		/// <summary>
		/// Moves a folio to another room only while it is in Lodge status and still in from_room
		/// and from_room_class. The old room's status is then set to D in the same transaction,
		/// however many rows the update changed.
		/// </summary>
		public static void MoveRoom(GARRERIAMain ftsmain, object pr_key_folio, string from_room, 
			string to_room, string from_room_class,string to_room_class)
		{
			DbTransaction trans = null;
			try
			{
				string sql = string.Empty;
				DbCommand cmd = null;
				// When the class is unchanged, only the room and class are rewritten. A class
				// change also stamps MOVE_DATE, MOVE_HOUR and MOVE_MINUTE from the local clock.
				if (from_room_class == to_room_class)
				{
					sql = "update HT_FOLIO set ROOM_ID = " + ftsmain.BuildParameterName("TO_ROOM") + ", "
						+ "ROOM_CLASS_ID = " + ftsmain.BuildParameterName("TO_ROOM_CLASS")
						+ " where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and ROOM_ID = " + ftsmain.BuildParameterName("FROM_ROOM")
						+ " and ROOM_CLASS_ID = " + ftsmain.BuildParameterName("FROM_ROOM_CLASS")
						+ " and STATUS = '" + FolioStatus.Lodge.ToString() + "'";
					cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
					ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
					ftsmain.DbMain.AddInParameter(cmd, "TO_ROOM", DbType.String, to_room);
                    ftsmain.DbMain.AddInParameter(cmd, "TO_ROOM_CLASS", DbType.String, to_room_class);
					ftsmain.DbMain.AddInParameter(cmd, "FROM_ROOM", DbType.String, from_room);
					ftsmain.DbMain.AddInParameter(cmd, "FROM_ROOM_CLASS", DbType.String, from_room_class);
				}
				else
				{
					sql = "update HT_FOLIO set ROOM_ID = " + ftsmain.BuildParameterName("TO_ROOM") + ", "
						+ "ROOM_CLASS_ID = " + ftsmain.BuildParameterName("TO_ROOM_CLASS") + ", "
						+ "MOVE_DATE = " + ftsmain.BuildParameterName("MOVE_DATE") + ", "
						+ "MOVE_HOUR = " + ftsmain.BuildParameterName("MOVE_HOUR") + ", "
						+ "MOVE_MINUTE = " + ftsmain.BuildParameterName("MOVE_MINUTE")
						+ " where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and ROOM_ID = " + ftsmain.BuildParameterName("FROM_ROOM")
						+ " and ROOM_CLASS_ID = " + ftsmain.BuildParameterName("FROM_ROOM_CLASS")
						+ " and STATUS = '" + FolioStatus.Lodge.ToString() + "'";
					cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
					ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
					ftsmain.DbMain.AddInParameter(cmd, "TO_ROOM", DbType.String, to_room);
                    ftsmain.DbMain.AddInParameter(cmd, "TO_ROOM_CLASS", DbType.String, to_room_class);
					ftsmain.DbMain.AddInParameter(cmd, "FROM_ROOM", DbType.String, from_room);
					ftsmain.DbMain.AddInParameter(cmd, "FROM_ROOM_CLASS", DbType.String, from_room_class);
					ftsmain.DbMain.AddInParameter(cmd, "MOVE_DATE", DbType.Date, DateTime.Today);
					ftsmain.DbMain.AddInParameter(cmd, "MOVE_HOUR", DbType.Int32, DateTime.Now.Hour);
					ftsmain.DbMain.AddInParameter(cmd, "MOVE_MINUTE",DbType.Int32, DateTime.Now.Minute);
				}

				// Offline mode opens its own connection and transaction. Online mode uses DbMain's
				// transaction, trans stays null, and null is what gets passed to the calls below.
				using (DbConnection conn = ftsmain.DbMain.CreateConnection())
				{
					if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
					{
						conn.Open();
						trans = conn.BeginTransaction();
					}
					else ftsmain.DbMain.BeginTransactionOnline();

					if (ftsmain.IsMultiSite)
					{
						// In multi-site mode the command and its parameters are copied into a
						// Command. That copy is logged through Data_Log inside the same
						// transaction before the update runs.
						Command newCommand = new Command(cmd.CommandText, cmd.CommandTimeout, cmd.CommandType, null, System.Data.UpdateRowSource.None);

                        foreach (DbParameter param in cmd.Parameters)
                        {
                            newCommand.Parameters.Add(new Parameter(param.DbType, param.Direction, param.ParameterName, param.Size, param.SourceColumn, param.SourceColumnNullMapping, param.SourceVersion, param.Value));
                        }               

                        Data_Log.InsertDataLog(ftsmain, "COMMAND", newCommand,trans);
					}

					ftsmain.DbMain.ExecuteNonQuery(cmd, trans);

					// Marking from_room as D after the update keeps the status change in the same
					// commit or rollback as the move.
					Ht_Room_Status.UpdateRoomStatus(ftsmain, from_room, Base.Dar.Object.RoomStatus.D.ToString(), trans);

					if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline) trans.Commit();
					else ftsmain.DbMain.CommitTransactionOnline();

			
				}
			}
			catch (Exception ex)
			{
				// Rollback errors are swallowed so the original exception is the one wrapped and
				// rethrown. In offline mode a failure before BeginTransaction leaves trans null,
				// and the resulting exception here is swallowed as well.
				try
				{
					if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline) trans.Rollback();
					else ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);

				}
				catch(Exception){}
				throw new GARRERIAException(ex);
			}
			
		}
		/// <summary>
		/// Checks a single night: an out-of-order room or any Lodge or Guarantee folio with arrive
		/// ≤ date &lt; depart makes the room not vacant.
		/// </summary>
		public static bool CheckVacant(GARRERIAMain ftsmain, DateTime date, string room_id)
		{
			if (Ht_Room_Out_Of_Order.GetOutOfOrder(ftsmain, room_id, date)) return false;
			string sql = "select PR_KEY from HT_FOLIO where ROOM_ID = " + ftsmain.BuildParameterName("ROOM_ID") 
				+ " and ARRIVE_DATE <= " + ftsmain.BuildParameterName("ARRIVE_DATE") 
				+ " and DEPART_DATE > " + ftsmain.BuildParameterName("DEPART_DATE")
				+ " and (STATUS = '" + FolioStatus.Lodge + "'" + " OR " + "STATUS = '" + FolioStatus.Guarantee + "'" + ")";
			
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(cmd, "ROOM_ID", DbType.String, room_id);
			ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_DATE", DbType.Date, date);
			ftsmain.DbMain.AddInParameter(cmd, "DEPART_DATE", DbType.Date, date);
			object result = ftsmain.DbMain.ExecuteScalar(cmd);
			if (result != null && result != DBNull.Value) return false;
			return true;
		}

		/// <summary>
		/// Range check that ignores the folio pr_key itself. A blank room id counts as vacant, and
		/// out-of-order dates are checked from arrival through departure inclusive.
		/// </summary>
		public bool CheckVacant(object pr_key, DateTime arrive_date, DateTime depart_date, string room_id)
		{
			if (room_id.Trim() == string.Empty) return true;
			for (DateTime date = arrive_date; DateTime.Compare(date, depart_date) <= 0; date = date.AddDays(1))
			{
				if (Ht_Room_Out_Of_Order.GetOutOfOrder(this.GARRERIAMain, room_id, date)) return false;
			}
			// A stay clashes if it covers the arrival night, covers the departure date (arrive <
			// depart_date ≤ its depart), or lies inside the range. Example for the 5th to the 8th:
			// a 7th–9th stay clashes by the second test. An 8th–10th or a 3rd–5th stay passes all
			// three, so back-to-back bookings stay allowed.
			string sql = "select PR_KEY from HT_FOLIO where PR_KEY <> " + base.GARRERIAMain.BuildParameterName("PR_KEY") + " AND "
                + "ROOM_ID = " + base.GARRERIAMain.BuildParameterName("ROOM_ID") + " "
                + "and (( ARRIVE_DATE <= " + base.GARRERIAMain.BuildParameterName("ARRIVE_DATE1") + " and DEPART_DATE > " + base.GARRERIAMain.BuildParameterName("DEPART_DATE1") + " ) "
                + "or ( ARRIVE_DATE < " + base.GARRERIAMain.BuildParameterName("ARRIVE_DATE2") + " and DEPART_DATE >= " + base.GARRERIAMain.BuildParameterName("DEPART_DATE2") + " ) "
                + "or (ARRIVE_DATE > " + base.GARRERIAMain.BuildParameterName("ARRIVE_DATE3") + " and DEPART_DATE < " + base.GARRERIAMain.BuildParameterName("DEPART_DATE3") + " )) "
                + " and (STATUS = '" + FolioStatus.Lodge + "'" + " OR " + "STATUS = '" + FolioStatus.Guarantee + "'" + ")";

			DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key);
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "ROOM_ID", DbType.String, room_id);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "ARRIVE_DATE1", DbType.Date, arrive_date);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, arrive_date);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "ARRIVE_DATE2", DbType.Date, depart_date);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, depart_date);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "ARRIVE_DATE3", DbType.Date, arrive_date);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE3", DbType.Date, depart_date);
            object result = base.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value) return false;
			return true;
		}

		/// <summary>
		/// Same range test as the instance overload, but with no folio excluded and no blank-room
		/// shortcut.
		/// </summary>
		public static bool CheckVacant(GARRERIAMain ftsmain, DateTime arrive_date, DateTime depart_date, string room_id)
		{
			for (DateTime date = arrive_date; DateTime.Compare(date, depart_date) <= 0; date = date.AddDays(1))
			{
				if (Ht_Room_Out_Of_Order.GetOutOfOrder(ftsmain, room_id, date)) return false;
			}
			string sql = "select PR_KEY from HT_FOLIO where ROOM_ID = " + ftsmain.BuildParameterName("ROOM_ID")
                + " and (( ARRIVE_DATE <= " + ftsmain.BuildParameterName("ARRIVE_DATE1") + " and DEPART_DATE > " + ftsmain.BuildParameterName("DEPART_DATE1") + " ) "
                + "or ( ARRIVE_DATE < " + ftsmain.BuildParameterName("ARRIVE_DATE2") + " and DEPART_DATE >= " + ftsmain.BuildParameterName("DEPART_DATE2") + " ) "
                + "or (ARRIVE_DATE > " + ftsmain.BuildParameterName("ARRIVE_DATE3") + " and DEPART_DATE < " + ftsmain.BuildParameterName("DEPART_DATE3") + " )) "
                + " and (STATUS = '" + FolioStatus.Lodge + "'" + " OR " + "STATUS = '" + FolioStatus.Guarantee + "'" + ")";
			
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(cmd, "ROOM_ID", DbType.String, room_id);
            ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_DATE1", DbType.Date, arrive_date);
            ftsmain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, arrive_date);
            ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_DATE2", DbType.Date, depart_date);
            ftsmain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, depart_date);
            ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_DATE3", DbType.Date, arrive_date);
            ftsmain.DbMain.AddInParameter(cmd, "DEPART_DATE3", DbType.Date, depart_date);
            object result = ftsmain.DbMain.ExecuteScalar(cmd);
			if (result != null && result != DBNull.Value) return false;
			return true;
		}

		/// <summary>
		/// Returns the class's rooms that pass the range CheckVacant for the given dates.
		/// </summary>
		public static DataTable GetVacantByRoomClass(GARRERIAMain ftsmain, DateTime arrive_date, DateTime depart_date, string room_class_id)
		{
			string sql = "select ROOM_ID,ROOM_NAME from DM_ROOM where ROOM_CLASS_ID = " + ftsmain.BuildParameterName("ROOM_CLASS_ID");
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(cmd, "ROOM_CLASS_ID", DbType.String, room_class_id);

			DataTable result = ftsmain.DbMain.LoadDataTable(cmd, "DM_ROOM");
			result.PrimaryKey = new DataColumn[]{result.Columns["ROOM_ID"]};
			// Rows to drop are gathered first and deleted after the loop, so the Rows collection
			// is not altered inside the foreach.
			System.Collections.Generic.List<DataRow> del_list = new System.Collections.Generic.List<DataRow>();
			foreach(DataRow row in result.Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				if (!CheckVacant(ftsmain, arrive_date, depart_date, (string)row["ROOM_ID"]))
				{
					del_list.Add(row);
				}
			}

			foreach (DataRow r in del_list)
			{
				r.Delete();
			}

            // AcceptChanges removes the deleted rows, leaving only vacant rooms in the table.
            result.AcceptChanges();
			return result;
		}
	}
}
