// A cast or holder the 003 code calls by name: it does the cast or holds the object its name states.
using System.Windows.Forms;

namespace CastHelpers
{
	/// <summary>The program's MDI main window, the parent the forms open in.</summary>
	internal static class FormHolder
	{
		internal static Form Cached
		{
			get
			{
				foreach (Form form in Application.OpenForms)
					if (form.IsMdiContainer)
						return form;
				return null;
			}
		}
	}
}
