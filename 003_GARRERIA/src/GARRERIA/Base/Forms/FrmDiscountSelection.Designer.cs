using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Forms;

public partial class FrmDiscountSelection
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components											= null;

	private GARRERIAButton btnSave;

	#region codigo gerado pelo Windows Form Designer

	/// <summary> 
	/// Method required for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.btnSave															= new GARRERIAButton();
		((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
		this.groupGrid.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
		this.palMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
		this.palFill.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
		this.groupBottom.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
		SuspendLayout();

		groupBottom.Appearance.BackColor										= System.Drawing.SystemColors.Control;
		groupBottom.Appearance.Options.UseBackColor								= true;
		groupBottom.Controls.Add(btnSave);
		groupBottom.Location													= new System.Drawing.Point(0, 301);
		groupBottom.Size														= new System.Drawing.Size(746, 45);

		groupBox.Appearance.BackColor											= System.Drawing.SystemColors.Control;
		groupBox.Size															= new System.Drawing.Size(154, 301);

		btnSave.Anchor															= System.Windows.Forms.AnchorStyles.Right;
		btnSave.HelpText														= "";
		btnSave.Location														= new System.Drawing.Point(664, 8);
		btnSave.Name															= "btSave";
		btnSave.Size															= new System.Drawing.Size(75, 23);
		btnSave.TabIndex														= 3;
		btnSave.Text															= "&Save";
		btnSave.Click															+= new System.EventHandler(this.btnSave_Click);

		AutoScaleDimensions														= new System.Drawing.SizeF(6, 13);
		AutoScaleMode															= System.Windows.Forms.AutoScaleMode.Font;
		ClientSize																= new System.Drawing.Size(746, 346);
		Name																	= "frmDiscountSelection";
		Text																	= "frmDiscountSelection";

		((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
		this.groupGrid.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
		this.palMain.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
		this.palFill.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
		this.groupBottom.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
		ResumeLayout(false);
	}
	#endregion
}
