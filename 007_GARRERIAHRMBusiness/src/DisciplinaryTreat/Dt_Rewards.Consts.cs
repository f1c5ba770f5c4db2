// Members that Dt_Rewards reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	public partial class Dt_Rewards
	{
		public bool LoadOrder;
	}
}
