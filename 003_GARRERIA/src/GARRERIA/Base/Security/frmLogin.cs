/*
 * Shows the sign-in dialog that picks a company database, a working year and a user, then checks
 * that user against the HRM_USER table of the chosen database, optionally through a directory
 * server or a cloud sign-in. The constructor reads the working mode from the app settings. It
 * fills the company list either by scanning the databases of a SQL Server (server mode) or from
 * the DbMain online list (client mode). Choosing a company points GARRERIAMain.DbMain at that
 * database and decides whether the cloud sign-in button shows. btnOk_Click and btnLoginAzure_Click
 * then run the same group, employee and working-year checks before setting DialogResult to OK.
 * State is shared through GARRERIAMain (connection, Language, WorkingYear, UserInfo), the app
 * config file, and RegManager keys that remember the last company, user and year.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Diagnostics.CodeAnalysis;
using GARRERIA.Base.Utilities;
using System.IO;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Security.Principal;
using System.DirectoryServices;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using Microsoft.Practices.EnterpriseLibrary.Global;
using Microsoft.Identity.Client;
using Microsoft.Practices.EnterpriseLibrary.Global.Classes;

namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Suppresses the code-analysis warning for internal classes that are never instantiated.
	/// </summary>
	[SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	public class FrmLogin : GARRERIA.Base.Forms.FrmBaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Each item is an ObjectInfo whose ID is the database name used for connections and the
		/// registry, and whose text is the company name shown to the user.
		/// </summary>
		protected GARRERIASingleComboCom txtCompany_Name;

		protected GARRERIATextCom txtUser_Id;

		protected GARRERIATextCom txtPassword;

		/// <summary>
		/// Holds the HRM_USER rows from the latest lookup. btnOk_Click and btnLoginAzure_Click both
		/// refill it, and their later checks read row 0.
		/// </summary>
		private DataTable dt;
		private GARRERIA.Base.Forms.GARRERIALanguageToolbar garreriaLanguageToolbar1;
		private GARRERIA.Base.Controls.GARRERIAButton btnOk;
		private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
		private GARRERIA.Base.Controls.GARRERIAButton btnServer;

		protected GARRERIAUpDownCom txtWorkingYear;

		string _languge=string.Empty;

		private GARRERIAButton btnAddCompany;

		/// <summary>
		/// Server means the list comes from scanning a SQL Server, and connection strings are built
		/// from the ClientServerName, ClientUserID and ClientPassword settings. Client means
		/// GARRERIAMain and DbMain supply the server and the company list.
		/// </summary>
		private WorkingMode _workingMode;

		private Label lblMade_By;

		private LinkLabel linkLabel1;

		private GARRERIAButton btnLoginAzure;

		private DataTable dtTenant;

		/// <summary>
		/// Set to the chosen database name on every company change and on OK, even when the sign-in
		/// is later refused.
		/// </summary>
		internal string selectedCompanyId = string.Empty;

		/// <summary>
		/// Pipe-separated label texts taken from HRM_COMPANY.LANGUAGE_DOWNLOAD. GetCompanyName
		/// fills this while scanning databases, and only the CN branch of SetLanguage reads it.
		/// </summary>
		private string languageDownload = string.Empty;

		/// <summary>
		/// Builds the controls only; no companies, settings or language are loaded.
		/// </summary>
		public FrmLogin()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();		
		}

		/// <summary>
		/// Order matters: the mode is read first, then the company list is filled, then the saved
		/// company and year are selected, and last the language and cloud-button state are applied.
		/// </summary>
		public FrmLogin(GARRERIAMain ftsmain):base(ftsmain,true)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			txtWorkingYear.UpDown.Properties.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.Default;

			lblMade_By.Text=GARRERIAMain.GetResourceString("S17689");

			// Only the exact trimmed value SERVER selects server mode. Any other value, including
			// PORT written by btnServer_Click, means client mode. A missing WorkingModeType key
			// throws here, outside any try block.
			if(GARRERIAMain.AppConfig.AppSettings.Settings["WorkingModeType"].Value.Trim()!="SERVER")
			{
				_workingMode=WorkingMode.Client;	
			}
			else
			{
				_workingMode=WorkingMode.Server;
			}

			try
			{
				// A missing AppLanguage setting leaves _languge empty, which the background choice
				// below treats like Vietnamese.
				_languge=this.GARRERIAMain.AppConfig.AppSettings.Settings["AppLanguage"].Value.ToString().Trim();
			}
			catch
			{
			}

			if(_workingMode==WorkingMode.Server)
			{
				LoadServerCompanies();
			}
			else
			{	
				try 
				{					
					// In client mode the server button stays hidden, and the server and database
					// names are resolved through GARRERIAMain before the list loads. A failure
					// shows a message instead of stopping the form from opening.
					btnServer.Visible=false;
					GARRERIAMain.GARRERIAGetServer();
					GARRERIAMain.GARRERIADatabaseName();
					LoadCompany();
				}
				catch(Exception erx)
				{
					// Only an exception whose exact type is GARRERIAException gets the short
					// message. Subclasses and all other exceptions also show the source and the
					// stack trace.
					if(erx.GetType().Equals(typeof(GARRERIAException)))
					{
						GARRERIAMessageBox.ShowErrorMessage(((GARRERIAException)erx).Message);
					}					
					else
						GARRERIAMessageBox.ShowErrorMessage(erx.Message+"\r\nFrmLogin\r\n"+erx.Source+"\r\nFrmLogin\r\n"+erx.StackTrace);
				}
			}

			// Reselects the company saved by the last successful sign-in, if it is still in the
			// list.
			txtCompany_Name.SetSelected(RegManager.GetKey("ClientDatabaseName"));

			// An empty WorkingYear key falls back to the current calendar year. The control limits
			// values to the range 1980 through 2100.
			if(RegManager.GetKey("WorkingYear").ToString().Trim()=="")
			{
				txtWorkingYear.UpDown.EditValue=DateTime.Today.Year;
			}
			else
			{
				txtWorkingYear.UpDown.EditValue=RegManager.GetKey("WorkingYear");
			}
			
			
			txtPassword.Textbox.Properties.PasswordChar= '•';
			// The last signed-in user id is prefilled. Without one, the field shows ADMIN.
			if(RegManager.GetKey("ClientUserNameName").ToString().Trim()=="")
			{
				txtUser_Id.Textbox.Text ="ADMIN";
			}
			else
			{
				txtUser_Id.Textbox.Text =RegManager.GetKey("ClientUserNameName").ToString().Trim();
			}

			txtCompany_Name.ComboBox.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.Default;
			txtUser_Id.Textbox.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.Default;
			txtPassword.Textbox.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.Default;

			#region [..Login Page..]			
			// Empty and VN get the same background and toolbar as EN. Any other language keeps the
			// designer background settings.
			if(string.Compare(_languge,Language.VN) ==0 || string.Compare(_languge,"") ==0)
			{
				this.BackgroundImage=GARRERIA.Base.Properties.Resources.backgroundHRM;
				this.garreriaLanguageToolbar1.Visible=true;
			}
			else if(string.Compare(_languge,Language.EN) ==0)
			{
				this.BackgroundImage=GARRERIA.Base.Properties.Resources.backgroundHRM;
				this.garreriaLanguageToolbar1.Visible=true;
			}
			this.BackgroundImageLayout=ImageLayout.Stretch;

			// SetupLanguage chooses the toolbar language from GARRERIAMain.Language and relabels
			// the controls to match.
			SetupLanguage();

			garreriaLanguageToolbar1.BackColor=System.Drawing.Color.Transparent;

			txtUser_Id.Textbox.Focus();

			// Runs the company-change handler once for the preselected company. This sets the
			// connection and makes the cloud sign-in button match that company.
			CompanyName_ComboChange(null, null);
			#endregion
		}

		/// <summary>
		/// Client-mode list: clears the combo, then adds one ObjectInfo per company returned by
		/// DbMain.GetCompanyOnline. The company Id becomes the database name that is later put into
		/// DbMain.DatabaseOnline.
		/// </summary>
		private void LoadCompany()
		{
			txtCompany_Name.ComboBox.Properties.Items.Clear();
			txtCompany_Name.ComboBox.EditValue=string.Empty;

			foreach(CompanyInfo company in GARRERIAMain.DbMain.GetCompanyOnline("<tenant-id>"))
			{
				int iIndex=
					txtCompany_Name.ComboBox.Properties.Items.Add(
						new ObjectInfo(
						company.Id,									
						company.Name));
			}			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
			this.txtCompany_Name = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.txtUser_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtPassword = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.garreriaLanguageToolbar1 = new GARRERIA.Base.Forms.GARRERIALanguageToolbar();
			this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnServer = new GARRERIA.Base.Controls.GARRERIAButton();
			this.txtWorkingYear = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
			this.btnAddCompany = new GARRERIA.Base.Controls.GARRERIAButton();
			this.lblMade_By = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.btnLoginAzure = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.groupBox.Location = new System.Drawing.Point(2356, 1420);
			this.groupBox.Margin = new System.Windows.Forms.Padding(12, 13, 12, 13);
			this.groupBox.Size = new System.Drawing.Size(1029, 665);
			this.groupBox.Visible = false;
			// 
			// txtCompany_Name
			// 
			this.txtCompany_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtCompany_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(3)));
			this.txtCompany_Name.HelpText = "";
			this.txtCompany_Name.LabelLength = 120;
			this.txtCompany_Name.LabelText = "Công ty";
			this.txtCompany_Name.Location = new System.Drawing.Point(600, 667);
			this.txtCompany_Name.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.txtCompany_Name.Name = "txtCompany_Name";
			this.txtCompany_Name.Size = new System.Drawing.Size(858, 36);
			this.txtCompany_Name.TabIndex = 4;
			this.txtCompany_Name.Text = "Công ty";
			this.txtCompany_Name.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.CompanyName_ComboChange);
			// 
			// txtUser_Id
			// 
			this.txtUser_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtUser_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtUser_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtUser_Id.HelpText = "";
			this.txtUser_Id.LabelLength = 120;
			this.txtUser_Id.LabelText = "Mã nhân viên";
			this.txtUser_Id.Location = new System.Drawing.Point(600, 769);
			this.txtUser_Id.Margin = new System.Windows.Forms.Padding(0);
			this.txtUser_Id.Name = "txtUser_Id";
			this.txtUser_Id.Size = new System.Drawing.Size(858, 36);
			this.txtUser_Id.TabIndex = 5;
			this.txtUser_Id.Text = "Mã nhân viên";
			// 
			// txtPassword
			// 
			this.txtPassword.BackColor = System.Drawing.Color.Transparent;
			this.txtPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtPassword.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPassword.HelpText = "";
			this.txtPassword.LabelLength = 120;
			this.txtPassword.LabelText = "Password";
			this.txtPassword.Location = new System.Drawing.Point(600, 872);
			this.txtPassword.Margin = new System.Windows.Forms.Padding(0);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(858, 36);
			this.txtPassword.TabIndex = 6;
			this.txtPassword.Text = "Password";
			this.txtPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
			this.txtPassword.Leave += new System.EventHandler(this.txtPassword_Leave);
			// 
			// garreriaLanguageToolbar1
			// 
			this.garreriaLanguageToolbar1.BackColor = System.Drawing.Color.Transparent;
			this.garreriaLanguageToolbar1.Location = new System.Drawing.Point(705, 1113);
			this.garreriaLanguageToolbar1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.garreriaLanguageToolbar1.Name = "garreriaLanguageToolbar1";
			this.garreriaLanguageToolbar1.SelectedLanguage = "EN";
			this.garreriaLanguageToolbar1.Size = new System.Drawing.Size(353, 36);
			this.garreriaLanguageToolbar1.TabIndex = 7;
			// 
			// btnOk
			// 
			this.btnOk.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.btnOk.Appearance.Options.UseBorderColor = true;
			this.btnOk.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnOk.HelpText = "";
			this.btnOk.Location = new System.Drawing.Point(1213, 1149);
			this.btnOk.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.btnOk.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnOk.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(245, 72);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "Đăng nhập";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.btnCancel.Appearance.Options.UseBorderColor = true;
			this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnCancel.HelpText = "";
			this.btnCancel.Location = new System.Drawing.Point(1471, 1149);
			this.btnCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.btnCancel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnCancel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(245, 72);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Thoát";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnServer
			// 
			this.btnServer.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.btnServer.Appearance.Options.UseBorderColor = true;
			this.btnServer.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnServer.HelpText = "";
			this.btnServer.Location = new System.Drawing.Point(147, 1123);
			this.btnServer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.btnServer.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnServer.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.btnServer.Name = "btnServer";
			this.btnServer.Size = new System.Drawing.Size(67, 62);
			this.btnServer.TabIndex = 22;
			this.btnServer.Text = "...";
			this.btnServer.Visible = false;
			this.btnServer.Click += new System.EventHandler(this.btnAddCompany_Click);
			// 
			// txtWorkingYear
			// 
			this.txtWorkingYear.BackColor = System.Drawing.Color.Transparent;
			this.txtWorkingYear.HelpText = "";
			this.txtWorkingYear.IsChanged = false;
			this.txtWorkingYear.LabelLength = 120;
			this.txtWorkingYear.LabelText = "Năm tính lương";
			this.txtWorkingYear.Location = new System.Drawing.Point(600, 974);
			this.txtWorkingYear.Margin = new System.Windows.Forms.Padding(0);
			this.txtWorkingYear.MaxValue = new decimal(new int[] {
            2100,
            0,
            0,
            0});
			this.txtWorkingYear.MinValue = new decimal(new int[] {
            1980,
            0,
            0,
            0});
			this.txtWorkingYear.Name = "txtWorkingYear";
			this.txtWorkingYear.Size = new System.Drawing.Size(858, 36);
			this.txtWorkingYear.TabIndex = 23;
			this.txtWorkingYear.Text = "Năm tính lương";
			// 
			// btnAddCompany
			// 
			this.btnAddCompany.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.btnAddCompany.Appearance.Options.UseBorderColor = true;
			this.btnAddCompany.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnAddCompany.HelpText = "";
			this.btnAddCompany.Location = new System.Drawing.Point(1343, 489);
			this.btnAddCompany.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.btnAddCompany.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnAddCompany.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.btnAddCompany.Name = "btnAddCompany";
			this.btnAddCompany.Size = new System.Drawing.Size(114, 94);
			this.btnAddCompany.TabIndex = 24;
			this.btnAddCompany.Text = "...";
			this.btnAddCompany.Click += new System.EventHandler(this.btnServer_Click);
			// 
			// lblMade_By
			// 
			this.lblMade_By.AutoSize = true;
			this.lblMade_By.BackColor = System.Drawing.Color.Transparent;
			this.lblMade_By.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.lblMade_By.Location = new System.Drawing.Point(705, 1233);
			this.lblMade_By.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lblMade_By.Name = "lblMade_By";
			this.lblMade_By.Size = new System.Drawing.Size(184, 30);
			this.lblMade_By.TabIndex = 28;
			this.lblMade_By.Text = "Made by © DRABEREL";
			this.lblMade_By.Visible = false;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(125, 1082);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(535, 30);
			this.linkLabel1.TabIndex = 36;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "(Click đây để tạo tài khoản ADMIN đăng nhập lần đầu)";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// btnLoginAzure
			// 
			this.btnLoginAzure.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.btnLoginAzure.Appearance.Options.UseBorderColor = true;
			this.btnLoginAzure.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnLoginAzure.HelpText = "";
			this.btnLoginAzure.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoginAzure.ImageOptions.Image")));
			this.btnLoginAzure.Location = new System.Drawing.Point(705, 1149);
			this.btnLoginAzure.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.btnLoginAzure.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnLoginAzure.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.btnLoginAzure.Name = "btnLoginAzure";
			this.btnLoginAzure.Size = new System.Drawing.Size(495, 72);
			this.btnLoginAzure.TabIndex = 37;
			this.btnLoginAzure.Visible = false;
			this.btnLoginAzure.Click += new System.EventHandler(this.btnLoginAzure_Click);
			// 
			// FrmLogin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 30F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(2160, 1335);
			this.ControlBox = false;
			this.Controls.Add(this.btnLoginAzure);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.btnAddCompany);
			this.Controls.Add(this.txtWorkingYear);
			this.Controls.Add(this.lblMade_By);
			this.Controls.Add(this.btnServer);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.garreriaLanguageToolbar1);
			this.Controls.Add(this.txtCompany_Name);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtUser_Id);
			this.Controls.Add(this.txtPassword);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.Name = "FrmLogin";
			this.ShowInTaskbar = false;
			this.Text = "";
			this.Controls.SetChildIndex(this.txtPassword, 0);
			this.Controls.SetChildIndex(this.txtUser_Id, 0);
			this.Controls.SetChildIndex(this.btnOk, 0);
			this.Controls.SetChildIndex(this.txtCompany_Name, 0);
			this.Controls.SetChildIndex(this.garreriaLanguageToolbar1, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnServer, 0);
			this.Controls.SetChildIndex(this.lblMade_By, 0);
			this.Controls.SetChildIndex(this.txtWorkingYear, 0);
			this.Controls.SetChildIndex(this.btnAddCompany, 0);
			this.Controls.SetChildIndex(this.linkLabel1, 0);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.Controls.SetChildIndex(this.btnLoginAzure, 0);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Password sign-in. It selects the company connection and saves the language, then checks
		/// the user by domain or by the local table. It then applies the new-security group and
		/// employee rules and the working-year limit. Last, it records the user and registry keys
		/// and closes with OK. Every refusal shows a message in the current language, logs a
		/// LOGIN_ERR entry (except the working-year refusal) and returns with the dialog still
		/// open.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			string strSql=string.Empty;
			DbCommand cmd=null;
			try 
			{			
				// Without a selected company nothing else runs, so neither the connection nor any
				// setting is changed.
				if(txtCompany_Name.ComboBox.SelectedItem==null)
				{
					GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.GetResourceString("S22547"));
					return;
				}
				GARRERIAMain.GARRERIAGetServer();

				string strDatabaseName=((ObjectInfo)txtCompany_Name.ComboBox.SelectedItem).ID;
				selectedCompanyId=strDatabaseName;
				if(_workingMode==WorkingMode.Server)
				{
					// Same connection rules as CompanyName_ComboChange: an empty server name
					// becomes '.', an empty user id becomes '.', and the stored password is
					// decrypted before it goes into the connection string.
					string strServer=GARRERIAMain.AppConfig.AppSettings.Settings["ClientServerName"].Value;
					if(string.Compare(strServer,string.Empty)==0) strServer=".";
					string strUID=GARRERIAMain.AppConfig.AppSettings.Settings["ClientUserID"].Value;
					if(string.Compare(strUID, string.Empty)==0) strUID=".";
					string strPassword=Functions.Decrypt(GARRERIAMain.AppConfig.AppSettings.Settings["ClientPassword"].Value);
					this.GARRERIAMain.DbMain.SetConnectionString(
						"Database="+strDatabaseName+";Server="+strServer+";User ID="+strUID+";Password="+strPassword+";");
				}

				// The working year, the database and the toolbar language are committed to
				// GARRERIAMain, and the language is saved to the config file, before any
				// credential check. They therefore persist even if the sign-in is then refused.
				GARRERIAMain.WorkingYear=Convert.ToInt32(txtWorkingYear.UpDown.EditValue);
				this.GARRERIAMain.DbMain.DatabaseOnline=strDatabaseName;
				GARRERIAMain.Language=garreriaLanguageToolbar1.SelectedLanguage;
				GARRERIAMain.AppConfig.AppSettings.Settings["AppLanguage"].Value=GARRERIAMain.Language;
				GARRERIAMain.AppConfig.Save(ConfigurationSaveMode.Modified);
				GARRERIAMain.GARRERIADatabaseName();

				#region testconnect
				try
				{
					// A missing or unparsable setting leaves the previous IsCheckUserByDomain and
					// DefaultActiveDirectoryServer values in place.
					GARRERIAMain.IsCheckUserByDomain = Convert.ToBoolean(GARRERIAMain.AppConfig.AppSettings.Settings["IsCheckEmployeeByDomainUser"].Value);
					GARRERIAMain.DefaultActiveDirectoryServer = GARRERIAMain.AppConfig.AppSettings.Settings["DefaultServer"].Value;
				}
				catch
				{

				}
				
				// For this project id only, a trivial query tests the connection first, so an
				// unreachable database gives one clear message instead of failing deeper in the
				// checks.
				if(GARRERIAMain.ProjectID.Contains("HCM635074"))
				{
					object xxx;
					try
					{
						xxx=
							this.GARRERIAMain.DbMain.ExecuteScalar(
							this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT GETDATE()"));
					}
					catch(Exception )
					{
						GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.GetResourceString("S23079"));
						return;
					}
				}
				#endregion

				// Set once the domain branch has matched both the directory and the HRM_USER
				// password, so the local check below is skipped.
				bool checkedByDomain=false;
				if (GARRERIAMain.IsCheckUserByDomain == true)
				{
					// Domain checking needs both the flag and a non-empty server name. Otherwise
					// control falls through to the local table check.
					if (GARRERIAMain.DefaultActiveDirectoryServer.Length > 0)
					{
						string strAuthPath = string.Empty;
						string strServer = string.Empty;
						strServer = GARRERIAMain.DefaultActiveDirectoryServer;
						strAuthPath = String.Format(@"LDAP://{0}", GARRERIAMain.DefaultActiveDirectoryServer);
						ActiveDirectoryUserAuthenticated adua = new ActiveDirectoryUserAuthenticated(strAuthPath);
						string strUserName = string.Empty;
						string strPassword = string.Empty;
						strUserName = this.txtUser_Id.Textbox.Text.Trim();
						strPassword = this.txtPassword.Textbox.Text.Trim();

						short loginCode;
						// loginCode explains a failed bind. The two codes handled below each
						// produce a message; any other code returns without one.
						if(adua.IsAuthenticated(strServer,strUserName,strPassword, out loginCode))
						{
							// A user who passes the directory must still exist in HRM_USER under
							// the same trimmed id, and must have a stored password that decrypts
							// to the typed one.
							strSql="SELECT * FROM HRM_USER WHERE USER_ID="+GARRERIAMain.BuildParameterName("USER_ID");

							cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

							if(dt != null) dt.Clear();
							GARRERIAMain.DbMain.AddInParameter(cmd,"USER_ID",DbType.String, strUserName);
							dt=GARRERIAMain.DbMain.LoadDataTable(cmd,"HRM_USER");
							if (dt.Rows.Count == 0)
							{
								Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"User Account does not exist", true);						
								if (string.Compare(GARRERIAMain.Language, Language.VN) == 0)
									GARRERIAMessageBox.ShowErrorMessage("Tài khoản đăng nhập không tồn tại");
								else
									GARRERIAMessageBox.ShowErrorMessage("Account does not exist.");
								txtUser_Id.Focus();
								return;
							}

							// An empty stored password always fails. Otherwise the decrypted
							// stored value must equal the typed text exactly, including case.
							if(Functions.DataRow_Null(dt.Rows[0]["PASSWORD"].ToString().Trim())
								|| !Functions.Decrypt(dt.Rows[0]["PASSWORD"].ToString().Trim()).Equals(((object)this.txtPassword.Textbox.EditValue).ToString()))
							{
								if(string.Compare(GARRERIAMain.Language, Language.VN) == 0)
								{
									Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"Wrong password", true);
									GARRERIAMessageBox.ShowErrorMessage("Sai mật khẩu");
								}
								else
								{
									Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"Password is incorrect", true);
									GARRERIAMessageBox.ShowErrorMessage("Password is incorrect.");
								}
								txtPassword.Focus();
								return;
							}
							checkedByDomain=true;
						}
						else
						{
							if(loginCode == GARRERIAMain.ACTIVEDIRECTORY_USER_DOESNOT_EXISTS)
							{
								Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"This username does not exist in Domain.", true);
								GARRERIAMessageBox.ShowErrorMessage("This username does not exist in Domain.");
							}
							if(loginCode == GARRERIAMain.ACTIVEDIRECTORY_USER_WRONG_PASSWORD)
							{
								Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"Wrong password", true);
								GARRERIAMessageBox.ShowErrorMessage("Wrong password.");
							}
							return;
						}

					}

				}
				if(!checkedByDomain)
				{
					// Local path: the trimmed user id is looked up with a parameter, and refilling
					// dt here replaces any rows from an earlier attempt.
					strSql="SELECT * FROM HRM_USER WHERE USER_ID="+GARRERIAMain.BuildParameterName("USER_ID");
					
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

					if(dt != null) dt.Clear();
					GARRERIAMain.DbMain.AddInParameter(cmd,"USER_ID",DbType.String, txtUser_Id.Textbox.Text.Trim());
					dt=GARRERIAMain.DbMain.LoadDataTable(cmd,"HRM_USER");
					if (dt.Rows.Count == 0)
					{
						Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"User Account does not exist", true);
						if(string.Compare(GARRERIAMain.Language, Language.VN) == 0)
						{
							GARRERIAMessageBox.ShowErrorMessage("Tài khoản đăng nhập không tồn tại");
						}
						else
						{
							GARRERIAMessageBox.ShowErrorMessage("Account does not exist.");
						}
						txtUser_Id.Focus();
						return;
					}

					// Same password rule as the domain branch: an empty stored value always fails,
					// and otherwise the decrypted value must match the typed text exactly.
					if(Functions.DataRow_Null(dt.Rows[0]["PASSWORD"].ToString().Trim())
						|| !Functions.Decrypt(dt.Rows[0]["PASSWORD"].ToString().Trim()).Equals(((object)this.txtPassword.Textbox.EditValue).ToString()))
					{
						Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"Password is incorrect", true);
						if(string.Compare(GARRERIAMain.Language, Language.VN) == 0)
						{
							GARRERIAMessageBox.ShowErrorMessage("Sai mật khẩu");
						}
						else
						{
							GARRERIAMessageBox.ShowErrorMessage("Password is incorrect.");
						}
						txtPassword.Focus();
						return;
					}
				}

				#region  new code
				//is use new code: 1: true/ 0:false
				strSql="SELECT IS_USE_NEW_CODE FROM HRM_COMPANY";						
				// The flag is stored as 1 or 0 and converted through Int16 to bool. When the query
				// returns null or DBNull, IsCheckSecurityNew keeps the value it already had.
				object objIsUseNewCode=GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(strSql));
				if(objIsUseNewCode!=null && objIsUseNewCode != DBNull.Value)
				{
					GARRERIAMain.IsCheckSecurityNew=Convert.ToBoolean(Convert.ToInt16(objIsUseNewCode));
					if(GARRERIAMain.IsCheckSecurityNew)
					{
						// Under the new security rules a user needs a USER_GROUP_ID or a
						// LIST_USER_GROUP_ID. With neither, the sign-in is refused with the
						// wrong-password message.
						if(dt.Rows[0]["USER_GROUP_ID"].ToString().Trim()==string.Empty)
						{
							if(dt.Rows[0]["LIST_USER_GROUP_ID"].ToString().Trim()==string.Empty)
							{
								Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"Password is incorrect 2", true);
								if(string.Compare(GARRERIAMain.Language, Language.VN) == 0)
								{
									GARRERIAMessageBox.ShowErrorMessage("Sai mật khẩu");
								}
								else
								{
									GARRERIAMessageBox.ShowErrorMessage("Password is incorrect.");
								}

								txtUser_Id.Focus();
								return;
							}
						}


						// Both group ids are stored on UserInfo before the admin test, and for
						// admins no employee link is required.
						GARRERIAMain.UserInfo.UserGroupID=dt.Rows[0]["USER_GROUP_ID"].ToString().Trim();					
						GARRERIAMain.UserInfo.ListUserGroupID=dt.Rows[0]["LIST_USER_GROUP_ID"].ToString().Trim();
						//if not admin then check the employee
						if(!Functions.IsAdmin(GARRERIAMain))
						{
							if(dt.Rows[0]["EMPLOYEE_ID"].ToString().Trim()==string.Empty)
							{
								Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"Password is incorrect 3", true);
								if(string.Compare(GARRERIAMain.Language, Language.VN) == 0)
								{
									GARRERIAMessageBox.ShowErrorMessage("Sai mật khẩu");
								}
								else
								{
									GARRERIAMessageBox.ShowErrorMessage("Password is incorrect.");
								}

								txtUser_Id.Focus();
								return;
							}
						}
					}
				}
				#endregion  new code

				// A linked employee must have an organization in HRM_EMPLOYEE. Its id is recorded
				// only when the new security rules are on.
				if(!Functions.DataRow_Null(dt.Rows[0]["EMPLOYEE_ID"].ToString().Trim()))
				{
					strSql="SELECT ORGANIZATION_ID FROM HRM_EMPLOYEE WHERE EMPLOYEE_ID=@EMPLOYEE_ID";

					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

					GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, dt.Rows[0]["EMPLOYEE_ID"].ToString());
					
					object obOrgID=GARRERIAMain.DbMain.ExecuteScalar(cmd);
					if(obOrgID==null || obOrgID==System.DBNull.Value)
					{
						Logging.Log(GARRERIAMain, ActionType.LOGIN_ERR, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo)+"\r\n"+"Account does not exist", true);
						if(string.Compare(GARRERIAMain.Language, Language.VN) == 0)
						{
							GARRERIAMessageBox.ShowErrorMessage("Tài khoản đăng nhập không tồn tại");
						}
						else
						{
							GARRERIAMessageBox.ShowErrorMessage("Account does not exist.");
						}
						txtUser_Id.Focus();
						return;
					}
					else
					{
						if(GARRERIAMain.IsCheckSecurityNew)	GARRERIAMain.UserInfo.OrganizationID=obOrgID.ToString();
					}
				}

				DateTime date;
				date=DateTime.Today;
				// Finds the largest year difference between today and any CUTOFFDATE in
				// HRM_CYCLEPAY. Shifting today by that many years gives the lowest working year
				// accepted. For example, if the latest cutoff is one year ahead, the current year
				// is refused and the next year passes. With no rows the minimum is the current
				// year.
				strSql="SELECT MAX(DATEDIFF (YEAR, getdate(), CUTOFFDATE) )  FROM HRM_CYCLEPAY";
				object objCutOff=GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(strSql));
				if(objCutOff!=null && objCutOff != DBNull.Value)
				{
					date=DateTime.Today.AddYears(Convert.ToInt32(objCutOff));
				}
				if(GARRERIAMain.WorkingYear < date.Year)
				{
					if(string.Compare(GARRERIAMain.Language, Language.VN) == 0)
						GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn năm tính lương nhỏ hơn hoặc bằng");
					else
						GARRERIAMessageBox.ShowErrorMessage("Wrong employee's account information!");
					txtWorkingYear.UpDown.Focus();
					return;
				}
				
				// The user id kept in UserInfo is upper-cased and trimmed, while the registry
				// keeps the text as typed.
				GARRERIAMain.UserInfo.UserID= txtUser_Id.Textbox.EditValue.ToString().ToUpper().Trim();
				
				if(RegManager.GetKey("ClientUserNameName").ToString().Trim()!= base.txtUser_Id.Textbox.EditValue.ToString())
					RegManager.WriteKey("ClientUserNameName", base.txtUser_Id.Textbox.EditValue.ToString());
				
				// These keys feed the next opening of the form: the company to preselect and the
				// working year to show.
				RegManager.WriteKey("ClientDatabaseName",((ObjectInfo)txtCompany_Name.ComboBox.SelectedItem).ID);
				RegManager.WriteKey("WorkingYear",GARRERIAMain.WorkingYear.ToString());
				Logging.Log(GARRERIAMain, ActionType.LOGIN, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber,GARRERIAMain.GARRERIACultureInfo), true);
				// Setting DialogResult on the modal dialog closes it and returns OK to the caller.
				DialogResult =DialogResult.OK;				
			}
			catch(GARRERIAException ex)
			{
				// Both handlers reset GARRERIAMain.DEBUG and show the message with its stack
				// trace. The dialog stays open for another try.
				GARRERIAMain.DEBUG=false;
				GARRERIAMessageBox.ShowErrorMessage(ex.Message+ex.StackTrace);
			}
			catch(Exception er)
			{
				GARRERIAMain.DEBUG=false;
				GARRERIAMessageBox.ShowErrorMessage(er.Message+er.StackTrace);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes the modal dialog, returning Cancel to the caller.
			DialogResult =DialogResult.Cancel;
		}

		/// <summary>
		/// Server-mode list: connects to master with the stored credentials and hands the open
		/// connection to LoadCompaniesFromServer. Any exception, whether from opening or from the
		/// scan, ends in the same cannot-connect message. A missing DefaultServer setting leaves
		/// the filter empty, so every database is scanned.
		/// </summary>
		private void LoadServerCompanies()
		{
			string DefaultServer=string.Empty;
			try
			{
				DefaultServer=GARRERIAMain.AppConfig.AppSettings.Settings["DefaultServer"].Value;
			}
			catch
			{
			}
			string strServer=GARRERIAMain.AppConfig.AppSettings.Settings["ClientServerName"].Value;
			if(string.Compare(strServer,string.Empty)==0) strServer=".";
			string strUID=GARRERIAMain.AppConfig.AppSettings.Settings["ClientUserID"].Value;
			if(string.Compare(strUID, string.Empty)==0) strServer="(local)";
			string strPassword=Functions.Decrypt(GARRERIAMain.AppConfig.AppSettings.Settings["ClientPassword"].Value);
			string strConnString="Database=master;Server="+strServer+";User ID="+strUID+";Password="+strPassword+";";
			using(SqlConnection cnn=new SqlConnection(strConnString))
			{
				try
				{
					cnn.Open();
					LoadCompaniesFromServer(cnn, strServer, strUID, strPassword, DefaultServer);
					return;
				}
				catch(Exception)
				{
					if(string.Compare(GARRERIAMain.Language, Language.VN) == 0)
						GARRERIAMessageBox.ShowErrorMessage("Không thể kết nối đến Server, vui lòng liên hệ với phòng IT!");
					else
						GARRERIAMessageBox.ShowErrorMessage("Cannot connect to Server, please contact the IT Dept.!");
					return;
				}
			}
		}

		/// <summary>
		/// Lists every database on the server, or only the one named by defaultServer when that is
		/// non-empty. It adds an ObjectInfo for each database whose GetCompanyName result is
		/// non-empty. The passed connection is used only for the listing; each database is probed
		/// over a new connection of its own.
		/// </summary>
		private void LoadCompaniesFromServer(SqlConnection connection, string server, string userID, string password, string defaultServer)
		{
			txtCompany_Name.ComboBox.Properties.Items.Clear();
			txtCompany_Name.ComboBox.EditValue=string.Empty;
			string strSql="SELECT name FROM sys.databases";
			SqlCommand command=new SqlCommand();
			if(defaultServer.Length>0)
			{
				strSql="SELECT name FROM sys.databases WHERE name=@name";
				// The database name filter is passed as a parameter rather than joined into the
				// SQL text.
				command.Parameters.AddWithValue("@name", defaultServer);
			}
			command.CommandText=strSql;
			command.Connection=connection;
			SqlDataAdapter adapter=new SqlDataAdapter(command);
			DataTable table=new DataTable();
			adapter.Fill(table);
			foreach(DataRow row in table.Rows)
			{
				string strDatabaseName=row["name"].ToString();
				string strCompanyName=GetCompanyName(server, userID, password, strDatabaseName);
				if(strCompanyName!=string.Empty)
				{
					txtCompany_Name.ComboBox.Properties.Items.Add(new ObjectInfo(strDatabaseName, strCompanyName));
				}
			}
		}

		/// <summary>
		/// Returns the first COMPANY_NAME in the database's HRM_COMPANY table. It returns an empty
		/// string when the database can't be opened, lacks that table, or the table has no rows, so
		/// such databases stay out of the list.
		/// </summary>
		private string GetCompanyName(string server, string userID, string password, string databaseName)
		{
			try
			{
				string strConnString="Database="+databaseName+";Server="+server+";User ID="+userID+";Password="+password+";";
				using(SqlConnection cnn=new SqlConnection(strConnString))
				{
					cnn.Open();
					SqlDataAdapter adapter=new SqlDataAdapter("SELECT name FROM sys.tables WHERE name='HRM_COMPANY'", cnn);
					DataTable table=new DataTable();
					adapter.Fill(table);
					if(table.Rows.Count>0)
					{
						adapter=new SqlDataAdapter("SELECT COMPANY_NAME FROM HRM_COMPANY", cnn);
						table=new DataTable();
						adapter.Fill(table);
						if(table.Rows.Count>0)
						{
							// Only the first database that yields a non-null LANGUAGE_DOWNLOAD
							// sets languageDownload. Errors while reading it are ignored and do
							// not change the returned name.
							if(languageDownload==string.Empty)
							{
								try
								{
									string strSql="SELECT LANGUAGE_DOWNLOAD FROM HRM_COMPANY";
									SqlCommand cmd=new SqlCommand(strSql, cnn);
									object downloadLanguage=cmd.ExecuteScalar();
									if(downloadLanguage!=DBNull.Value && downloadLanguage!=null)
									{
										languageDownload=downloadLanguage.ToString();
									}
								}
								catch(Exception)
								{
								}
							}
							return table.Rows[0]["COMPANY_NAME"].ToString();
						}
						return string.Empty;
					}
					return string.Empty;
				}
			}
			catch(Exception)
			{
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Raised by btnAddCompany's Click event. Shows FrmServer and, unless it was cancelled,
		/// switches the form to the chosen mode, saves that mode in the config file and reloads the
		/// company list.
		/// </summary>
		private void btnServer_Click(object sender, System.EventArgs e)
		{						
			try
			{
				string DefaultServer=string.Empty;
				try
				{
					DefaultServer=GARRERIAMain.AppConfig.AppSettings.Settings["DefaultServer"].Value;
				}
				catch
				{
				}
				FrmServer frmServer=new FrmServer(GARRERIAMain);
				DialogResult dg=frmServer.ShowDialog();
				if(!frmServer.Cancel)
				{
					if(frmServer.ClientWorkingMode==WorkingMode.Server)
					{
						//check connect
						string strServerName=frmServer.ServerName;
						string strUserID=frmServer.UserID;
						string strPassword=frmServer.Password;
						// The new credentials are tested against master before anything is saved.
						// A failed connection therefore leaves the config, the mode and the list
						// unchanged.
						string strConnString="Database=master;Server="+strServerName+";User ID="+strUserID+";Password="+strPassword+";";
						using(SqlConnection cnn=new SqlConnection(
								  strConnString))
						{
							try
							{
								cnn.Open();
							}
							catch(Exception ex)
							{
								GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
								if(string.Compare(GARRERIAMain.Language, Language.VN) == 0)
									GARRERIAMessageBox.ShowErrorMessage("Không thể kết nối đến Server, vui lòng liên hệ với phòng IT!");
								else
									GARRERIAMessageBox.ShowErrorMessage("Don't connect to Server, please contact with IT Dept.!");
								return;
							}

							GARRERIAMain.AppConfig.AppSettings.Settings["WorkingModeType"].Value="SERVER"; 
							GARRERIAMain.AppConfig.AppSettings.Settings["ClientServerName"].Value=strServerName;
							GARRERIAMain.AppConfig.AppSettings.Settings["ClientUserID"].Value=strUserID;
							// The password is saved encrypted. The connection builders in this
							// form decrypt it again with Functions.Decrypt.
							GARRERIAMain.AppConfig.AppSettings.Settings["ClientPassword"].Value=Functions.Encrypt(strPassword);   
							GARRERIAMain.AppConfig.Save(ConfigurationSaveMode.Modified);

							_workingMode=WorkingMode.Server;
							GARRERIAMain.GARRERIADatabaseName();
							// The open test connection is reused for the database listing.
							LoadCompaniesFromServer(cnn, strServerName, strUserID, strPassword, DefaultServer);
						}
						return;
					}
					else
					{
						// In the other mode the FrmServer server name is stored as both
						// GARRERIAMain.Url and ClientPort, and WorkingModeType becomes PORT, which
						// the constructor reads as client mode.
						GARRERIAMain.Url = frmServer.ServerName; 
						GARRERIAMain.AppConfig.AppSettings.Settings["WorkingModeType"].Value="PORT"; 
						GARRERIAMain.AppConfig.AppSettings.Settings["ClientPort"].Value=frmServer.ServerName;
						GARRERIAMain.AppConfig.Save(ConfigurationSaveMode.Modified);

						_workingMode=WorkingMode.Client;
						GARRERIAMain.GARRERIAGetServer();
						GARRERIAMain.GARRERIADatabaseName();
						LoadCompany();
					}
					
				}
			}
			catch(GARRERIAException ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.ExceptionID+ex.ExtraInformation);
			}
			catch(Exception er)
			{
				GARRERIAMessageBox.ShowErrorMessage(er.Message);
			}
		}

		/// <summary>
		/// Raised by btnServer's Click event. After FrmNewCompany closes, whatever its result, the
		/// list is rebuilt through the server-mode loader so that a newly created database can
		/// appear.
		/// </summary>
		private void btnAddCompany_Click(object sender, System.EventArgs e)
		{
			DialogResult result=new GARRERIA.Base.NewCompany.FrmNewCompany(GARRERIAMain).ShowDialog();
			txtCompany_Name.ComboBox.Properties.Items.Clear();	
			LoadServerCompanies();
		}

		private void SetupLanguage()
		{
			// Hides each toolbar language that is not in GARRERIAMain.LanguageList. An empty list
			// hides all six.
			if(GARRERIAMain.LanguageList!=string.Empty)
			{
				if(!Functions.InListAbsolute(Language.VN, GARRERIAMain.LanguageList))
					garreriaLanguageToolbar1.SetVisible(Language.VN,false);
				if(!Functions.InListAbsolute(Language.EN, GARRERIAMain.LanguageList))
					garreriaLanguageToolbar1.SetVisible(Language.EN,false);
				if(!Functions.InListAbsolute(Language.JP, GARRERIAMain.LanguageList))
					garreriaLanguageToolbar1.SetVisible(Language.JP,false);	
				if(!Functions.InListAbsolute(Language.LAOS, GARRERIAMain.LanguageList))
					garreriaLanguageToolbar1.SetVisible(Language.LAOS,false);
				if(!Functions.InListAbsolute(Language.CN, GARRERIAMain.LanguageList))
					garreriaLanguageToolbar1.SetVisible(Language.CN,false);
				if(!Functions.InListAbsolute(Language.KR, GARRERIAMain.LanguageList))
					garreriaLanguageToolbar1.SetVisible(Language.KR,false);
			}
			else
			{
				garreriaLanguageToolbar1.SetVisible(Language.VN,false);
				garreriaLanguageToolbar1.SetVisible(Language.EN,false);
				garreriaLanguageToolbar1.SetVisible(Language.JP,false);
				garreriaLanguageToolbar1.SetVisible(Language.LAOS,false);
				garreriaLanguageToolbar1.SetVisible(Language.CN,false);
				garreriaLanguageToolbar1.SetVisible(Language.KR,false);
			}

			// These checks are independent. Only the language equal to GARRERIAMain.Language is
			// selected; for any other value the toolbar keeps its designer selection, EN.
			if(string.Compare(GARRERIAMain.Language, Language.EN)==0)
			{
				garreriaLanguageToolbar1.SelectedLanguage=Language.EN;
			}
			if(string.Compare(GARRERIAMain.Language, Language.KR)==0)
			{
				garreriaLanguageToolbar1.SelectedLanguage=Language.KR;
			}
			if(string.Compare(GARRERIAMain.Language, Language.JP)==0)
			{
				garreriaLanguageToolbar1.SelectedLanguage=Language.JP;
			}
			if(string.Compare(GARRERIAMain.Language, Language.LAOS)==0)
			{
				garreriaLanguageToolbar1.SelectedLanguage=Language.LAOS;
			}
			if(string.Compare(GARRERIAMain.Language, Language.CN)==0)
			{
				garreriaLanguageToolbar1.SelectedLanguage=Language.CN;
			}
			if(string.Compare(GARRERIAMain.Language, Language.VN)==0)
			{
				garreriaLanguageToolbar1.SelectedLanguage=Language.VN;
			}
			// SetLanguage relabels the form and writes the choice back to GARRERIAMain.Language.
			SetLanguage(garreriaLanguageToolbar1.SelectedLanguage);
		}
		
		/// <summary>
		/// Relabels the fields and buttons for one language code and records that code in
		/// GARRERIAMain.Language. An unrecognized code changes nothing, and LAOS uses the English
		/// labels.
		/// </summary>
		public void SetLanguage(string lang)
		{
			if(string.Compare(lang, Language.EN)==0)
			{
				txtCompany_Name.LabelText="Company Name";
				txtWorkingYear.LabelText="Working Year";
				txtUser_Id.LabelText="User ID";
				txtPassword.LabelText="Password";
				btnOk.Text="   Login";
				btnCancel.Text="Close   ";
				btnServer.Text="Server";
				GARRERIAMain.Language=Language.EN;
			}

			
			if(string.Compare(lang, Language.JP)==0)
			{
				txtCompany_Name.LabelText = "社名";
				txtWorkingYear.LabelText = "会計年度";
				txtUser_Id.LabelText="メンバーID";
				txtPassword.LabelText="合言葉";
				btnOk.Text="ログイン";
				btnCancel.Text="終了";
				btnServer.Text="Server";
				GARRERIAMain.Language=Language.JP;
			}

			if(string.Compare(lang, Language.LAOS)==0)
			{
				txtCompany_Name.LabelText="Company Name";
				txtWorkingYear.LabelText="Working Year";
				txtUser_Id.LabelText="User ID";
				txtPassword.LabelText="Password";
				btnOk.Text="   Login";
				btnCancel.Text="Close   ";
				btnServer.Text="Server";
				GARRERIAMain.Language=Language.LAOS;
			}
			
			if(string.Compare(lang, Language.CN)==0)
			{
				// Built-in labels, used unless LANGUAGE_DOWNLOAD supplies a full set.
				string lblCompanyName="公司名字";
				string lblWorkingYear="工作年度";
				string lblUserID="用户ID";
				string lblPassword="通行证";
				string btnOkText="登陆";
				string btnCancelText="退出";
				string btnServerText="Server";
				try
				{
					// The downloaded text overrides the labels when it splits on '|' into at least
					// seven parts, taken in order as the company, year, user, password, login,
					// close and server labels. With fewer parts the built-in texts stay. For
					// example, a value with six separators gives seven parts and replaces all
					// seven labels.
					if(string.Compare(languageDownload, string.Empty)!=0)
					{
						char[] seperator = { '|' };
						string[] ArrList = languageDownload.Split(seperator);

						if(ArrList.Length >= 7)
						{
							lblCompanyName = ArrList[0].ToString();
							lblWorkingYear = ArrList[1].ToString();
							lblUserID = ArrList[2].ToString();
							lblPassword = ArrList[3].ToString();
							btnOkText = ArrList[4].ToString();
							btnCancelText = ArrList[5].ToString();
							btnServerText = ArrList[6].ToString();
						}
					}
				}
				catch
				{
				}
				txtCompany_Name.LabelText=lblCompanyName;
				txtWorkingYear.LabelText=lblWorkingYear;
				txtUser_Id.LabelText=lblUserID;
				txtPassword.LabelText=lblPassword;
				btnOk.Text=btnOkText;
				btnCancel.Text=btnCancelText;
				btnServer.Text=btnServerText;
				GARRERIAMain.Language=Language.CN;
			}			
			
			if(string.Compare(lang, Language.KR)==0)
			{
				txtCompany_Name.LabelText="회사명";
				txtWorkingYear.LabelText="회계년도";
				txtUser_Id.LabelText="회원ID";
				txtPassword.LabelText="암호";
				btnOk.Text="로그인";
				btnCancel.Text="종료";
				btnServer.Text="Server";
				GARRERIAMain.Language=Language.KR;
			}
			if(string.Compare(lang, Language.VN)==0)
			{
				txtCompany_Name.LabelText="Công ty";
				txtWorkingYear.LabelText="Năm tính lương";
				txtUser_Id.LabelText="Mã nhân viên";
				txtPassword.LabelText="Mật khẩu";
				btnOk.Text="   Đăng nhập";
				btnCancel.Text="Thoát   ";
				btnServer.Text="Kết nối";
				GARRERIAMain.Language=Language.VN;
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Marks the link visited and opens the support page in the default browser.
			linkLabel1.LinkVisited = true;
			System.Diagnostics.Process.Start("https://support.example/");
		}

		private void txtPassword_Leave(object sender, EventArgs e)
		{
			// Hides the caps-lock hint that txtPassword_Enter may have shown.
			toolTipController.HideHint();
		}

		private void txtPassword_Enter(object sender, EventArgs e)
		{
			// show a tooltip beside the password box when the CapsLock key is on
			if (System.Windows.Forms.Control.IsKeyLocked(System.Windows.Forms.Keys.CapsLock))
			{
				// calculate the screen location where the tooltip appears
				int pos = txtPassword.Textbox.SelectionStart;
				Point P = txtPassword.PointToScreen(new Point(0, 0));
				// The hint sits 250 pixels right of the box origin, plus 20 pixels per character
				// before the caret, and 40 pixels above it. For a caret at 3 that is 310 pixels
				// right.
				P.X = P.X + 250 + pos * 20;
				P.Y = P.Y - 40;

				// the tooltip text
				string msg = "Insert password";
				string title = "CAPS LOCK On";

				// if Vietnamese  we change the message and title
				if (GARRERIAMain.Language == Language.VN)
				{
					msg = "Nhập mật khẩu của bạn";
					title = "CAPS LOCK Bật";
				}

				toolTipController.ShowBeak = true;
				toolTipController.SetToolTipIconType(txtPassword, DevExpress.Utils.ToolTipIconType.Information);
				toolTipController.ShowHint(title, msg, DevExpress.Utils.ToolTipLocation.Fixed, P);
			}
		}

		/// <summary>
		/// Runs whenever the selected company changes, and once from the constructor. It points
		/// DbMain at the selected database using the same rules as btnOk_Click, then decides from
		/// HRM_COMPANY whether the cloud sign-in button is shown.
		/// </summary>
		private void CompanyName_ComboChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// The button is hidden first, so an empty selection or any exception below leaves
				// it hidden.
				btnLoginAzure.Visible=false;

				if(txtCompany_Name.ComboBox.SelectedItem==null)
				{
					return;
				}
				GARRERIAMain.GARRERIAGetServer();
				string strDatabaseName=((ObjectInfo)txtCompany_Name.ComboBox.SelectedItem).ID;
				// Recorded as soon as a company is chosen, before any sign-in.
				selectedCompanyId = strDatabaseName;
				if(_workingMode==WorkingMode.Server)
				{
					string strServer=GARRERIAMain.AppConfig.AppSettings.Settings["ClientServerName"].Value;
					if(string.Compare(strServer,string.Empty)==0) strServer=".";
					string strUID=GARRERIAMain.AppConfig.AppSettings.Settings["ClientUserID"].Value;
					if(string.Compare(strUID, string.Empty)==0) strUID=".";
					string strPassword=Functions.Decrypt(GARRERIAMain.AppConfig.AppSettings.Settings["ClientPassword"].Value);
					GARRERIAMain.DbMain.SetConnectionString(
						"Database="+strDatabaseName+";Server="+strServer+";User ID="+strUID+";Password="+strPassword+";");
				}

				GARRERIAMain.WorkingYear=Convert.ToInt32(txtWorkingYear.UpDown.EditValue);
				GARRERIAMain.DbMain.DatabaseOnline=strDatabaseName;
				GARRERIAMain.GARRERIADatabaseName();

	
				// Any non-null, non-DBNull USE_AZURE_AD value shows the button, whatever the value
				// itself is. A null or DBNull value hides it, and a failing query leaves the flag
				// true.
				GARRERIAMain.IsUseAzureAD = true;
				try
				{
					DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT USE_AZURE_AD FROM HRM_COMPANY");
					object objUseAzureAD = GARRERIAMain.DbMain.ExecuteScalar(cmd);
					
					if (objUseAzureAD != null)
					{
						if (objUseAzureAD != DBNull.Value)
						{
							GARRERIAMain.IsUseAzureAD = true;
						}
						else
						{
							GARRERIAMain.IsUseAzureAD = false;
						}
					}
					else
					{
						GARRERIAMain.IsUseAzureAD = false;
					}
				}
				catch
				{ 

				}
				if (GARRERIAMain.IsUseAzureAD)
				{
					btnLoginAzure.Visible = true;
				}
				else
				{
					btnLoginAzure.Visible = false;
				}
			}
			catch
			{

			}

		}

		/// <summary>
		/// Cloud sign-in, running as an async void event handler. It reads the client settings from
		/// the selected database and signs in through AzureCloudLogin. It then matches the account
		/// to an HRM_USER row by email and applies the same group, employee and working-year checks
		/// as btnOk_Click before closing with OK.
		/// </summary>
		private async void btnLoginAzure_Click(object sender, EventArgs e)
		{

			try
			{
				// The client id and redirect URL come encrypted from the first settings row. A
				// null table, no rows, or a null client id all end with the use-employee-name
				// message.
				string strSql = @"SELECT AzureClientID,RedirectURL FROM dbo.HRM_TEMP_CLOUD_AZURE_SETTING";
				DataTable dtSetting=GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), "");

				string azureClientID = string.Empty;
				string azureRedirectURL = string.Empty;

				if(dtSetting!=null)
				{
					if(dtSetting.Rows.Count>0)
					{
						if(!Functions.DataRow_Null(dtSetting.Rows[0]["AzureClientID"]))
						{
							azureClientID = Functions.Decrypt(dtSetting.Rows[0]["AzureClientID"].ToString());
							azureRedirectURL = Functions.Decrypt(dtSetting.Rows[0]["RedirectURL"].ToString());
						}
						else
						{
							if (string.Compare(GARRERIAMain.Language, GARRERIA.Base.Systems.Language.VN) == 0)
							{
								GARRERIAMessageBox.ShowErrorMessage("Không kết nối được tới Azure Active Directory, xin hãy dùng tên nhân viên để đăng nhập.");
							}
							else
							{
								GARRERIAMessageBox.ShowErrorMessage("Can not connect Azure Active Directory, Please login by employee name.");
							}

							return;
						}
					}
					else
					{
						if (string.Compare(GARRERIAMain.Language, GARRERIA.Base.Systems.Language.VN) == 0)
						{
							GARRERIAMessageBox.ShowErrorMessage("Không kết nối được tới Azure Active Directory, xin hãy dùng tên nhân viên để đăng nhập.");
						}
						else
						{
							GARRERIAMessageBox.ShowErrorMessage("Can not connect Azure Active Directory, Please login by employee name.");
						}

						return;
					}
				}
				else
				{
					if (string.Compare(GARRERIAMain.Language, GARRERIA.Base.Systems.Language.VN) == 0)
					{
						GARRERIAMessageBox.ShowErrorMessage("Không kết nối được tới Azure Active Directory, xin hãy dùng tên nhân viên để đăng nhập.");
					}
					else
					{
						GARRERIAMessageBox.ShowErrorMessage("Can not connect Azure Active Directory, Please login by employee name.");
					}

					return;
				}

				AzureCloudLogin azure = new AzureCloudLogin(azureClientID, azureRedirectURL);
				// A null result ends the handler without a message or any change of state.
				AuthenticationResult authResult = await azure.Login(true);

				if (authResult != null)
				{
					strSql = @"SELECT *
									FROM HRM_USER WHERE EMAIL=@Email ";

					DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

					// The signed-in account's user name is matched against HRM_USER.EMAIL. An
					// unknown account is signed out again before returning.
					GARRERIAMain.DbMain.AddInParameter(cmd, "Email", DbType.String, authResult.Account.Username);
					if (dt != null) dt.Clear();
					dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "HRM_USER");

					if (dt.Rows.Count == 0)
					{
						if (string.Compare(GARRERIAMain.Language, Language.VN) == 0)
						{
							GARRERIAMessageBox.ShowErrorMessage("Tài khoản đăng nhập không tồn tại trong hệ thống, xin vui lòng thêm Azure email vào menu hệ thống >> quản lý user cho nhân viên đăng nhập bằng Azure.");
						}
						else
						{
							GARRERIAMessageBox.ShowErrorMessage("Account does not exist in system, please add your Azure email to 'Security/User' for your login.");
						}

						await azure.Logout();
						return;
					}
					else
					{
						// Same new-security checks as btnOk_Click, but refusals here are not
						// logged.
						strSql = "SELECT IS_USE_NEW_CODE FROM HRM_COMPANY";
						object objIsUseNewCode = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(strSql));
						if (objIsUseNewCode != null && objIsUseNewCode != DBNull.Value)
						{
							GARRERIAMain.IsCheckSecurityNew = Convert.ToBoolean(Convert.ToInt16(objIsUseNewCode));
							if (GARRERIAMain.IsCheckSecurityNew)
							{
								if (dt.Rows[0]["USER_GROUP_ID"].ToString().Trim() == string.Empty)
								{
									if (dt.Rows[0]["LIST_USER_GROUP_ID"].ToString().Trim() == string.Empty)
									{
										if (string.Compare(GARRERIAMain.Language, Language.VN) == 0)
										{
											GARRERIAMessageBox.ShowErrorMessage("Sai mật khẩu");
										}
										else
										{
											GARRERIAMessageBox.ShowErrorMessage("Password is incorrect.");
										}

										txtUser_Id.Focus();
										return;
									}
								}


								GARRERIAMain.UserInfo.UserGroupID = dt.Rows[0]["USER_GROUP_ID"].ToString().Trim();
								GARRERIAMain.UserInfo.ListUserGroupID = dt.Rows[0]["LIST_USER_GROUP_ID"].ToString().Trim();
								//if not admin then check the employee
								if (!Functions.IsAdmin(GARRERIAMain))
								{
									if (dt.Rows[0]["EMPLOYEE_ID"].ToString().Trim() == string.Empty)
									{
										if (string.Compare(GARRERIAMain.Language, Language.VN) == 0)
										{
											GARRERIAMessageBox.ShowErrorMessage("Sai mật khẩu");
										}
										else
										{
											GARRERIAMessageBox.ShowErrorMessage("Password is incorrect.");
										}

										txtUser_Id.Focus();
										return;
									}
								}
							}
						}
					}


					// As in btnOk_Click, a linked employee must have an organization, and its id
					// is kept only under the new security rules.
					if (!Functions.DataRow_Null(dt.Rows[0]["EMPLOYEE_ID"].ToString().Trim()))
					{
						strSql = "SELECT ORGANIZATION_ID FROM HRM_EMPLOYEE WHERE EMPLOYEE_ID=@EMPLOYEE_ID";

						cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

						GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, dt.Rows[0]["EMPLOYEE_ID"].ToString());

						object obOrgID = GARRERIAMain.DbMain.ExecuteScalar(cmd);
						if (obOrgID == null || obOrgID == System.DBNull.Value)
						{
							if (string.Compare(GARRERIAMain.Language, Language.VN) == 0)
							{
								GARRERIAMessageBox.ShowErrorMessage("Tài khoản đăng nhập không tồn tại");
							}
							else
							{
								GARRERIAMessageBox.ShowErrorMessage("Account does not exist.");
							}
							txtUser_Id.Focus();
							return;
						}
						else
						{
							if (GARRERIAMain.IsCheckSecurityNew) GARRERIAMain.UserInfo.OrganizationID = obOrgID.ToString();
						}
					}

					DateTime date;
					date = DateTime.Today;
					// Same working-year limit as btnOk_Click, computed from the largest cutoff
					// year difference in HRM_CYCLEPAY.
					strSql = "SELECT MAX(DATEDIFF (YEAR, getdate(), CUTOFFDATE) )  FROM HRM_CYCLEPAY";
					object objCutOff = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(strSql));
					if (objCutOff != null && objCutOff != DBNull.Value)
					{
						date = DateTime.Today.AddYears(Convert.ToInt32(objCutOff));
					}
					if (GARRERIAMain.WorkingYear < date.Year)
					{
						if (string.Compare(GARRERIAMain.Language, Language.VN) == 0)
							GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn năm tính lương nhỏ hơn hoặc bằng");
						else
							GARRERIAMessageBox.ShowErrorMessage("Wrong employee's account information!");
						txtWorkingYear.UpDown.Focus();
						return;
					}

					// The user id comes from the matched row, while the registry still saves
					// whatever text is typed in txtUser_Id.
					GARRERIAMain.UserInfo.UserID = dt.Rows[0]["USER_ID"].ToString().ToUpper().Trim();

					if (RegManager.GetKey("ClientUserNameName").ToString().Trim() != base.txtUser_Id.Textbox.EditValue.ToString())
						RegManager.WriteKey("ClientUserNameName", base.txtUser_Id.Textbox.EditValue.ToString());

					RegManager.WriteKey("ClientDatabaseName", ((ObjectInfo)txtCompany_Name.ComboBox.SelectedItem).ID);
					RegManager.WriteKey("WorkingYear", GARRERIAMain.WorkingYear.ToString());
					Logging.Log(GARRERIAMain, ActionType.LOGIN, DateTime.Today.ToString(GARRERIAMain.GARRERIAFormatDateController.CultureInfoNumber, GARRERIAMain.GARRERIACultureInfo), true);
					DialogResult = DialogResult.OK;
					// Close is called explicitly after setting DialogResult.
					Close();
				}
			}
			catch (Exception er)
			{
				// Errors whose message contains the matched device-authentication failure text are
				// dropped without a message; all others are shown.
				if (!er.Message.Contains("AADSTS50121: Device authentication failed."))
				{
					GARRERIAMessageBox.ShowErrorMessage(er.Message);
				}

			}

		}
	}
}
