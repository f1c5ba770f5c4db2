using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Mono.Data.Sqlite;
using Xunit;

// One program at a time: the forms of two tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

		/// <summary>
		/// Runs start on a fresh database; at each login form shown, the user ADMIN gives the next of
		/// the passwords, and every other form the program opens is handed to other. Messages
		/// shown are collected. A login form still open when the passwords are used up is closed
		/// as OK, so that start returns and the messages show the refusal.
		/// </summary>
		internal static void Start(List<string> messages, Action start, Action<Form> other, params string[] passwords)
		{
			NewDatabase();
			Action<string> shown = text => messages.Add(text);
			GARRERIAMessageBox.Shown += shown;
			int step = 0;
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
				{
					FrmLogin login = form as FrmLogin;
					if (login == null)
					{
						if (form.Visible)
							other(form);
						continue;
					}
					if (step == passwords.Length)
					{
						login.DialogResult = DialogResult.OK;
						return;
					}
					DevExpress.XtraEditors.ComboBoxEdit company = Field<GARRERIASingleComboCom>(login, "txtCompany_Name").ComboBox;
					company.SelectedItem = company.Properties.Items[0];
					Field<GARRERIATextCom>(login, "txtUser_Id").Textbox.EditValue = "ADMIN";
					Field<GARRERIATextCom>(login, "txtPassword").Textbox.EditValue = passwords[step];
					step++;
					Field<GARRERIAButton>(login, "btnOk").PerformClick();
				}
			};
			try
			{
				timer.Start();
				start();
				Assert.Equal(passwords.Length, step);
			}
			finally
			{
				timer.Dispose();
				GARRERIAMessageBox.Shown -= shown;
			}
		}

		[Fact]
		public void SeededUserLogsInAndWrongPasswordIsRefused()
		{
			List<string> messages = new List<string>();
			GARRERIAMain main = new GARRERIAMain();
			Start(messages, main.Run, form => { }, "wrong", "admin");
			Assert.Contains("Password is incorrect.", messages);
			Assert.Equal("ADMIN", main.UserInfo.UserID);
		}

		/// <summary>
		/// The login reads the pay cycle's cut-off as a number of years from today: a cut-off in
		/// the current year lets the user in.
		/// </summary>
		[Fact]
		public void UserLogsInWithAPayCycleOfTheCurrentYear()
		{
			List<string> messages = new List<string>();
			GARRERIAMain main = new GARRERIAMain();
			Start(messages, () =>
			{
				using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
				{
					cnn.Open();
					SqliteCommand cmd = new SqliteCommand("insert into HRM_CYCLEPAY values (@cutoff)", cnn);
					cmd.Parameters.AddWithValue("@cutoff", DateTime.Today.Year + "-01-31 00:00:00");
					cmd.ExecuteNonQuery();
				}
				main.Run();
			}, form => { }, "admin");
			Assert.Empty(messages);
			Assert.Equal("ADMIN", main.UserInfo.UserID);
		}

		/// <summary>
		/// The program's entry point opens the accounting main window after login; the company
		/// type SALE of the database hides the costing page and keeps the warehouse page.
		/// </summary>
		[Fact]
		public void ProgramOpensTheAccountingMainWindow()
		{
			List<string> messages = new List<string>();
			RibbonControl ribbon = null;
			Start(messages, () => Startup.Main(), form =>
			{
				if (form is MainFormAcc)
				{
					ribbon = Field<RibbonControl>(form, "ribbonControl");
					form.Close();
				}
			}, "admin");
			Assert.Empty(messages);
			Assert.NotNull(ribbon);
			Assert.Equal(9, ribbon.Pages.Count);
			Assert.False(ribbon.Pages.Cast<RibbonPage>().Single(page => page.Name == "tabItemGiathanh").Visible);
			Assert.True(ribbon.Pages.Cast<RibbonPage>().Single(page => page.Name == "tabItemKho").Visible);
		}

		// A business object over tablename made by ObjectBase's constructor alone: the object's own
		// constructors read the field definitions, whose query is hidden text here.
		internal static T Bare<T>(GARRERIAMain main, string tablename) where T : GARRERIA.Base.Classes.ObjectBase
		{
			T obj = (T)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(T));
			typeof(GARRERIA.Base.Classes.ObjectBase).GetConstructor(new[] { typeof(GARRERIAMain), typeof(System.Data.DataSet), typeof(string), typeof(string) })
				.Invoke(obj, new object[] { main, new System.Data.DataSet(), tablename, tablename });
			return obj;
		}

		/// <summary>
		/// A comment loaded by its id is that one comment.
		/// </summary>
		[Fact]
		public void CommentLoadsByItsId()
		{
			GARRERIAMain main = new GARRERIAMain();
			Start(new List<string>(), main.Run, form => { }, "admin");
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("create table FX_SYS_COMMENTS (ID TEXT, COMMENT TEXT)"));
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("insert into FX_SYS_COMMENTS values ('1', 'first'), ('2', 'second')"));
			GARRERIA.Base.Business.Sys_Comments comments = Bare<GARRERIA.Base.Business.Sys_Comments>(main, AD.SYS_COMMENTS);
			comments.IdField = "ID";
			comments.LoadDataByID("2");
			Assert.Equal("second", comments.DataTable.Rows.Cast<System.Data.DataRow>().Single()["COMMENT"]);
		}

		/// <summary>
		/// The calculations of one transaction load in the order of their id.
		/// </summary>
		[Fact]
		public void TransactionCalculationsLoadInIdOrder()
		{
			GARRERIAMain main = new GARRERIAMain();
			Start(new List<string>(), main.Run, form => { }, "admin");
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("create table sta (ID TEXT, TABLE_ID TEXT, FORMULA TEXT)"));
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("insert into sta values ('B', 'T1', 'A*2'), ('A', 'T1', 'A+1'), ('C', 'T2', 'A')"));
			GARRERIA.Base.Business.Sys_Tran_Calculation calculations = Bare<GARRERIA.Base.Business.Sys_Tran_Calculation>(main, "sta");
			calculations.Tran_Id = "T1";
			calculations.IdField = "ID";
			calculations.LoadData();
			Assert.Equal(new object[] { "A", "B" }, calculations.DataSet.Tables["sta"].Rows.Cast<System.Data.DataRow>().Select(row => row["ID"]));
		}
	}
}
