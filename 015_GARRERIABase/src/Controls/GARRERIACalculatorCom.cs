using System.ComponentModel;
using DevExpress.XtraEditors;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a number editor that has a calculator drop-down (Calculator).
	/// </summary>
	public class GARRERIACalculatorCom : GARRERIAControl
	{
		private CalcEdit calculator;

		public GARRERIACalculatorCom()
		{
			calculator = new CalcEdit();
			calculator.Name = "Calculator";
			calculator.EnterMoveNextControl = true;
			calculator.EditValue = 0m;
			SetEditor(calculator);
		}

		[Browsable(false)]
		public CalcEdit Calculator
		{
			get { return calculator; }
		}
	}
}
