using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Digital
{
	public partial class Dg_Plan_Source
	{
		// Error_Log.InfoSendEmail: with isEmpty true no rows are read (it loads one record by key afterwards).
		public Dg_Plan_Source(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, GARRERIA.Global.TableName.Dg_Plan_Source)
		{
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}
	}
}
