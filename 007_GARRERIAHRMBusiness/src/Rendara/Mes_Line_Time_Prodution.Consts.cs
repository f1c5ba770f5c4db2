// Members that Mes_Line_Time_Prodution reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.Rendara
{
	public partial class Mes_Line_Time_Prodution
	{
		public int Id;
	}
}
