// System variable ids that Rpt_Billing.cs reads as SC.Consts.ServerVar.X (SC = GARRERIA.ShareBusiness.Systems),
// the same kind of ids as the "CLIENT_TEL" and "CLIENT_FAX" it reads by their names.
namespace GARRERIA.ShareBusiness.Systems
{
	internal static class Consts
	{
		internal static class ServerVar
		{
			public const string CLIENT_ADDRESS = "CLIENT_ADDRESS";
			public const string CLIENT_COUNTRY = "CLIENT_COUNTRY";
			public const string CLIENT_SLOGAN = "CLIENT_SLOGAN";
			public const string SUB_CLIENT_FNAME = "SUB_CLIENT_FNAME";
		}
	}
}
