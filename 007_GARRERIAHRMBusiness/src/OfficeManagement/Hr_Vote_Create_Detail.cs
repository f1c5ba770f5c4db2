/*
 * Reads vote-detail rows from the database into a shared DataSet table and describes that table's
 * fields to the base object. Each loader builds its command text from a fixed start plus optional
 * fragments chosen by the public filter fields (FR_KEY, OPTION_ID, EMPLOYEE_ID, QUESTION_ID),
 * clears the target table, binds parameters and refills it. LoadData and LoadEmptyData then call
 * LoadOtherDm so two lookup tables sit beside the main one. The filter fields must be set before
 * calling a loader, because the constructors load immediately using the defaults.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public class Hr_Vote_Create_Detail : ObjectBase
	{
		/// <summary>
		/// Filter key for the loaders; it stays Guid.Empty unless a caller sets it. Its comparison
		/// with Guid.Empty decides both whether the matching fragment is appended and, in
		/// LoadEmptyData, LoadData and LoadData2, whether its parameter is bound.
		/// </summary>
		public Guid FR_KEY = Guid.Empty;

		/// <summary>
		/// Bound as a parameter in LoadData and LoadEmptyData on every call; it never decides which
		/// fragments are appended.
		/// </summary>
		public string GROUP_ID = string.Empty;

		/// <summary>
		/// Always bound in LoadData, LoadEmptyData and GetComment; only GetComment uses it to
		/// choose a fragment.
		/// </summary>
		public string QUESTION_ID = string.Empty;

		/// <summary>
		/// Decides whether its fragment is appended, but is bound as a parameter on every call in
		/// LoadData and LoadEmptyData.
		/// </summary>
		public string OPTION_ID = string.Empty;

		/// <summary>
		/// Handled like OPTION_ID: it decides an optional fragment and is always bound as a
		/// parameter.
		/// </summary>
		public string EMPLOYEE_ID = string.Empty;

		/// <summary>
		/// Set from DateTime.Today when the object is built, so it holds the date of construction
		/// and not of later use.
		/// </summary>
		private DateTime dayEnd = DateTime.Today;

		private DateTime dayStart = DateTime.Today;

		/// <summary>
		/// Loads rows at once, using the default filter values, and then builds the field list.
		/// </summary>
		public Hr_Vote_Create_Detail(GARRERIAMain ftsmain)
			: base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4180731))
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Passing isempty as true skips the database read, so callers can set the filter fields
		/// first and call a loader themselves; LoadFields runs in either case.
		/// </summary>
		public Hr_Vote_Create_Detail(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4180731))
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Same as the two-argument form, except that NoDanhmuc is also passed to the base
		/// constructor.
		/// </summary>
		public Hr_Vote_Create_Detail(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
			: base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4180731), NoDanhmuc)
		{
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}

		public DateTime Day_End
		{
			get
			{
				return dayEnd;
			}
			set
			{
				dayEnd = value;
			}
		}

		public DateTime Day_Start
		{
			get
			{
				return dayStart;
			}
			set
			{
				dayStart = value;
			}
		}

		/// <summary>
		/// A new list replaces FieldCollection on each call, so calling it again does not add
		/// duplicates. It registers nine fields in a fixed order, with types Int64, Guid, four
		/// AnsiString, DateTime, AnsiString and Boolean. The last argument of each entry is a flag
		/// taken from a lookup value compared with zero.
		/// </summary>
		public override void LoadFields()
		{
			base.FieldCollection = new List<FieldInfo>();
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285), DbType.Int64, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365688) != 0));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), DbType.Guid, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365696) != 0));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4189922), DbType.AnsiString, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365704) != 0));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984), DbType.AnsiString, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365712) != 0));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(400542), DbType.AnsiString, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365720) != 0));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(400630), DbType.AnsiString, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365728) != 0));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4189941), DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365736) != 0));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(72050), DbType.AnsiString, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365744) != 0));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(188217), DbType.Boolean, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365752) != 0));
			base.ExcludedFieldList = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4189964);
		}

		/// <summary>
		/// A lookup table is loaded only when its DataSet.Tables.IndexOf position, which is -1 when
		/// the table is absent, is below the value the lookup returns. This keeps repeated calls
		/// from loading the same table twice.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (base.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365756))
			{
				DataTable dataTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85112), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(14025));
			}
			if (base.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190015)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(365760))
			{
				DataTable dataTable2 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190015), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190044), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
			}
		}

		/// <summary>
		/// Has the same structure as LoadData but uses a different second fragment and has no
		/// closing fragment. It refreshes the main table and the lookup tables.
		/// </summary>
		public override void LoadEmptyData()
		{
			string cmd_string = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190087);
			cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190433));
			// The FR_KEY fragment and its parameter depend on the same check, here and at the
			// binding below, so the text and the bound parameters stay consistent.
			if (A.cd168aa1dd8d14f237474e421c4de41bf.c324b81e19024e7536cd92dffc5038cd9(FR_KEY, Guid.Empty))
			{
				cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190681));
			}
			if (A.c78003aea202637a33cedb4990ffe2a08.c324b81e19024e7536cd92dffc5038cd9(OPTION_ID, string.Empty))
			{
				cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190768));
			}
			if (A.c78003aea202637a33cedb4990ffe2a08.c324b81e19024e7536cd92dffc5038cd9(EMPLOYEE_ID, string.Empty))
			{
				cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190867));
			}
			// The command is created before the parameters are bound. The conditional parameters
			// follow the same checks that chose the fragments.
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_string);
			// Rows from an earlier load are removed before the refill. A table that does not exist
			// yet is left to be created by the load.
			if (base.DataSet.Tables[base.TableName] != null)
			{
				base.DataSet.Tables[base.TableName].Clear();
			}
			if (A.cd168aa1dd8d14f237474e421c4de41bf.c324b81e19024e7536cd92dffc5038cd9(FR_KEY, Guid.Empty))
			{
				base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), DbType.Guid, FR_KEY);
			}
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4180601), DbType.AnsiString, GROUP_ID);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(400542), DbType.AnsiString, QUESTION_ID);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4189922), DbType.AnsiString, OPTION_ID);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984), DbType.AnsiString, EMPLOYEE_ID);
			// After the fill, DataTable is pointed at the refreshed table and the lookup tables
			// are added next to it.
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];
			LoadOtherDm();
		}

		/// <summary>
		/// The main loader, which the constructors call. Like LoadEmptyData, it appends the
		/// fragments for FR_KEY, OPTION_ID and EMPLOYEE_ID. It then adds one closing fragment
		/// before the command is built.
		/// </summary>
		public override void LoadData()
		{
			string cmd_string = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190087);
			cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3374908));
			if (A.cd168aa1dd8d14f237474e421c4de41bf.c324b81e19024e7536cd92dffc5038cd9(FR_KEY, Guid.Empty))
			{
				cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190681));
			}
			if (A.c78003aea202637a33cedb4990ffe2a08.c324b81e19024e7536cd92dffc5038cd9(OPTION_ID, string.Empty))
			{
				cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190768));
			}
			if (A.c78003aea202637a33cedb4990ffe2a08.c324b81e19024e7536cd92dffc5038cd9(EMPLOYEE_ID, string.Empty))
			{
				cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190867));
			}
			// This closing fragment goes on after all the optional filters, so it always ends the
			// text.
			cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190980));
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_string);
			if (base.DataSet.Tables[base.TableName] != null)
			{
				base.DataSet.Tables[base.TableName].Clear();
			}
			if (A.cd168aa1dd8d14f237474e421c4de41bf.c324b81e19024e7536cd92dffc5038cd9(FR_KEY, Guid.Empty))
			{
				base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), DbType.Guid, FR_KEY);
			}
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4180601), DbType.AnsiString, GROUP_ID);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(400542), DbType.AnsiString, QUESTION_ID);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4189922), DbType.AnsiString, OPTION_ID);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984), DbType.AnsiString, EMPLOYEE_ID);
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];
			LoadOtherDm();
		}

		/// <summary>
		/// A lighter load that uses a different starting text and only the FR_KEY filter. It does
		/// not call LoadOtherDm, so lookup tables from earlier calls stay as they were.
		/// </summary>
		public void LoadData2()
		{
			string cmd_string = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4191065);
			cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3374908));
			if (A.cd168aa1dd8d14f237474e421c4de41bf.c324b81e19024e7536cd92dffc5038cd9(FR_KEY, Guid.Empty))
			{
				cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4190681));
			}
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_string);
			if (base.DataSet.Tables[base.TableName] != null)
			{
				base.DataSet.Tables[base.TableName].Clear();
			}
			if (A.cd168aa1dd8d14f237474e421c4de41bf.c324b81e19024e7536cd92dffc5038cd9(FR_KEY, Guid.Empty))
			{
				base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), DbType.Guid, FR_KEY);
			}
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];
		}

		/// <summary>
		/// Runs one fixed command with no optional fragments and binds FR_KEY on every call, even
		/// when it is Guid.Empty. LoadOtherDm is not called.
		/// </summary>
		public void LoadData3()
		{
			string cmd_string = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4192313);
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_string);
			if (base.DataSet.Tables[base.TableName] != null)
			{
				base.DataSet.Tables[base.TableName].Clear();
			}
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), DbType.Guid, FR_KEY);
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];
		}

		/// <summary>
		/// Fills the table named by the same lookup the constructors pass to the base class. It
		/// uses its own fragments for FR_KEY and QUESTION_ID, and it leaves base.DataTable and the
		/// lookup tables unchanged.
		/// </summary>
		public void GetComment()
		{
			string cmd_string = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4195693);
			if (A.cd168aa1dd8d14f237474e421c4de41bf.c324b81e19024e7536cd92dffc5038cd9(FR_KEY, Guid.Empty))
			{
				cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4196391));
			}
			if (A.c78003aea202637a33cedb4990ffe2a08.c324b81e19024e7536cd92dffc5038cd9(QUESTION_ID, string.Empty))
			{
				cmd_string = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(cmd_string, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4196436));
			}
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_string);
			if (base.DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4180731)] != null)
			{
				base.DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4180731)].Clear();
			}
			// Unlike the other loaders, this one binds FR_KEY on every call, whether or not its
			// fragment was appended.
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), DbType.Guid, FR_KEY);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(400542), DbType.AnsiString, QUESTION_ID);
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4180731));
		}
	}
}
