using System.ComponentModel;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a picture (Picture), usually with the caption on top.
	/// </summary>
	public class GARRERIAPictureCom : GARRERIAControl
	{
		private GARRERIAPictureEdit picture;

		public GARRERIAPictureCom()
		{
			picture = new GARRERIAPictureEdit();
			picture.Name = "Picture";
			SetEditor(picture);
		}

		[Browsable(false)]
		public GARRERIAPictureEdit Picture
		{
			get { return picture; }
		}
	}
}
