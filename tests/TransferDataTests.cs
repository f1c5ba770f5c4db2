using System;
using System.IO;
using System.Reflection;
using System.Threading;
using GARRERIA.TransferData;
using Mono.Data.Sqlite;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// The TransferData service (program 2) started as its timer starts it, on a fresh database with
	/// workstation 1 and one DATA_LOG row not yet uploaded, against the stand-in server: the first
	/// turn downloads, the second uploads.
	/// </summary>
	public class TransferDataTests
	{
		[Theory]
		[InlineData("N", "1")]
		[InlineData("Y", "deleted")]
		public void UploadTurnSendsTheRowThenMarksOrDeletesIt(string childSite, string after)
		{
			StartTests.NewDatabase();
			Execute("insert into DATA_LOG (TABLE_NAME, LOG_TIME, OBJECT_VALUE, IS_UPLOAD, USER_ID) values ('DM_CUSTOMER', '2026-12-13', 'C01', 0, 'ADMIN')");
			Execute("update system_var set system_var_value = @value where system_var_id = 'IS_CHILD_SITE'", childSite);
			TextWriter console = Console.Out;
			StringWriter log = new StringWriter();
			Console.SetOut(log);
			GARRERIATransferData service = new GARRERIATransferData();
			try
			{
				typeof(GARRERIATransferData).GetMethod("Timer_Start", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(service, new object[] { new System.Timers.Timer(), null });
				for (int i = 0; i < 100 && Execute("select ifnull(min(IS_UPLOAD), 'deleted') from DATA_LOG") == "0"; i++)
					Thread.Sleep(100);
			}
			finally
			{
				Thread sync = (Thread)typeof(GARRERIATransferData).GetField("mThreadSync", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(service);
				sync.Abort();
				sync.Join();
				Console.SetOut(console);
			}
			Assert.Equal(after, Execute("select ifnull(min(IS_UPLOAD), 'deleted') from DATA_LOG"));
			Assert.Contains("DownLoadData for workstation 1: no rows", log.ToString());
			Assert.Contains("UpLoadData from workstation 1: 1 row(s) DM_CUSTOMER", log.ToString());
			Assert.DoesNotContain("LogExceptions", log.ToString());
		}

		static string Execute(string sql, string value = null)
		{
			using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
			{
				cnn.Open();
				using (SqliteCommand cmd = new SqliteCommand(sql, cnn))
				{
					cmd.Parameters.AddWithValue("@value", value);
					return Convert.ToString(cmd.ExecuteScalar());
				}
			}
		}
	}
}
