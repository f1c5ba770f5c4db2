using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a rate in percent (txtPercent) and the amount it gives (txtAmount).
	/// PercentLeave and AmountLeave are raised when the user leaves either box; IsPercentChanged
	/// and IsAmountChanged tell which one was changed.
	/// </summary>
	public class GARRERIAPercentCom : GARRERIAControl
	{
		private GARRERIANumericTextBox percentBox;
		private GARRERIANumericTextBox amountBox;
		private bool isAmountChanged;

		public event PercentLeaveEventHandler PercentLeave;
		public event AmountLeaveEventHandler AmountLeave;

		public GARRERIAPercentCom()
		{
			percentBox = new GARRERIANumericTextBox();
			percentBox.Name = "txtPercent";
			percentBox.Max = 100;
			SetEditor(percentBox);
			percentBox.Dock = DockStyle.Left;
			percentBox.Width = 50;
			percentBox.Leave += delegate(object sender, EventArgs e) { if (PercentLeave != null) PercentLeave(this, e); };

			amountBox = new GARRERIANumericTextBox();
			amountBox.Name = "txtAmount";
			amountBox.Dock = DockStyle.Fill;
			amountBox.EditValueChanged += delegate { isAmountChanged = true; };
			amountBox.Leave += delegate(object sender, EventArgs e) { if (AmountLeave != null) AmountLeave(this, e); };
			this.Controls.Add(amountBox);
			amountBox.BringToFront();
		}

		[Browsable(false)]
		public GARRERIANumericTextBox txtPercent
		{
			get { return percentBox; }
		}

		[Browsable(false)]
		public GARRERIANumericTextBox txtAmount
		{
			get { return amountBox; }
		}

		[Browsable(false)]
		public bool IsPercentChanged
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

		public void SetDecimalPlacePercent(int decimalPlace)
		{
			percentBox.SetDecimalPlace(decimalPlace);
		}

		public void SetDecimalPlace(int decimalPlace)
		{
			amountBox.SetDecimalPlace(decimalPlace);
		}
	}
}
