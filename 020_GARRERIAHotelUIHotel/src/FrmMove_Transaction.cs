/*
 * Asks the user where to move a transaction: to a new split named in a text box, to an existing
 * split picked from a list, or to a room picked from a list. The constructor fills both lists and
 * preselects an option. Each radio change brings the matching input to the front and records the
 * move type. Ok validates only the chosen input and sets the Ok flag before closing, after which
 * the caller reads Ok, MoveType, Split_No_Id, Split_No_Name and Room.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
	/// <summary>
	/// Summary description for FrmMove_Transaction.
	/// </summary>
	public class FrmMove_Transaction : FrmBaseForm
	{
		#region Declarations

		private bool mOk = false;

		private string mSplit_No_Id = string.Empty;
		private string mSplit_No_Name = string.Empty;

		/// <summary>
		/// Set only in radio_CheckedChanged, so it keeps the enum's default value until a radio
		/// button becomes checked.
		/// </summary>
		private MoveType mMoveType;

		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel palMain;
		private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
		private GARRERIA.Base.Controls.GARRERIAButton btnOk;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom cboSplit;
		private GARRERIA.Base.Controls.GARRERIAGroupBox grpOption;
		private GARRERIA.Base.Controls.GARRERIARadioButton radExists;
		private GARRERIA.Base.Controls.GARRERIARadioButton radNew;
		private GARRERIA.Base.Controls.GARRERIATextCom txtSplit;
		private GARRERIA.Base.Controls.GARRERIARadioButton radRoom;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom cboRoom;

		#endregion

		#region Constructor
		public FrmMove_Transaction()
		{
			InitializeComponent();
		}

		public FrmMove_Transaction(GARRERIAMain ftsmain,ArrayList lstsplits,ArrayList lstrooms) : base(ftsmain, true)
		{
			InitializeComponent();

			LoadLayout(base.GARRERIAMain);
			cboSplit.Set(lstsplits);
			cboRoom.Set(lstrooms);

			// Checking a radio raises radio_CheckedChanged, so this also sets mMoveType and shows
			// the matching input; for example, zero splits checks radNew, giving MoveType.New with
			// txtSplit in front.
			if (lstsplits.Count == 0)
				radNew.Checked = true;
			else
				radExists.Checked = true;

			// With an empty room list the Room option cannot be chosen.
			if (lstrooms.Count == 0)
				radRoom.Enabled = false;
		}
		#endregion

		#region Events

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			mOk = false;

			Close();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A null or whitespace-only value throws FIELD_DATA_EMPTY, which the catch below
				// reports, so mOk stays false and the dialog stays open.
				if (radNew.Checked == true)
				{
					if (txtSplit.Textbox.EditValue == null || txtSplit.Textbox.EditValue.ToString().Trim() == string.Empty)
					{
						throw new GARRERIAException("FIELD_DATA_EMPTY");
					}
				}
				else if (radExists.Checked == true)
				{
					if (cboSplit.ComboBox.EditValue == null || cboSplit.ComboBox.EditValue.ToString().Trim() == string.Empty)
					{
						throw new GARRERIAException("FIELD_DATA_EMPTY");
					}
				}
				else
				{
					if (cboRoom.ComboBox.EditValue == null || cboRoom.ComboBox.EditValue.ToString().Trim() == string.Empty)
					{
						throw new GARRERIAException("FIELD_DATA_EMPTY");
					}
				}

				// mOk becomes true only after validation passes, so callers check Ok before
				// reading the other properties.
				mOk = true;
				Close();
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion Events

		#region GUI events

		protected override void OnClosing(CancelEventArgs e)
		{
			try
			{
				// Puts the window back to normal state before SaveLayout runs.
				if (WindowState != FormWindowState.Normal)
				{
					WindowState = FormWindowState.Normal;
				}

				SaveLayout(GARRERIAMain);
				DestroyCustomization();
			}
			catch (Exception ex)
			{
				// If saving the layout fails, the close is cancelled and the form stays open.
				e.Cancel = true;
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion

		#region Properties

		public bool Ok
		{
			get { return mOk; }
		}

		public MoveType MoveType
		{
			get { return mMoveType; }
		}

		public string Split_No_Id
		{
			get 
			{
				// A new split has no id yet; any other option reads the split combo's selected
				// item.
				if (radNew.Checked == true)
					return string.Empty;
				else
				{
					return ((ItemCombobox)cboSplit.ComboBox.SelectedItem).Id;
				}
			}
		}

		public string Split_No_Name
		{
			get 
			{
				// Returns the typed text as entered, without the Trim used in validation.
				if (radNew.Checked == true)
					return txtSplit.Textbox.EditValue.ToString();
				else
				{
					return ((ItemCombobox)cboSplit.ComboBox.SelectedItem).Name;
				}
			}
		}

		public object Room
		{
			get 
			{
				// The item is returned as an object; its type is whatever was passed in lstrooms.
				return cboRoom.ComboBox.SelectedItem;
			}
		}

		#endregion

		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			// txtSplit, cboSplit and cboRoom share one location, so BringToFront decides which
			// input is visible.
			if (radExists.Checked == true)
			{
				cboSplit.BringToFront();
				mMoveType = MoveType.Exists;
			}
			else if (radNew.Checked == true)
			{
				txtSplit.BringToFront();
				mMoveType = MoveType.New;
			}
			else if (radRoom.Checked == true)
			{
				cboRoom.BringToFront();
				mMoveType = MoveType.Room;
			}
		}

		protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
		{
			return new CustomizationForm(this, null, ftsmain);
		}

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
            this.palMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboSplit = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.grpOption = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.radRoom = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radExists = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radNew = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.txtSplit = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboRoom = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).BeginInit();
            this.grpOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.palMain);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(252, 165);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderColor = System.Drawing.Color.Empty;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.btnCancel);
            this.palMain.Controls.Add(this.btnOk);
            this.palMain.Controls.Add(this.cboSplit);
            this.palMain.Controls.Add(this.grpOption);
            this.palMain.Controls.Add(this.txtSplit);
            this.palMain.Controls.Add(this.cboRoom);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Name = "palMain";
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(252, 165);
            this.palMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palMain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(170, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(89, 135);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cboSplit
            // 
            this.cboSplit.BackColor = System.Drawing.Color.Transparent;
            this.cboSplit.HelpText = "";
            this.cboSplit.LabelText = "Split";
            this.cboSplit.Location = new System.Drawing.Point(7, 109);
            this.cboSplit.Name = "cboSplit";
            this.cboSplit.Size = new System.Drawing.Size(238, 20);
            this.cboSplit.TabIndex = 8;
            this.cboSplit.Text = "Split";
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.radRoom);
            this.grpOption.Controls.Add(this.radExists);
            this.grpOption.Controls.Add(this.radNew);
            this.grpOption.Location = new System.Drawing.Point(7, 7);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(238, 95);
            this.grpOption.TabIndex = 6;
            this.grpOption.Text = "Options";
            // 
            // radRoom
            // 
            this.radRoom.AutoSize = true;
            this.radRoom.HelpText = "";
            this.radRoom.Location = new System.Drawing.Point(14, 71);
            this.radRoom.Name = "radRoom";
            this.radRoom.Size = new System.Drawing.Size(53, 17);
            this.radRoom.TabIndex = 2;
            this.radRoom.TabStop = true;
            this.radRoom.Text = "Room";
            this.radRoom.UseVisualStyleBackColor = true;
            this.radRoom.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radExists
            // 
            this.radExists.AutoSize = true;
            this.radExists.HelpText = "";
            this.radExists.Location = new System.Drawing.Point(14, 48);
            this.radExists.Name = "radExists";
            this.radExists.Size = new System.Drawing.Size(68, 17);
            this.radExists.TabIndex = 1;
            this.radExists.TabStop = true;
            this.radExists.Text = "Exist split";
            this.radExists.UseVisualStyleBackColor = true;
            this.radExists.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radNew
            // 
            this.radNew.AutoSize = true;
            this.radNew.HelpText = "";
            this.radNew.Location = new System.Drawing.Point(14, 25);
            this.radNew.Name = "radNew";
            this.radNew.Size = new System.Drawing.Size(68, 17);
            this.radNew.TabIndex = 0;
            this.radNew.TabStop = true;
            this.radNew.Text = "New split";
            this.radNew.UseVisualStyleBackColor = true;
            this.radNew.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // txtSplit
            // 
            this.txtSplit.BackColor = System.Drawing.Color.Transparent;
            this.txtSplit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSplit.HelpText = "";
            this.txtSplit.LabelText = "Split";
            this.txtSplit.Location = new System.Drawing.Point(7, 109);
            this.txtSplit.Name = "txtSplit";
            this.txtSplit.Size = new System.Drawing.Size(238, 20);
            this.txtSplit.TabIndex = 7;
            this.txtSplit.Text = "Split";
            // 
            // cboRoom
            // 
            this.cboRoom.BackColor = System.Drawing.Color.Transparent;
            this.cboRoom.HelpText = "";
            this.cboRoom.LabelText = "Room";
            this.cboRoom.Location = new System.Drawing.Point(7, 109);
            this.cboRoom.Name = "cboRoom";
            this.cboRoom.Size = new System.Drawing.Size(238, 20);
            this.cboRoom.TabIndex = 3;
            this.cboRoom.Text = "Room";
            // 
            // FrmMove_Transaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 165);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMove_Transaction";
            this.Text = "Move transaction option";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).EndInit();
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
