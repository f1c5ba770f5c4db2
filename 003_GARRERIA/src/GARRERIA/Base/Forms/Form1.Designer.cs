using DevExpress.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms {
	partial class Form1 {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			garreriaListBoxControl1 = new GARRERIA.Base.Controls.GARRERIAPercentCom();
			garreriaTreeList1 = new GARRERIA.Base.Controls.GARRERIATreeList();
			((System.ComponentModel.ISupportInitialize)garreriaTreeList1).BeginInit();
			SuspendLayout();
			// 
			// garreriaListBoxControl1
			// 
			garreriaListBoxControl1.HelpText = "";
			garreriaListBoxControl1.LabelLength = 200;
			garreriaListBoxControl1.LabelText = "";
			garreriaListBoxControl1.Location = new Point(3, 3);
			garreriaListBoxControl1.Name = "garreriaListBoxControl1";
			garreriaListBoxControl1.Size = new Size(159, 44);
			garreriaListBoxControl1.TabIndex = 0;
			garreriaListBoxControl1.Text = "";
			// 
			// garreriaTreeList1
			// 
			garreriaTreeList1.Appearance.EvenRow.BackColor = Color.White;
			garreriaTreeList1.Appearance.EvenRow.Options.UseBackColor = true;
			garreriaTreeList1.Appearance.FocusedCell.ForeColor = Color.Blue;
			garreriaTreeList1.Appearance.FocusedCell.Options.UseForeColor = true;
			garreriaTreeList1.Appearance.HeaderPanel.Options.UseTextOptions = true;
			garreriaTreeList1.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
			garreriaTreeList1.Appearance.OddRow.BackColor = Color.WhiteSmoke;
			garreriaTreeList1.Appearance.OddRow.Options.UseBackColor = true;
			garreriaTreeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			garreriaTreeList1.Location = new Point(3, 53);
			garreriaTreeList1.Name = "garreriaTreeList1";
			garreriaTreeList1.OptionsMenu.EnableColumnMenu = false;
			garreriaTreeList1.OptionsMenu.EnableFooterMenu = false;
			garreriaTreeList1.OptionsNavigation.EnterMovesNextColumn = true;
			garreriaTreeList1.OptionsView.EnableAppearanceEvenRow = true;
			garreriaTreeList1.OptionsView.EnableAppearanceOddRow = true;
			garreriaTreeList1.Size = new Size(159, 98);
			garreriaTreeList1.TabIndex = 1;
			// 
			// Form1
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(282, 253);
			Controls.Add(garreriaTreeList1);
			Controls.Add(garreriaListBoxControl1);
			Name = "Form1";
			Text = "Form1";
			((System.ComponentModel.ISupportInitialize)garreriaTreeList1).EndInit();
			ResumeLayout(false);
		}

		#endregion

		private Controls.GARRERIAPercentCom garreriaListBoxControl1;
		private Controls.GARRERIATreeList garreriaTreeList1;
	}
}
