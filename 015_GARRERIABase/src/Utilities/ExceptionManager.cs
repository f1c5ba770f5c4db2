using System;
using System.Data;
using System.IO;
using System.Text;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Shows the program's errors to the user and writes them to the error log (Error.log in the
	/// program folder).
	/// </summary>
	public class ExceptionManager
	{
		private GARRERIAMainBase mGARRERIAMain;

		public ExceptionManager()
		{
		}

		public ExceptionManager(GARRERIAMainBase ftsmain)
		{
			mGARRERIAMain = ftsmain;
		}

		/// <summary>
		/// The text of an exception: for a GARRERIAException its message code localized through
		/// MsgManager with its parameters and extra information, otherwise the exception's message.
		/// </summary>
		public string GetMessage(Exception ex)
		{
			GARRERIAException fex = ex as GARRERIAException;
			if (fex == null)
				return ex.Message;
			string message = fex.ExceptionID ?? string.Empty;
			if (mGARRERIAMain != null && mGARRERIAMain.MsgManager != null && message != string.Empty)
				message = mGARRERIAMain.MsgManager.Localize(message);
			if (fex.Parameter != null && fex.Parameter.Length > 0)
			{
				try { message = string.Format(message, fex.Parameter); }
				catch (FormatException) { }
			}
			if (!string.IsNullOrEmpty(fex.ExtraInformation))
				message = message + " " + fex.ExtraInformation;
			if (message.Trim() == string.Empty && fex.SystemException != null)
				message = fex.SystemException.Message;
			return message;
		}

		/// <summary>
		/// Logs the exception and shows its text to the user.
		/// </summary>
		public void ProcessException(Exception ex)
		{
			SaveLogError(ex);
			GARRERIAMessageBox.ShowErrorMessage(GetMessage(ex));
		}

		/// <summary>
		/// Logs the exception without showing anything (errors of work done in the background).
		/// </summary>
		public void BackgroundProcessException(Exception ex)
		{
			SaveLogError(ex);
		}

		/// <summary>
		/// Shows the exception's text and returns it.
		/// </summary>
		public string ShowException(Exception ex)
		{
			string message = GetMessage(ex);
			SaveLogError(ex);
			GARRERIAMessageBox.ShowErrorMessage(message);
			return message;
		}

		/// <summary>
		/// Logs a database error raised while saving table tableName, with the ids (idField) of the
		/// rows that carry errors. The caller rethrows it.
		/// </summary>
		public void HandlingDbException(Exception ex, DataTable table, string tableName, string idField)
		{
			StringBuilder sb = new StringBuilder(tableName);
			if (table != null && table.HasErrors && !string.IsNullOrEmpty(idField) && table.Columns.Contains(idField))
			{
				foreach (DataRow row in table.GetErrors())
				{
					if (row.RowState != DataRowState.Deleted)
						sb.Append(" ").Append(row[idField]).Append(": ").Append(row.RowError);
				}
			}
			SaveLogError(sb.ToString(), ex);
		}

		public void LogError(string message)
		{
			WriteLog(message);
		}

		public void LogError(string description, string message)
		{
			WriteLog(description + ": " + message);
		}

		public static void ProcessException(string source, Exception ex)
		{
			SaveLogError(source, ex);
			GARRERIAMessageBox.ShowErrorMessage(ex.Message);
		}

		public static void SaveLogError(string message)
		{
			WriteLog(message);
		}

		public static void SaveLogError(Exception ex)
		{
			WriteLog(ex.ToString());
		}

		public static void SaveLogError(string source, Exception ex)
		{
			WriteLog(source + ": " + (ex == null ? string.Empty : ex.ToString()));
		}

		private static readonly object LogLock = new object();

		private static void WriteLog(string text)
		{
			try
			{
				lock (LogLock)
					File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error.log"),
						DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + System.Environment.NewLine);
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
		}
	}
}
