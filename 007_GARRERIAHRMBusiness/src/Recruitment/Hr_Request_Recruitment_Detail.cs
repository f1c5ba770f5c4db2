using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
	/// <summary>
	/// The detail lines of a recruitment request, which Hr_Request_Recruitment_Manager builds on its
	/// DataSet after the header (Hr_Request_Recruitment) and keeps in its ObjectList; the rows are the
	/// table Hr_Request_Recruitment_Detail.
	/// </summary>
	public class Hr_Request_Recruitment_Detail : ObjectBase
	{
		public Hr_Request_Recruitment_Detail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Hr_Request_Recruitment_Detail")
		{
			this.LoadFields();
		}
	}
}
