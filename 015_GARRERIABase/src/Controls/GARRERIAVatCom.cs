using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label, a VAT code box with its lookup (txtID, as in GARRERIANameIDCom) and the VAT
	/// amount (txtAmount). IdLeave and AmountLeave are raised when the user leaves either box.
	/// </summary>
	public class GARRERIAVatCom : GARRERIANameIDCom
	{
		private GARRERIANumericTextBox amountBox;
		private bool isAmountChanged;

		public event IdLeaveEventHandler IdLeave;
		public event AmountLeaveEventHandler AmountLeave;

		public GARRERIAVatCom()
		{
			txtName.Visible = false;
			txtID.Leave += delegate(object sender, EventArgs e) { if (IdLeave != null) IdLeave(this, e); };

			amountBox = new GARRERIANumericTextBox();
			amountBox.Name = "txtAmount";
			amountBox.Dock = DockStyle.Fill;
			amountBox.EditValueChanged += delegate { isAmountChanged = true; };
			amountBox.Leave += delegate(object sender, EventArgs e) { if (AmountLeave != null) AmountLeave(this, e); };
			this.Controls.Add(amountBox);
			amountBox.BringToFront();
		}

		[Browsable(false)]
		public GARRERIANumericTextBox txtAmount
		{
			get { return amountBox; }
		}

		[Browsable(false)]
		public bool IsIdChanged
		{
			get { return IsChanged; }
			set { IsChanged = value; }
		}

		[Browsable(false)]
		public bool IsAmountChanged
		{
			get { return isAmountChanged; }
			set { isAmountChanged = value; }
		}
	}
}
