using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
	/// <summary>
	/// The template Error_Log.InfoSendEmail holds before the Job_Tran code picks the real one: no table and no content.
	/// </summary>
	public class EmptyHtml : TemplateHtm
	{
		public EmptyHtml() : base(null, string.Empty)
		{
		}
	}
}
