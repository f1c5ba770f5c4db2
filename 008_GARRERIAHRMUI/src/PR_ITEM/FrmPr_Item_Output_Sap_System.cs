/*
 * Edits a text pair (a memo and a query) stored under one key per form, and three system variables
 * holding login name, database name and password. The constructor stores its arguments, builds the
 * key vFormID and calls GetData. GetData loads the saved memo and query for that key and reads the
 * three variables, decrypting the password. Save calls Inport_SYS_FORM_CALCULATION to insert or
 * update the row for vFormID, then UpdateSysVar to write back each non-empty database field.
 * frmResize stretches the controls with the window.
 */
using Resources;

namespace GARRERIA.HRMUI.PR_ITEM
{
	public class FrmPr_Item_Output_Sap_System : GARRERIA.Base.Forms.FrmBaseForm
	{
		private System.DateTime vDateWork;

		private string vTimeKeepingType;

		private System.Data.DataSet vDataResult;

		private GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_Sap vPr_Item_Output_Sap;

		private bool vIsRefresh;

		private bool vHasRight;

		private System.ComponentModel.IContainer components;

		private GARRERIA.Base.Controls.GARRERIAButton sbtnExit;

		private GARRERIA.Base.Controls.GARRERIAGroupBox groupDatabase;

		private GARRERIA.Base.Controls.GARRERIATextCom tbxLoginName;

		private GARRERIA.Base.Controls.GARRERIAGroupBox grbFormular;

		private GARRERIA.Base.Controls.GARRERIATextCom tbxQuery;

		private GARRERIA.Base.Controls.GARRERIAButton sbtnSave;

		private GARRERIA.Base.Controls.GARRERIATextCom tbxpassword;

		private GARRERIA.Base.Controls.GARRERIATextCom tbxDbName;

		private GARRERIA.Base.Controls.GARRERIAMemoCom the_Memo;

		/// <summary>
		/// Key for the memo and query row, read by GetData and written by
		/// Inport_SYS_FORM_CALCULATION; it stays empty until the full constructor builds it.
		/// </summary>
		private string vFormID = System.String.Empty;

		private string vTableName = System.String.Empty;

		/// <summary>
		/// Only builds the controls; no key is set and no data is loaded.
		/// </summary>
		public FrmPr_Item_Output_Sap_System()
		{
			InitializeComponent();
		}

		public FrmPr_Item_Output_Sap_System(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.String form_name, System.String timeKeepingType, System.DateTime dateWork, System.String table_name, GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_Sap Pr_Item_Output_Sap)
			: base(ftsmain, true)
		{
			InitializeComponent();
			this.Resize += new System.EventHandler(frmResize);
			LoadLayout(base.GARRERIAMain);
			// Turns on password masking before GetData puts the decrypted password into the box,
			// so it never shows in clear text.
			SetDefaultValue();
			// Must come before GetData, which binds vFormID as its query parameter.
			vFormID = StringJoiner.Concat(form_name.ToUpper(), StringTable.Get(311123));
			vDateWork = dateWork;
			vTimeKeepingType = timeKeepingType;
			vTableName = table_name;
			vPr_Item_Output_Sap = Pr_Item_Output_Sap;
			GetData();
		}

		#region Methods
		/// <summary>
		/// Initialize data
		/// </summary>
		private void GetData()
		{
			System.String v_SQL = StringTable.Get(307392);

			System.Data.Common.DbCommand cmd_Data = base.GARRERIAMain.DbMain.GetSqlStringCommand(v_SQL);

			base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(307874), (System.Data.DbType)IntConstants.Get(90312), vFormID);

			System.Data.DataTable dt_Data = base.GARRERIAMain.DbMain.LoadDataTable(cmd_Data, StringTable.Get(307893));

