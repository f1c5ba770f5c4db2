// Members that Rpt_Emai_Hr_Plan_OT_Item reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class Rpt_Emai_Hr_Plan_OT_Item
	{
		System.Data.Common.DbCommand emptyDbCommand;
	}
}
