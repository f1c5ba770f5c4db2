using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Mono.Data.Sqlite;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// The program's start on a fresh database made from database/*.sql: Run() opens the login form,
	/// a wrong password is refused with the form's own message and the seeded user logs in.
	/// </summary>
	public class StartTests
	{
		internal static string NewDatabase()
		{
			string dir = Path.Combine(Path.GetTempPath(), "garreria-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string script = string.Empty;
			string[] files = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database"), "*.sql");
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files)
				script += File.ReadAllText(file) + "\n";
			using (SqliteConnection cnn = new SqliteConnection("Data Source=" + Path.Combine(dir, "garreria.db") + ";Version=3;"))
			{
				cnn.Open();
				using (SqliteCommand cmd = new SqliteCommand(script, cnn))
					cmd.ExecuteNonQuery();
			}
			Environment.CurrentDirectory = dir;
			return dir;
		}

		static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				System.Reflection.FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		[Fact]
		public void SeededUserLogsInAndWrongPasswordIsRefused()
		{
			NewDatabase();
			List<string> messages = new List<string>();
			Action<string> shown = text => messages.Add(text);
			GARRERIAMessageBox.Shown += shown;
			int step = 0;
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				FrmLogin login = null;
				foreach (Form form in Application.OpenForms)
					if (form is FrmLogin)
						login = (FrmLogin)form;
				if (login == null)
					return;
				DevExpress.XtraEditors.ComboBoxEdit company = Field<GARRERIASingleComboCom>(login, "txtCompany_Name").ComboBox;
				company.SelectedItem = company.Properties.Items[0];
				Field<GARRERIATextCom>(login, "txtUser_Id").Textbox.EditValue = "ADMIN";
				Field<GARRERIATextCom>(login, "txtPassword").Textbox.EditValue = step == 0 ? "wrong" : "admin";
				step++;
				Field<GARRERIAButton>(login, "btnOk").PerformClick();
			};
			try
			{
				GARRERIAMain main = new GARRERIAMain();
				timer.Start();
				main.Run();
				timer.Stop();

				Assert.Contains("Password is incorrect.", messages);
				Assert.Equal(2, step);
				Assert.Equal("ADMIN", main.UserInfo.UserID);

			}
			finally
			{
				timer.Dispose();
				GARRERIAMessageBox.Shown -= shown;
			}
		}
	}
}
