// Members that Mes_Material_Trans_Detail reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.MES
{
	public partial class Mes_Material_Trans_Detail
	{
		public string ListFields;
	}
}
