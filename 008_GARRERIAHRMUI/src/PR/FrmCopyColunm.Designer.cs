namespace GARRERIA.HRMUI.PR
{
	partial class FrmCopyColunm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Base.Controls.GARRERIAComboCom cboFromcolumn;
		private Base.Controls.GARRERIATextCom txttocolumn;
		private Base.Controls.GARRERIAButton btnback;
		private Base.Controls.GARRERIAButton btnDonetoUI;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopyColunm));
			this.cboFromcolumn = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txttocolumn = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.btnDonetoUI = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnback = new GARRERIA.Base.Controls.GARRERIAButton();
			this.SuspendLayout();
			// 
			// cboFromcolumn
			// 
			this.cboFromcolumn.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cboFromcolumn.HelpText = "";
			this.cboFromcolumn.IsChanged = false;
			this.cboFromcolumn.LabelText = "小计项目";
			this.cboFromcolumn.Location = new System.Drawing.Point(12, 21);
			this.cboFromcolumn.Name = "cboFromcolumn";
			this.cboFromcolumn.Size = new System.Drawing.Size(551, 24);
			this.cboFromcolumn.TabIndex = 0;
			this.cboFromcolumn.Text = "小计项目";
			// 
			// txttocolumn
			// 
			this.txttocolumn.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txttocolumn.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txttocolumn.HelpText = "";
			this.txttocolumn.LabelText = "目的项目";
			this.txttocolumn.Location = new System.Drawing.Point(12, 51);
			this.txttocolumn.Name = "txttocolumn";
			this.txttocolumn.Size = new System.Drawing.Size(551, 51);
			this.txttocolumn.TabIndex = 1;
			this.txttocolumn.Text = "目的项目";
			// 
			// btnDonetoUI
			// 
			this.btnDonetoUI.HelpText = "";
			this.btnDonetoUI.Image = ((System.Drawing.Image)(resources.GetObject("btnDonetoUI.Image")));
			this.btnDonetoUI.Location = new System.Drawing.Point(243, 109);
			this.btnDonetoUI.Margin = new System.Windows.Forms.Padding(2);
			this.btnDonetoUI.Name = "btnDonetoUI";
			this.btnDonetoUI.Size = new System.Drawing.Size(97, 29);
			this.btnDonetoUI.TabIndex = 2;
			this.btnDonetoUI.Text = "複写";
			this.btnDonetoUI.Click += new System.EventHandler(this.btnDonetoUI_Click);
			// 
			// btnback
			// 
			this.btnback.HelpText = "";
			this.btnback.Image = ((System.Drawing.Image)(resources.GetObject("btnback.Image")));
			this.btnback.Location = new System.Drawing.Point(346, 109);
			this.btnback.Margin = new System.Windows.Forms.Padding(2);
			this.btnback.Name = "btnback";
			this.btnback.Size = new System.Drawing.Size(97, 29);
			this.btnback.TabIndex = 3;
			this.btnback.Text = "戻る";
			this.btnback.Click += new System.EventHandler(this.btnback_Click);
			// 
			// FrmCopyColunm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(578, 148);
			this.ControlBox = false;
			this.Controls.Add(this.btnback);
			this.Controls.Add(this.btnDonetoUI);
			this.Controls.Add(this.txttocolumn);
			this.Controls.Add(this.cboFromcolumn);
			this.Name = "FrmCopyColunm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "項目複写";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
