/*
 * Loads job transaction rows into the object's DataSet table and builds their SELECT text from
 * CommonFn string constants, the object's FieldList, condition and organization settings.
 * LoadDataSetJobTranOverDate loads a fixed query. It then checks each row against six key values
 * with one scalar query per match, marks rows that return a value, and saves through UpdateData.
 * LoadData and LoadEmptyDataWin clear or bind the DataTable and then call LoadOtherDm.
 * LoadDataWithIDDate adds SQL clauses and their parameters under identical conditions and hands
 * the command to LoadDataByCommand.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.JobOfferManagement {
	public partial class Job_Transaction : ObjectBase {
		#region LoadDataSetJobTranOverDate

		/// <summary>
		/// Reloads the table, then sets a marker column on rows whose key column matches one of six
		/// constants and whose scalar lookup returns a value. The rows are written back only when
		/// the system window variable is above 2.
		/// </summary>
		public void LoadDataSetJobTranOverDate() {
			string strSql = CommonFn.SQMPML_SQMBNZYDNETPHZQHQ;
			DbCommand dbCommand;
			// Clearing first means the table holds only rows from this load.
			if (DataTable != null) {
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);

			string employeeId = string.Empty;
			string timekeepingDate = string.Empty;
			DateTime today = DateTime.Today;
			object result = null;
			// A null setting converts to 0, which skips the whole check and the save. A
			// non-numeric string throws a FormatException before any row is examined.
			int windowDays = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(CommonFn.HUYNNYSQHBUPML_LWJAGT));
			if (windowDays > 2) {
				// For example, windowDays = 5 on the 15th gives the 10th of this month.
				DateTime date = today.AddDays(-windowDays);
				// date2 is the last day of the current month moved forward two months. For
				// example, a day in March gives the end of May. The scalar queries below receive
				// date2, not date.
				DateTime date2 = GARRERIA.Base.Utilities.Functions.DayEndOfMonth(today.Month, today.Year).AddMonths(2);
				// This comparison is the only use of date, and date is earlier than date2 whenever
				// windowDays is positive. UpdateData runs only inside this block.
				if (date.CompareTo(date2) < 0) {
					foreach (DataRow dataRow in DataTable.Rows) {
						// Deleted rows are skipped because reading their fields throws
						// DeletedRowInaccessibleException.
						if (dataRow.RowState != DataRowState.Deleted) {
							employeeId = dataRow[CommonFn.GWZZOBMGMFBMLH_FMJJZA].ToString();
							timekeepingDate = dataRow[CommonFn.GVZDQYWWMLZADKKJVZMY_WUWMW].ToString();

							// string.Compare is case-sensitive here and returns 0 only for an
							// exact match. A row that matches none of the six constants keeps its
							// values unchanged.
							if (string.Compare(employeeId, CommonFn.GHOGJMGQEPVKMMIEMEYUAEZWQAUAG_GIJYK) == 0) {
								try {
									// Each branch joins its own SQL prefix with the shared middle
									// part and two parameter placeholders. The same two parameter
									// names must then be added, in the same order, with date2 and
									// the row's date string.
									strSql = CommonFn.DCVVQVFOVQQBDIPVCHNEGNYISDZXG_DOMEBBW + GARRERIAMain.BuildParameterName(CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN) + CommonFn.SqlJobTranOverDateMiddle + GARRERIAMain.BuildParameterName(CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR);
									dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN, DbType.Date, date2);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR, DbType.String, timekeepingDate);
									result = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
									// Both null and DBNull.Value count as no match, so the marker
									// is set only when the query returned an actual value.
									if (result != null && result != DBNull.Value) {
										dataRow[CommonFn.UXWRPKRWYIQTZMBMGIWYZPGQHDZ_EGDQV] = CommonFn.YBPHXMTWDICDZRGRILEUDAURJMJWM;
									}
								} catch (Exception ex) {
									// A failure is reported and the loop goes on to the next row,
									// so one bad lookup does not stop the other rows or the save.
									GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
								}
							}
							else if (string.Compare(employeeId, CommonFn.XBRIRONLXKNERXSXITQQBLRJKJP_IJBGO) == 0) {
								try {
									strSql = CommonFn.YEXBQUZFKQYQIOQPREPTCPFZCZJK_LKUTS + GARRERIAMain.BuildParameterName(CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN) + CommonFn.SqlJobTranOverDateMiddle + GARRERIAMain.BuildParameterName(CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR);
									dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN, DbType.Date, date2);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR, DbType.String, timekeepingDate);
									result = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
									if (result != null && result != DBNull.Value) {
										dataRow[CommonFn.UXWRPKRWYIQTZMBMGIWYZPGQHDZ_EGDQV] = CommonFn.YBPHXMTWDICDZRGRILEUDAURJMJWM;
									}
								} catch (Exception ex) {
									GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
								}
							}
							else if (string.Compare(employeeId, CommonFn.XBANHHGPETLSEURUANKOLGQMMQMT_HZKFN) == 0) {
								try {
									strSql = CommonFn.SqlJobTranOverDateBranch3 + GARRERIAMain.BuildParameterName(CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN) + CommonFn.SqlJobTranOverDateMiddle + GARRERIAMain.BuildParameterName(CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR);
									dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN, DbType.Date, date2);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR, DbType.String, timekeepingDate);
									result = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
									if (result != null && result != DBNull.Value) {
										dataRow[CommonFn.UXWRPKRWYIQTZMBMGIWYZPGQHDZ_EGDQV] = CommonFn.YBPHXMTWDICDZRGRILEUDAURJMJWM;
									}
								} catch (Exception ex) {
									GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
								}
							}
							else if (string.Compare(employeeId, CommonFn.MIZUFZNMBYSZPBGXEFIWNXWZBKW_NAZQP) == 0) {
								try {
									strSql = CommonFn.QMXJDVIMJNKZJWRMZUBVKWSVPYUU_WTMGR + GARRERIAMain.BuildParameterName(CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN) + CommonFn.SqlJobTranOverDateMiddle + GARRERIAMain.BuildParameterName(CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR);
									dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN, DbType.Date, date2);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR, DbType.String, timekeepingDate);
									result = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
									if (result != null && result != DBNull.Value) {
										dataRow[CommonFn.UXWRPKRWYIQTZMBMGIWYZPGQHDZ_EGDQV] = CommonFn.YBPHXMTWDICDZRGRILEUDAURJMJWM;
									}
								} catch (Exception ex) {
									GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
								}
							}
							else if (string.Compare(employeeId, CommonFn.LAVLDXPWDZBMVITFUGCGIAQGAXHX_EIIKW) == 0) {
								try {
									strSql = CommonFn.OIUPJBARRUUNAKGJNWHPBXRDZAGR_GMBLF + GARRERIAMain.BuildParameterName(CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN) + CommonFn.SqlJobTranOverDateMiddle + GARRERIAMain.BuildParameterName(CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR);
									dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN, DbType.Date, date2);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR, DbType.String, timekeepingDate);
									result = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
									if (result != null && result != DBNull.Value) {
										dataRow[CommonFn.UXWRPKRWYIQTZMBMGIWYZPGQHDZ_EGDQV] = CommonFn.YBPHXMTWDICDZRGRILEUDAURJMJWM;
									}
								} catch (Exception ex) {
									GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
								}
							}
							else if (string.Compare(employeeId, CommonFn.AHNUARLFHTRIQYTHZWMZZQKUUIQS_GYULJ) == 0) {
								try {
									strSql = CommonFn.ECSOKAWVIVCBRUDVTEUGXGMWHAAN_EACJF + GARRERIAMain.BuildParameterName(CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN) + CommonFn.SqlJobTranOverDateMiddle + GARRERIAMain.BuildParameterName(CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR);
									dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.VWGLMEPYLFCQOOSQQLRBGQBGNDROT_HEXSN, DbType.Date, date2);
									GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.JZPNWJNHQHZQBYSZOBXVCKMKIHIDR_SSUR, DbType.String, timekeepingDate);
									result = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
									if (result != null && result != DBNull.Value) {
										dataRow[CommonFn.UXWRPKRWYIQTZMBMGIWYZPGQHDZ_EGDQV] = CommonFn.YBPHXMTWDICDZRGRILEUDAURJMJWM;
									}
								} catch (Exception ex) {
									GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
								}
							}
						}
					}
					// Saves every marker set in the loop at once.
					UpdateData();
				}
			}
		}

		#endregion LoadDataSetJobTranOverDate

		#region LoadData

		/// <summary>
		/// Builds the SELECT text in steps. Without a FieldList it uses a fixed query; otherwise it
		/// uses prefix, then fields, then a FROM-style joiner, then TableNameOrig. Condittion, when
		/// present, comes before an organization clause, and the optional IdField suffix is added
		/// last.
		/// </summary>
		public override void LoadData() {
			string query = CommonFn.CLMETPYMTMYYVESMPYUENFXTLAKE_LMPWG;
			if (FieldList.Length != 0) {
				query = CommonFn.CIHCPNXZLCOQUNUZNHZNEMWHBLVR_MBPTQ + FieldList + CommonFn.BZOAFPHKLSQLWUBRYSVAWJHYBKUP_JMJCS + TableNameOrig;
			}
			if (Condittion.Length != 0) {
				// The organization clause is appended after Condittion and a second joiner. It
				// comes either from GetOrganizationFilter or from IdManager's value for this table
				// and the user's OrganizationID.
				if (IsOrganizationFilter) {
					query = string.Concat(new[]{
						query,
						CommonFn.HSLFMCDAKTREZKJJDIKZLMKJPQCS_YUJZQ,
						Condittion,
						CommonFn.YLSBPOVULTWJRPUTTEYEUAGBCYXK_UUGSE,
						GetOrganizationFilter()
					});
				}
				else {
					query = string.Concat(new[]{
						query,
						CommonFn.HSLFMCDAKTREZKJJDIKZLMKJPQCS_YUJZQ,
						Condittion,
						CommonFn.YLSBPOVULTWJRPUTTEYEUAGBCYXK_UUGSE,
						GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID)
					});
				}
			}
			else {
				// With no Condittion, the organization clause follows the first joiner directly,
				// so some filter is always applied.
				if (IsOrganizationFilter) {
					query += CommonFn.HSLFMCDAKTREZKJJDIKZLMKJPQCS_YUJZQ + GetOrganizationFilter();
				}
				else {
					query += CommonFn.HSLFMCDAKTREZKJJDIKZLMKJPQCS_YUJZQ + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
				}
			}
			// The suffix depends only on IdField being non-empty, not on the IdField value itself.
			if (IdField.Length != 0) {
				query += CommonFn.SJVQAYXOIDINWCLBHQTAVRDOLGJ_OJXQU;
			}
			if (DataTable != null) {
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), DataSet, TableName);
			// LoadOtherDm runs after the main table is filled.
			LoadOtherDm();
		}

		#endregion LoadData

		#region LoadEmptyDataWin

		/// <summary>
		/// Unlike LoadData, this does not clear the table first. It rebinds DataTable to the
		/// DataSet's table of the same name so later calls work on the freshly loaded table.
		/// </summary>
		public void LoadEmptyDataWin() {
			string query = CommonFn.DZXSBFGBTPOOZIBEKISRZSNIBUOA_ENSBV;
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		#endregion LoadEmptyDataWin

		#region LoadDataWithIDDate

		/// <summary>
		/// The ID and date clauses are appended only when they apply. For example, an empty
		/// jobTranID with dayStart set but dayEnd equal to DateTime.MinValue gives the base query
		/// plus the organization clause, with no parameters.
		/// </summary>
		public void LoadDataWithIDDate(string jobTranID, DateTime dayStart, DateTime dayEnd) {
			string query = CommonFn.DZSUDLXEYZCUYKBTEUVQUDYKAYIA_JDOSD;
			if (!string.IsNullOrEmpty(jobTranID)) {
				query += CommonFn.FKUWJBEIIIDRCYNFJISGJLQYTBXXM_HJWUK;
			}
			// The date range is used only when both ends are real dates. If either end is MinValue
			// or MaxValue, no date filter is applied at all.
			if (dayStart != DateTime.MinValue && dayStart != DateTime.MaxValue) {
				if (dayEnd != DateTime.MinValue && dayEnd != DateTime.MaxValue) {
					query += CommonFn.OQJIBUJKOIHGQAWXLZKKXMKVPCNJ_QCCVU;
				}
			}
			// Filter theo đơn vị truy nhập
			if (IsOrganizationFilter) {
				// A fixed substring of the organization filter is replaced before the filter is
				// appended to this query.
				query += CommonFn.YLSBPOVULTWJRPUTTEYEUAGBCYXK_UUGSE + GetOrganizationFilter().Replace(CommonFn.KYHYVCLMZLYRTZRNYVPCVQASYRSD_BPMBY, CommonFn.CPZYREGYUNMKOXHYOEGWWUGDODDB_SFXIA);
			}
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
			// These parameter checks must match the clause checks above. A clause without its
			// parameter, or a parameter without its clause, would make the command inconsistent.
			if (!string.IsNullOrEmpty(jobTranID)) {
				GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.PDMLCMOLLEPXOQYXZFGYQKMGIZGC_TOXSQ, DbType.String, jobTranID);
			}
			if (dayStart != DateTime.MinValue && dayStart != DateTime.MaxValue) {
				if (dayEnd != DateTime.MinValue && dayEnd != DateTime.MaxValue) {
					GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.WINWBEOQAQCFVFOBZBUJFUQNAGYU_IOQCV, DbType.Date, dayStart);
					GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonFn.XZLUEZIMUZLPZAHIQCXVONOFLZJQ_HGOAT, DbType.Date, dayEnd);
				}
			}
			LoadDataByCommand(dbCommand);
		}

		#endregion LoadDataWithIDDate
	}
}
