using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Mono.Data.Sqlite;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// Security: the activation mail of new users, which looks up the report template kept for
	/// its mail type, and the old rules' answer for a function no permission row names when the
	/// program works in the Online8 mode.
	/// </summary>
	public class SecurityTests
	{
		[Fact]
		public void ActivationMailFindsTheTemplateOfItsMailType()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), () =>
			{
				using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
				{
					cnn.Open();
					new SqliteCommand("create table SEC_CLASSTYPE (CLASSTYPEID INT, TYPEID TEXT, EVENTDATE DATETIME); insert into SEC_CLASSTYPE values (7, 'ACTIVE_USER', '2026-01-01 00:00:00');"
						+ "create table SYS_TRAN_OUTPUT (PR_KEY DECIMAL, REPORT_FILE_DATA BLOB);"
						+ "create table HR_TEMP_EMAIL_CONFIG (ID TEXT, BODY TEXT);"
						+ "insert into system_var values ('BaseUrl', 'http://localhost/', '.')", cnn).ExecuteNonQuery();
				}
				main.Run();
			}, form => { }, "admin");
			string msg;
			Assert.True(Sec_User.SendMailActiveUser(main, new DataRow[0], out msg));
			Assert.Equal(string.Empty, msg);
		}

		[Fact]
		public void OldRulesShowInOnline8AFunctionWithNoPermissionRow()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), main.Run, form => { }, "admin");
			// A user of group G1 under the old rules; no permission row names the function.
			main.IsCheckSecurityNew = false;
			main.UserInfo.UserID = "NV1";
			main.UserInfo.UserGroupID = main.UserInfo.ListUserGroupID = "G1";
			main.DbMain.WorkingMode = WorkingMode.Online8;
			try
			{
				GARRERIAFunction function = new GARRERIAFunction("F_NO_ROW", string.Empty, true, true, true, true, true);
				main.SecurityManager.CheckSecurity(function, DataAction.ViewAction);
				Assert.True(main.SecurityManager.CheckSecurityInvisible(function, DataAction.ViewAction));
			}
			finally
			{
				main.DbMain.WorkingMode = WorkingMode.Offline;
			}
		}
	}
}
