// Members that Temp_Testing reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.OBDAVEL
{
	public partial class Temp_Testing
	{
		public string mGARRERIAExcludedFieldList;
	}
}
