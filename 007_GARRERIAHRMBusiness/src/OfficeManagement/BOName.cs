// The table names that Ofm_Catering_Register.cs reads as new BOName().X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal class BOName
	{
		internal string OFM_CATERING_REGISTER
		{
			get { return "OFM_CATERING_REGISTER"; }
		}
	}
}
