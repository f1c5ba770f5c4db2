using System.ComponentModel;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a number editor (NumericTextBox) limited to Min..Max.
	/// </summary>
	public class GARRERIANumericCom : GARRERIAControl
	{
		private GARRERIANumericTextBox numericTextBox;

		public GARRERIANumericCom()
		{
			numericTextBox = new GARRERIANumericTextBox();
			numericTextBox.Name = "NumericTextBox";
			SetEditor(numericTextBox);
		}

		[Browsable(false)]
		public GARRERIANumericTextBox NumericTextBox
		{
			get { return numericTextBox; }
		}

		public decimal Min
		{
			get { return numericTextBox.Min; }
			set { numericTextBox.Min = value; }
		}

		public decimal Max
		{
			get { return numericTextBox.Max; }
			set { numericTextBox.Max = value; }
		}

		public void SetDecimalPlace(int decimalPlace)
		{
			numericTextBox.SetDecimalPlace(decimalPlace);
		}
	}
}
