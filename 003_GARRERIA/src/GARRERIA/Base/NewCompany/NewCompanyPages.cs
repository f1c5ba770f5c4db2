using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.NewCompany
{
	/// <summary>The steps of the new-company wizard.</summary>
	public enum NewCompanyStage
	{
		CreateDatabase,
		CompanyInfo,
		License,
		CultureInfo,
		FileSharing,
		SecurityPolicy,
	}

	/// <summary>
	/// Names the wizard compares and shows: the language and build it tests for, and the button
	/// and title texts (their message ids).
	/// </summary>
	internal static class Strings
	{
		public const string TextNext = "TextNext";
		public const string TextClose = "TextClose";
		public const string TextBefore = "TextBefore";
		public const string TextNewComapny = "TextNewComapny";

		public static class LanguageType
		{
			public static readonly string Korean = Language.KR;
		}

		public static class BuildVersion
		{
			public const string SQLite = "SQLite";
		}
	}

	internal static class NewCompanyExtensions
	{
		/// <summary>Whether the value is one of the given ones.</summary>
		public static bool In(this string value, params string[] values)
		{
			return Array.IndexOf(values, value) >= 0;
		}
	}

	/// <summary>
	/// First step: makes the company's database, the one the program is connected to, by running
	/// the scripts of the database folder beside the program (database/*.sql, in name order).
	/// </summary>
	public class CtrlCreateDatabase : GARRERIAUserControl
	{
		private readonly Label lblFolder = new Label();

		public CtrlCreateDatabase(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			lblFolder.Name = "lblFolder";
			lblFolder.AutoSize = true;
			lblFolder.Location = new Point(12, 12);
			lblFolder.Text = ScriptFolder;
			Controls.Add(lblFolder);
		}

		private static string ScriptFolder
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database"); }
		}

		public void CreateDatabase()
		{
			string[] files = Directory.GetFiles(ScriptFolder, "*.sql");
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files)
				GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(File.ReadAllText(file)));
		}
	}

	/// <summary>
	/// Second step: the company's name, address and tax number, kept in the system variables
	/// COMPANY_NAME, COMPANY_ADDRESS and TAX_FILE_NUMBER.
	/// </summary>
	public class CtrlCompanyInfo : GARRERIAUserControl
	{
		private readonly TextBox txtCompanyName = new TextBox();
		private readonly TextBox txtCompanyAddress = new TextBox();
		private readonly TextBox txtTaxFileNumber = new TextBox();

		public CtrlCompanyInfo(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			AddField("COMPANY_NAME", txtCompanyName, 12);
			AddField("COMPANY_ADDRESS", txtCompanyAddress, 40);
			AddField("TAX_FILE_NUMBER", txtTaxFileNumber, 68);
			txtCompanyName.Text = Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME"));
			txtCompanyAddress.Text = Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS"));
			txtTaxFileNumber.Text = Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER"));
		}

		private void AddField(string sysVarId, TextBox box, int top)
		{
			Label label = new Label();
			label.Name = "lbl" + sysVarId;
			label.Text = GARRERIAMain.MsgManager.Localize(sysVarId);
			label.AutoSize = true;
			label.Location = new Point(12, top + 3);
			box.Name = "txt" + sysVarId;
			box.Location = new Point(160, top);
			box.Width = 360;
			Controls.Add(label);
			Controls.Add(box);
		}

		public void SetCompanyInfo()
		{
			GARRERIAMain.SystemVars.SetSystemVarString("COMPANY_NAME", txtCompanyName.Text.Trim());
			GARRERIAMain.SystemVars.SetSystemVarString("COMPANY_ADDRESS", txtCompanyAddress.Text.Trim());
			GARRERIAMain.SystemVars.SetSystemVarString("TAX_FILE_NUMBER", txtTaxFileNumber.Text.Trim());
		}
	}
}
