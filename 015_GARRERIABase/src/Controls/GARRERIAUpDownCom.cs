using System.ComponentModel;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a spin editor (UpDown) limited to MinValue..MaxValue.
	/// </summary>
	public class GARRERIAUpDownCom : GARRERIAControl
	{
		private GARRERIASpinEdit upDown;

		public GARRERIAUpDownCom()
		{
			upDown = new GARRERIASpinEdit();
			upDown.Name = "UpDown";
			upDown.EnterMoveNextControl = true;
			upDown.Properties.IsFloatValue = false;
			SetEditor(upDown);
		}

		[Browsable(false)]
		public GARRERIASpinEdit UpDown
		{
			get { return upDown; }
		}

		public decimal MinValue
		{
			get { return upDown.Properties.MinValue; }
			set { upDown.Properties.MinValue = value; }
		}

		public decimal MaxValue
		{
			get { return upDown.Properties.MaxValue; }
			set { upDown.Properties.MaxValue = value; }
		}
	}
}
