using System.ComponentModel;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a number the user can read but not edit (a computed total).
	/// </summary>
	public class GARRERIAReadOnlyNumericCom : GARRERIAControl
	{
		private GARRERIANumericTextBox numericTextBox;

		public GARRERIAReadOnlyNumericCom()
		{
			numericTextBox = new GARRERIANumericTextBox();
			numericTextBox.Name = "NumericTextBox";
			numericTextBox.Properties.ReadOnly = true;
			numericTextBox.TabStop = false;
			SetEditor(numericTextBox);
		}

		[Browsable(false)]
		public GARRERIANumericTextBox NumericTextBox
		{
			get { return numericTextBox; }
		}

		public void SetDecimalPlace(int decimalPlace)
		{
			numericTextBox.SetDecimalPlace(decimalPlace);
		}
	}
}
