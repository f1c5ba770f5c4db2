using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace GARRERIA.HotelUI.Hotel
{
	partial class FrmFolio_EditList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
		private GARRERIA.Base.Controls.GARRERIAButton btnOk;

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{ 
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// groupGrid
			//
			this.groupGrid.Size = new System.Drawing.Size(752, 419);
			//
			// groupBox
			//
			this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.groupBox.Controls.Add(this.btnCancel);
			this.groupBox.Controls.Add(this.btnOk);
			this.groupBox.Location = new System.Drawing.Point(0, 445);
			this.groupBox.Size = new System.Drawing.Size(752, 58);
			//
			// split
			//
			this.split.Size = new System.Drawing.Size(5, 419);
			//
			// btnOk
			//
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.HelpText = "";
			this.btnOk.Location = new System.Drawing.Point(547, 18);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(88, 30);
			this.btnOk.TabIndex = 17;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// btnCancel
			//
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.HelpText = "";
			this.btnCancel.Location = new System.Drawing.Point(650, 18);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 30);
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// FrmFolio_EditList
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(752, 503);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmFolio_EditList";
			this.Text = "FrmFolio_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	
		#endregion
	}
}
