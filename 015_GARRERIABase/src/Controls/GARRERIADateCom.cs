using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a date editor (DateTime). DateChanged is raised when the date changes.
	/// </summary>
	public class GARRERIADateCom : GARRERIAControl
	{
		private GARRERIADateEdit dateTime;

		public event EventHandler DateChanged;

		public GARRERIADateCom()
		{
			dateTime = new GARRERIADateEdit();
			dateTime.Name = "DateTime";
			dateTime.Properties.Mask.EditMask = "dd/MM/yyyy";
			dateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			SetEditor(dateTime);
		}

		[Browsable(false)]
		public GARRERIADateEdit DateTime
		{
			get { return dateTime; }
		}

		/// <summary>
		/// Whether the date may be cleared.
		/// </summary>
		[DefaultValue(false)]
		public bool AllowNull
		{
			get { return dateTime.Properties.AllowNullInput == DefaultBoolean.True; }
			set { dateTime.Properties.AllowNullInput = value ? DefaultBoolean.True : DefaultBoolean.False; }
		}

		protected override void OnEditValueChanged(EventArgs e)
		{
			if (DateChanged != null)
				DateChanged(this, e);
		}
	}
}
