using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class Rpt_Email_Rec_Determination
	{
		/// <summary>
		/// The template's GARRERIAMain, under the name the class reads its database through.
		/// </summary>
		private GARRERIAMain DBAccess
		{
			get { return GARRERIAMain; }
		}
	}
}
