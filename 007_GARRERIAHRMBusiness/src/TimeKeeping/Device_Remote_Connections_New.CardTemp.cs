/*
 * Runs parameterized commands for per-employee card records taken from time-keeping devices, and
 * turns a raw delimited text stream into per-record calls. Hr_Employee_Card_Temp_Process takes a
 * whole stream, cuts it into records, skips empty ones, splits each into fields and passes them
 * on. Each static helper builds one command on garreriaMain.DbMain, binds its arguments and runs
 * it. The helpers use the same raw parameter names for device id, enroll number, add date and
 * update flag. No method rethrows: each failure is logged through a GARRERIAMain, so callers
 * cannot tell a failed write from a successful one.
 */
using System;
using System.Data.Common;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Device_Remote_Connections_New
	{
		/// <summary>
		/// Runs one non-query command whose text is put together from fixed pieces and placeholder
		/// names. It binds the device, enroll number, user name, card, group, time zone, privilege,
		/// verify style, extra info, add date and update flag. Any exception, including a database
		/// error, is logged and swallowed, so the method returns normally either way.
		/// </summary>
		private static void InsertHrEmployeeCardTemp(GARRERIAMain garreriaMain, int deviceId, int enrollNumber, string userName, string userPassword, string cardNumber, string groupCode, string timeZone, int privilege, int verifyStyle, string extraInfo, DateTime dateAdd, bool isUpdate)
		{
			try
			{
				// The statement text is built piece by piece. Each name passed through garreriaMain
				// here is also used as a parameter name in AddInParameter below, so the text and
				// the parameter list must be changed together or the command will refer to
				// parameters that are not supplied.
				string[] r = A.c297addbda48427b21847eec81ae8b8a8.c4f151f995702a6b9d247b21fbe89a4e2(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107688));
				// The slots of r are filled in turn with fixed text and with placeholder names
				// from BuildParameterName, so each placeholder sits after the fixed text set just
				// before it.
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107692)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736570);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107696)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(421424));
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107700)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736657);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107704)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736320));
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107708)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736739);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107712)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736361));
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107716)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736766);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107720)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736384));
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107724)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736803);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107728)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736417));
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107732)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736822);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107736)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736432));
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107740)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736853);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107744)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736459));
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107748)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736878);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107752)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736480));
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107756)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1735481);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107760)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1735238));
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107764)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1735502);
				r[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107768)] = garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1735255));
				// sql is derived from the whole array r, so every slot set above shapes the
				// statement, and adding or dropping a slot changes the text that the bound
				// parameters must match.
				string sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(r);
				checked
				{
					// The enroll-number placeholder does not come from r. It enters sql in a
					// separate step together with another fixed piece, and it is bound as the
					// second parameter below, so a rename must be made in both places.
					sql = A.c4a1f921514c1d803f1956fd34aa4f501.c324b81e19024e7536cd92dffc5038cd9(sql, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1735525), garreriaMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1731810)));
					// The text is used as a plain command. Argument values reach the database only
					// as bound parameters and are never spliced into the text.
					DbCommand sqlStringCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
					// Each AddInParameter pairs a raw name with a DbType cast from a looked-up
					// number and with the argument. The raw names are the same ones given to
					// BuildParameterName above, which keeps the text and the parameter list in
					// step.
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(421424), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107772), deviceId);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1731810), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107776), enrollNumber);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736320), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107780), userName);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736361), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107784), cardNumber);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736384), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107788), groupCode);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736417), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107792), timeZone);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736432), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107796), privilege);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736459), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107800), verifyStyle);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1736480), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107804), extraInfo);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1735238), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107808), dateAdd);
					garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1735255), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107812), isUpdate);
					// The returned row count is not checked, so a command that touches zero rows
					// is not treated as an error; only thrown exceptions reach the log.
					int affectedRows = garreriaMain.DbMain.ExecuteNonQuery(sqlStringCommand);
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain garreRiaMain = garreriaMain;
				// The log entry joins a fixed prefix with ex.ToString(), which includes the
				// exception type, message and stack trace.
				string c = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1748941);
				string message = ex.ToString();
				garreRiaMain.ExceptionManager.LogError(A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(c, message));
			}
		}

		/// <summary>
		/// Runs a fixed command for a face template, binding device_id, enroll_number,
		/// face_template, date_add and is_update. Unlike InsertHrEmployeeCardTemp, the text is used
		/// whole, without BuildParameterName, so its placeholders must already match the raw names
		/// bound below.
		/// </summary>
		public static void UpdateHrEmployeeCardTempFace(GARRERIAMain garreriaMain, int device_id, int enroll_number, string face_template, DateTime date_add, bool is_update)
		{
			try
			{
				checked
				{
					// The command runs only when face_template is longer than the threshold; a
					// template at or below it is skipped without any log entry. A null
					// face_template throws here, and that exception goes to the log, not to the
					// caller.
					if (face_template.Length > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107816))
					{
						string commandText = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1749016);
						DbCommand sqlStringCommand = garreriaMain.DbMain.GetSqlStringCommand(commandText);
						garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(421424), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107820), device_id);
						garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1731810), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107824), enroll_number);
						// The face template has its own parameter name. The device, enroll, date
						// and update-flag names are the same ones InsertHrEmployeeCardTemp binds,
						// so both commands can share placeholder names.
						garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1731837), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107828), face_template);
						garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1735238), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107832), date_add);
						garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1735255), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107836), is_update);
						int affectedRows = garreriaMain.DbMain.ExecuteNonQuery(sqlStringCommand);
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain garreRiaMain = garreriaMain;
				string logPrefix = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1749346);
				string message = ex.ToString();
				garreRiaMain.ExceptionManager.LogError(A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(logPrefix, message));
			}
		}

		/// <summary>
		/// Only enrollNumber is bound as a parameter. The device id plays no part in this lookup
		/// unless the fixed command text refers to it some other way.
		/// </summary>
		private static bool HasHrEmployeeCardTemp(GARRERIAMain garreriaMain, int enrollNumber)
		{
			try
			{
				string commandText = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1749429);
				DbCommand sqlStringCommand = garreriaMain.DbMain.GetSqlStringCommand(commandText);
				garreriaMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1731810), (System.Data.DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107840), enrollNumber);
				object existingCardTemp = garreriaMain.DbMain.ExecuteScalar(sqlStringCommand);
				// The result depends only on whether ExecuteScalar gave a value, never on the
				// value itself. Null (no row) and DBNull (a row whose first column is null) both
				// fall through to the second return.
				if (existingCardTemp != null && existingCardTemp != System.DBNull.Value)
				{
					checked
					{
						return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107844) != 0;
					}
				}
				return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107848) != 0;
			}
			catch (Exception ex)
			{
				GARRERIAMain garreRiaMain = garreriaMain;
				string logPrefix = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1749589);
				string message = ex.ToString();
				garreRiaMain.ExceptionManager.LogError(A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(logPrefix, message));
				// After logging, a third constant result is returned, so callers get a bool rather
				// than an exception.
				bool result = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107852) != 0;
				return result;
			}
		}

		/// <summary>
		/// Splits a raw device text stream into records and hands each non-empty record, split into
		/// fields, to the per-record handler. This is the only method here that uses the instance's
		/// own GARRERIAMain.
		/// </summary>
		public void Hr_Employee_Card_Temp_Process(string mainStream)
		{
			checked
			{
				// The try covers the whole loop, so an exception from one record stops all later
				// records in the same stream.
				try
				{
					// Strings.Split takes the delimiter, a limit on the number of pieces and the
					// compare mode. Adjacent delimiters or a trailing delimiter produce empty
					// records, which the check below skips.
					string[] records = Strings.Split(mainStream, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4986), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107856), (Microsoft.VisualBasic.CompareMethod)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107860));
					int recordIndex = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107864);
					// lastIndex is the last position the loop visits, inclusive, and it is derived
					// from records. The checked subtraction throws on overflow, and the catch
					// below logs that.
					int lastIndex = checked(unchecked((int)A.c78010a05e7728c441ea4c1456bea3cc9.cf1dc33f296ed734e002699be0a078b57(records)) - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107868));
					// The loop is an inclusive counted loop: it stops once recordIndex passes
					// lastIndex, and recordIndex advances by a fixed step at the end of each pass.
					while (true)
					{
						int loopIndex = recordIndex;
						int loopEnd = lastIndex;
						if (loopIndex > loopEnd)
						{
							break;
						}
						// Operators.CompareString returns 0 for equal strings, and under Visual
						// Basic rules a null record also equals "". The result is compared as
						// unsigned, so a negative result becomes a large value and passes the test
						// just as a positive one does.
						if (unchecked((uint)Operators.CompareString(records[recordIndex], "", A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107872) != 0) > (uint)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107876)))
						{
							// Each kept record is split again on its own field delimiter. The
							// whole field array goes to ca862655b43c1a46c2f0c2f44d1273cce without
							// any check on the field count here.
							string[] fields = Strings.Split(records[recordIndex], A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1730740), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107880), (Microsoft.VisualBasic.CompareMethod)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107884));
							ca862655b43c1a46c2f0c2f44d1273cce(fields);
						}
						recordIndex += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(107888);
					}
				}
				catch (Exception ex)
				{
					// SetProjectError records the exception in Visual Basic's Err state, and
					// ClearProjectError resets it after logging, so Err does not keep this
					// exception afterwards.
					ProjectData.SetProjectError(ex);
					// Logging goes through the instance field rather than a parameter, so the
					// instance must hold a GARRERIAMain before this method runs. If that field is
					// null, the catch block itself throws and the exception leaves the method.
					GARRERIAMain garreRiaMain = cf21f16a9cc598330f22e380fc8945cfd;
					string c = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1737191);
					string message = ex.ToString();
					garreRiaMain.ExceptionManager.LogError(A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(c, message));
					ProjectData.ClearProjectError();
				}
			}
		}
	}
}
