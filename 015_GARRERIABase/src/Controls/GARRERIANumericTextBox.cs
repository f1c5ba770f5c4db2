using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Right-aligned number editor; EditValue is a decimal, shown with SetDecimalPlace places and
	/// kept within Min..Max when Max is above Min.
	/// </summary>
	public class GARRERIANumericTextBox : TextEdit
	{
		private decimal min;
		private decimal max;

		public GARRERIANumericTextBox()
		{
			this.EnterMoveNextControl = true;
			this.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.Properties.Mask.MaskType = MaskType.Numeric;
			SetDecimalPlace(0);
			this.EditValue = 0m;
			this.EditValueChanging += new ChangingEventHandler(NumericTextBox_EditValueChanging);
		}

		[DefaultValue(typeof(decimal), "0")]
		public decimal Min
		{
			get { return min; }
			set { min = value; }
		}

		[DefaultValue(typeof(decimal), "0")]
		public decimal Max
		{
			get { return max; }
			set { max = value; }
		}

		/// <summary>
		/// Shortcut for Properties.ReadOnly.
		/// </summary>
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return this.Properties.ReadOnly; }
			set { this.Properties.ReadOnly = value; }
		}

		/// <summary>
		/// Shows and edits the number with the given count of decimals and thousand separators.
		/// </summary>
		public void SetDecimalPlace(int decimalPlace)
		{
			string format = "n" + decimalPlace;
			this.Properties.Mask.EditMask = format;
			this.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.Properties.DisplayFormat.FormatType = FormatType.Numeric;
			this.Properties.DisplayFormat.FormatString = format;
		}

		private void NumericTextBox_EditValueChanging(object sender, ChangingEventArgs e)
		{
			if (max <= min || e.NewValue == null || e.NewValue is DBNull)
				return;
			decimal newValue;
			if (decimal.TryParse(Convert.ToString(e.NewValue), out newValue) && (newValue < min || newValue > max))
				e.Cancel = true;
		}
	}
}
