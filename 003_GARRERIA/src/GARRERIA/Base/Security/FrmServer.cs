using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Security
{
	/// <summary>
	/// The server dialog the login form opens: either a SQL Server (server name, user id and
	/// password; ClientWorkingMode Server) or the address of the program's service (ServerName;
	/// ClientWorkingMode Client). Cancel tells whether the dialog was left without OK. It starts
	/// from the settings the login form saved last time (ClientServerName, ClientUserID,
	/// ClientPort).
	/// </summary>
	public class FrmServer : Form
	{
		private readonly GARRERIAMain mGARRERIAMain;
		private RadioButton optServer;
		private RadioButton optClient;
		private TextBox txtServerName;
		private TextBox txtUserID;
		private TextBox txtPassword;
		private Button btnOK;
		private Button btnCancel;
		private bool mCancel = true;

		public FrmServer(GARRERIAMain ftsmain)
		{
			mGARRERIAMain = ftsmain;
			InitializeComponent();
			bool server = GetSetting("WorkingModeType") == "SERVER";
			optServer.Checked = server;
			optClient.Checked = !server;
			txtServerName.Text = server ? GetSetting("ClientServerName") : GetSetting("ClientPort");
			txtUserID.Text = GetSetting("ClientUserID");
		}

		public bool Cancel
		{
			get { return mCancel; }
		}

		public WorkingMode ClientWorkingMode
		{
			get { return optServer.Checked ? WorkingMode.Server : WorkingMode.Client; }
		}

		public string ServerName
		{
			get { return txtServerName.Text.Trim(); }
		}

		public string UserID
		{
			get { return txtUserID.Text.Trim(); }
		}

		public string Password
		{
			get { return txtPassword.Text; }
		}

		private string GetSetting(string key)
		{
			KeyValueConfigurationElement setting = mGARRERIAMain.AppConfig.AppSettings.Settings[key];
			return setting == null || setting.Value == null ? string.Empty : setting.Value.Trim();
		}

		private void InitializeComponent()
		{
			optServer = new RadioButton();
			optClient = new RadioButton();
			txtServerName = new TextBox();
			txtUserID = new TextBox();
			txtPassword = new TextBox();
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();
			optServer.Name = "optServer";
			optServer.Text = "Server";
			optServer.Location = new Point(12, 12);
			optServer.CheckedChanged += new EventHandler(Mode_CheckedChanged);
			optClient.Name = "optClient";
			optClient.Text = "Client";
			optClient.Location = new Point(140, 12);
			AddField("ServerName", txtServerName, 44);
			AddField("UserID", txtUserID, 72);
			AddField("Password", txtPassword, 100);
			txtPassword.PasswordChar = '*';
			btnOK.Name = "btnOK";
			btnOK.Text = "OK";
			btnOK.Location = new Point(132, 136);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(212, 136);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(optServer);
			Controls.Add(optClient);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(300, 172);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "FrmServer";
			Text = "FrmServer";
			ResumeLayout(false);
		}

		private void AddField(string name, TextBox box, int top)
		{
			Label label = new Label();
			label.Name = "lbl" + name;
			label.Text = name;
			label.Location = new Point(12, top + 3);
			label.AutoSize = true;
			box.Name = "txt" + name;
			box.Location = new Point(100, top);
			box.Width = 188;
			Controls.Add(label);
			Controls.Add(box);
		}

		private void Mode_CheckedChanged(object sender, EventArgs e)
		{
			txtUserID.Enabled = optServer.Checked;
			txtPassword.Enabled = optServer.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (ServerName.Length == 0)
			{
				txtServerName.Focus();
				return;
			}
			mCancel = false;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