			// With no table or too few rows, the memo and query boxes keep their designer text.
			if (dt_Data != null)
			{
				if (dt_Data.Rows.Count > IntConstants.Get(90316))
				{
					System.Data.DataRow row = dt_Data.Rows[IntConstants.Get(90320)];
					the_Memo.Memo.EditValue = row[StringTable.Get(307930)].ToString();
					tbxQuery.Textbox.EditValue = row[StringTable.Get(307945)].ToString();
				}
			}
			// These reads run whether or not a saved row was found; the variable keys match the
			// ones UpdateSysVar writes.
			tbxLoginName.Textbox.EditValue = base.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(307968)).ToString();
			tbxDbName.Textbox.EditValue = base.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(308041)).ToString();
			tbxpassword.Textbox.EditValue = GARRERIA.Base.Utilities.Functions.Decrypt(base.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(308070)).ToString());
		}

		private void cbCancel_Click(System.Object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			DialogResult = (System.Windows.Forms.DialogResult)IntConstants.Get(90324);
		}

		private void frmResize(System.Object sender, System.EventArgs e)
		{
			// Each width is the client width minus a fixed offset, so the controls stretch with
			// the window; the buttons are moved to a fixed gap below grbFormular.
			groupDatabase.Width = ClientSize.Width - IntConstants.Get(90328);
			grbFormular.Width = ClientSize.Width - IntConstants.Get(90332);
			sbtnSave.Top = grbFormular.Bottom + IntConstants.Get(90336);
			sbtnExit.Top = grbFormular.Bottom + IntConstants.Get(90340);
			the_Memo.Width = ClientSize.Width - IntConstants.Get(90344);
			tbxQuery.Width = ClientSize.Width - IntConstants.Get(90348);
			tbxLoginName.Width = ClientSize.Width - IntConstants.Get(90352);
			tbxpassword.Width = ClientSize.Width - IntConstants.Get(90356);
			tbxDbName.Width = ClientSize.Width - IntConstants.Get(90360);
		}

		private void SetDefaultValue()
		{
			tbxpassword.Textbox.Properties.UseSystemPasswordChar = true;
		}

		private void sbtnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An empty memo skips the row write entirely, even if the query box has text.
				if (!string.IsNullOrEmpty(the_Memo.Memo.EditValue.ToString()))
				{
					Inport_SYS_FORM_CALCULATION();
				}

				// Runs if any one field has text; for example, with only the login filled,
				// UpdateSysVar writes just the login variable.
				if (!string.IsNullOrEmpty(tbxLoginName.Textbox.EditValue.ToString()) || !string.IsNullOrEmpty(tbxDbName.Textbox.EditValue.ToString()) || !string.IsNullOrEmpty(tbxpassword.Textbox.EditValue.ToString()))
				{
					UpdateSysVar();
				}

				// Shown only when both steps finish, since any exception leaves the method before
				// this line.
				GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(308099));
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		public void Inport_SYS_FORM_CALCULATION()
		{
			try
			{
				System.String v_SQL = StringTable.Get(308138);

				System.Data.Common.DbCommand cmd_Data = base.GARRERIAMain.DbMain.GetSqlStringCommand(v_SQL);

				base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(308490), (System.Data.DbType)IntConstants.Get(90368), vFormID);

				// The existence check decides between insert and update. ExecuteScalar returns
				// null when the query yields no rows; any other result, including DBNull, takes
				// the update path.
				object existingConfig = base.GARRERIAMain.DbMain.ExecuteScalar(cmd_Data);

				if (existingConfig == null)
				{
					//Thêm mới

					v_SQL = StringTable.Get(308509);

					cmd_Data = base.GARRERIAMain.DbMain.GetSqlStringCommand(v_SQL);

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(308490), (System.Data.DbType)IntConstants.Get(90372), vFormID);

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(307930), (System.Data.DbType)IntConstants.Get(90376), the_Memo.Memo.EditValue.ToString());

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(307945), (System.Data.DbType)IntConstants.Get(90380), tbxQuery.Textbox.EditValue.ToString());

					// Only the insert binds the current user's ID. The update below binds only the
					// form ID, memo and query.
					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(4591), (System.Data.DbType)IntConstants.Get(90384), base.GARRERIAMain.UserInfo.UserID);

					int i = base.GARRERIAMain.DbMain.ExecuteNonQuery(cmd_Data);
				}
				else
				{
					//Cập nhật

					v_SQL = StringTable.Get(310045);

					cmd_Data = base.GARRERIAMain.DbMain.GetSqlStringCommand(v_SQL);

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(308490), (System.Data.DbType)IntConstants.Get(90388), vFormID);

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(307930), (System.Data.DbType)IntConstants.Get(90392), the_Memo.Memo.EditValue.ToString());

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(307945), (System.Data.DbType)IntConstants.Get(90396), tbxQuery.Textbox.EditValue.ToString());

					int i = base.GARRERIAMain.DbMain.ExecuteNonQuery(cmd_Data);
				}
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
		}

		public void UpdateSysVar()
		{
			try
			{
				// One statement text is reused for every variable: each run binds the new value
				// and the key of the variable to change. Fields left empty are skipped, so their
				// stored values stay as they are.
				System.String v_SQL = StringTable.Get(310455);
				System.Data.Common.DbCommand cmd_Data;

				if (!string.IsNullOrEmpty(tbxLoginName.Textbox.EditValue.ToString()))
				{
					cmd_Data = base.GARRERIAMain.DbMain.GetSqlStringCommand(v_SQL);

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(310733), (System.Data.DbType)IntConstants.Get(90400), tbxLoginName.Textbox.EditValue.ToString());

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(310752), (System.Data.DbType)IntConstants.Get(90404), StringTable.Get(307968));

					int i = base.GARRERIAMain.DbMain.ExecuteNonQuery(cmd_Data);
				}

				if (!string.IsNullOrEmpty(tbxDbName.Textbox.EditValue.ToString()))
				{
					cmd_Data = base.GARRERIAMain.DbMain.GetSqlStringCommand(v_SQL);

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(310733), (System.Data.DbType)IntConstants.Get(90408), tbxDbName.Textbox.EditValue.ToString());

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(310752), (System.Data.DbType)IntConstants.Get(90412), StringTable.Get(308041));

					int i = base.GARRERIAMain.DbMain.ExecuteNonQuery(cmd_Data);
				}

				if (!string.IsNullOrEmpty(tbxpassword.Textbox.EditValue.ToString()))
				{
					cmd_Data = base.GARRERIAMain.DbMain.GetSqlStringCommand(v_SQL);

					// Encrypted before storing, because GetData decrypts this variable when
					// loading.
					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(310733), (System.Data.DbType)IntConstants.Get(90416), GARRERIA.Base.Utilities.Functions.Encrypt(tbxpassword.Textbox.EditValue.ToString()));

					base.GARRERIAMain.DbMain.AddInParameter(cmd_Data, StringTable.Get(310752), (System.Data.DbType)IntConstants.Get(90420), StringTable.Get(308070));

					int i = base.GARRERIAMain.DbMain.ExecuteNonQuery(cmd_Data);
				}
			}
			catch (System.Exception)
			{
				throw;
			}

		}

		private void grbFormular_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Disposes the designer components only on an explicit Dispose, then lets the base form
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and nests both group boxes and both buttons inside groupBox, which
		/// this class does not declare. It wires Exit to cbCancel_Click and Save to sbtnSave_Click.
		/// Layout is suspended on each container while children are added and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Output_Sap_System));
			this.grbFormular = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.the_Memo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
			this.tbxQuery = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.groupDatabase = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.tbxpassword = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.tbxLoginName = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.tbxDbName = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.sbtnExit = new GARRERIA.Base.Controls.GARRERIAButton();
			this.sbtnSave = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grbFormular)).BeginInit();
			this.grbFormular.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupDatabase)).BeginInit();
			this.groupDatabase.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.sbtnSave);
			this.groupBox.Controls.Add(this.groupDatabase);
			this.groupBox.Controls.Add(this.grbFormular);
			this.groupBox.Controls.Add(this.sbtnExit);
			this.groupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(90424);
			this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(90428), IntConstants.Get(90432));
			this.groupBox.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90436));
			this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(90440), IntConstants.Get(90444));
			// 
			// grbFormular
			// 
			this.grbFormular.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(90448);
			this.grbFormular.Controls.Add(this.the_Memo);
			this.grbFormular.Controls.Add(this.tbxQuery);
			this.grbFormular.Location = new System.Drawing.Point(IntConstants.Get(90452), IntConstants.Get(90456));
			this.grbFormular.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90460));
			this.grbFormular.Name = StringTable.Get(310769);
			this.grbFormular.Size = new System.Drawing.Size(IntConstants.Get(90464), IntConstants.Get(90468));
			this.grbFormular.TabIndex = IntConstants.Get(90472);
			this.grbFormular.Text = StringTable.Get(310788);
			// 
			// the_Memo
			// 
			this.the_Memo.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(90476);
			this.the_Memo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(90480);
			this.the_Memo.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(90484), (System.Drawing.FontStyle)IntConstants.Get(90488), (System.Drawing.GraphicsUnit)IntConstants.Get(90492), (byte)IntConstants.Get(90496));
			this.the_Memo.HelpText = "";
			this.the_Memo.LabelLength = IntConstants.Get(90500);
			this.the_Memo.LabelPosition = (GARRERIA.Base.Controls.Position)IntConstants.Get(90504);
			this.the_Memo.LabelText = StringTable.Get(310825);
			this.the_Memo.Location = new System.Drawing.Point(IntConstants.Get(90508), IntConstants.Get(90512));
			this.the_Memo.Name = StringTable.Get(303401);
			this.the_Memo.Size = new System.Drawing.Size(IntConstants.Get(90516), IntConstants.Get(90520));
			this.the_Memo.TabIndex = IntConstants.Get(90524);
			this.the_Memo.Text = StringTable.Get(310825);
			// 
			// tbxQuery
			// 
			this.tbxQuery.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(90528);
			this.tbxQuery.BackColor = System.Drawing.Color.Transparent;
			this.tbxQuery.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(90532);
			this.tbxQuery.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.tbxQuery.HelpText = "";
			this.tbxQuery.LabelLength = IntConstants.Get(90536);
			this.tbxQuery.LabelText = StringTable.Get(310844);
			this.tbxQuery.Location = new System.Drawing.Point(IntConstants.Get(90540), IntConstants.Get(90544));
			this.tbxQuery.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90548));
			this.tbxQuery.Name = StringTable.Get(310861);
			this.tbxQuery.Size = new System.Drawing.Size(IntConstants.Get(90552), IntConstants.Get(90556));
			this.tbxQuery.TabIndex = IntConstants.Get(90560);
			this.tbxQuery.Text = StringTable.Get(310844);
			// 
			// groupDatabase
			// 
			this.groupDatabase.Controls.Add(this.tbxpassword);
			this.groupDatabase.Controls.Add(this.tbxLoginName);
			this.groupDatabase.Controls.Add(this.tbxDbName);
			this.groupDatabase.Location = new System.Drawing.Point(IntConstants.Get(90564), IntConstants.Get(90568));
			this.groupDatabase.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90572));
			this.groupDatabase.Name = StringTable.Get(298729);
			this.groupDatabase.Size = new System.Drawing.Size(IntConstants.Get(90576), IntConstants.Get(90580));
			this.groupDatabase.TabIndex = IntConstants.Get(90584);
			this.groupDatabase.Text = StringTable.Get(298750);
			// 
			// tbxpassword
			// 
			this.tbxpassword.BackColor = System.Drawing.Color.Transparent;
			this.tbxpassword.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(90588);
			this.tbxpassword.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.tbxpassword.HelpText = "";
			this.tbxpassword.LabelLength = IntConstants.Get(90592);
			this.tbxpassword.LabelText = StringTable.Get(310890);
			this.tbxpassword.Location = new System.Drawing.Point(IntConstants.Get(90596), IntConstants.Get(90600));
			this.tbxpassword.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90604));
			this.tbxpassword.Name = StringTable.Get(310915);
			this.tbxpassword.Size = new System.Drawing.Size(IntConstants.Get(90608), IntConstants.Get(90612));
			this.tbxpassword.TabIndex = IntConstants.Get(90616);
			this.tbxpassword.Text = StringTable.Get(310890);
			// 
			// tbxLoginName
			// 
			this.tbxLoginName.BackColor = System.Drawing.Color.Transparent;
			this.tbxLoginName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(90620);
			this.tbxLoginName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.tbxLoginName.HelpText = "";
			this.tbxLoginName.LabelLength = IntConstants.Get(90624);
			this.tbxLoginName.LabelText = StringTable.Get(310938);
			this.tbxLoginName.Location = new System.Drawing.Point(IntConstants.Get(90628), IntConstants.Get(90632));
			this.tbxLoginName.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90636));
			this.tbxLoginName.Name = StringTable.Get(310965);
			this.tbxLoginName.Size = new System.Drawing.Size(IntConstants.Get(90640), IntConstants.Get(90644));
			this.tbxLoginName.TabIndex = IntConstants.Get(90648);
			this.tbxLoginName.Text = StringTable.Get(310938);
			// 
			// tbxDbName
			// 
			this.tbxDbName.BackColor = System.Drawing.Color.Transparent;
			this.tbxDbName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(90652);
			this.tbxDbName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.tbxDbName.HelpText = "";
			this.tbxDbName.LabelLength = IntConstants.Get(90656);
			this.tbxDbName.LabelText = StringTable.Get(311006);
			this.tbxDbName.Location = new System.Drawing.Point(IntConstants.Get(90660), IntConstants.Get(90664));
			this.tbxDbName.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90668));
			this.tbxDbName.Name = StringTable.Get(311033);
			this.tbxDbName.Size = new System.Drawing.Size(IntConstants.Get(90672), IntConstants.Get(90676));
			this.tbxDbName.TabIndex = IntConstants.Get(90680);
			this.tbxDbName.Text = StringTable.Get(311006);
			// 
			// sbtnExit
			// 
			this.sbtnExit.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(90684);
			this.sbtnExit.HelpText = "";
			this.sbtnExit.ImageOptions.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(298941)));
			this.sbtnExit.Location = new System.Drawing.Point(IntConstants.Get(90688), IntConstants.Get(90692));
			this.sbtnExit.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90696));
			this.sbtnExit.Name = StringTable.Get(284046);
			this.sbtnExit.Size = new System.Drawing.Size(IntConstants.Get(90700), IntConstants.Get(90704));
			this.sbtnExit.TabIndex = IntConstants.Get(90708);
			this.sbtnExit.Text = StringTable.Get(284063);
			this.sbtnExit.Click += new System.EventHandler(this.cbCancel_Click);
			// 
			// sbtnSave
			// 
			this.sbtnSave.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(90712);
			this.sbtnSave.HelpText = "";
			this.sbtnSave.ImageOptions.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(298996)));
			this.sbtnSave.Location = new System.Drawing.Point(IntConstants.Get(90716), IntConstants.Get(90720));
			this.sbtnSave.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90724));
			this.sbtnSave.Name = StringTable.Get(56484);
			this.sbtnSave.Size = new System.Drawing.Size(IntConstants.Get(90728), IntConstants.Get(90732));
			this.sbtnSave.TabIndex = IntConstants.Get(90736);
			this.sbtnSave.Text = StringTable.Get(6655);
			this.sbtnSave.Click += new System.EventHandler(this.sbtnSave_Click);
			// 
			// FrmPr_Item_Output_Sap_System
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(90740), IntConstants.FloatResources(90744));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(90748);
			this.ClientSize = new System.Drawing.Size(IntConstants.Get(90752), IntConstants.Get(90756));
			this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(90760), IntConstants.Get(90764), IntConstants.Get(90768), IntConstants.Get(90772));
			this.Name = StringTable.Get(311066);
			this.Text = StringTable.Get(299112);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(IntConstants.Get(90776) != 0);
			((System.ComponentModel.ISupportInitialize)(this.grbFormular)).EndInit();
			this.grbFormular.ResumeLayout(IntConstants.Get(90780) != 0);
			((System.ComponentModel.ISupportInitialize)(this.groupDatabase)).EndInit();
			this.groupDatabase.ResumeLayout(IntConstants.Get(90784) != 0);
			this.ResumeLayout(IntConstants.Get(90788) != 0);
		}
	}
}
