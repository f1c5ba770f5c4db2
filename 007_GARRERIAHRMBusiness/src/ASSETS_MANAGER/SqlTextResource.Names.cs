// Names that Rpt_Assets_Purchase.cs, Rpt_Assets_Purchase_Reposne.cs read as SqlTextResource.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SqlTextResource
	{
		public const string GARRERIARpt_Assets_Purchase_Details = "GARRERIARpt_Assets_Purchase_Details";
		public const string GARRERIARpt_Assets_Purchase_Details_List = "GARRERIARpt_Assets_Purchase_Details_List";
		public const string GARRERIARpt_Assets_Purchase_Reponse_Details_Condition = "GARRERIARpt_Assets_Purchase_Reponse_Details_Condition";
		public const string GARRERIARpt_Assets_Purchase_Reponse_Details_forReport = "GARRERIARpt_Assets_Purchase_Reponse_Details_forReport";
		public const string GARRERIARpt_Assets_Purchase_Reponse_Details_forReport_List = "GARRERIARpt_Assets_Purchase_Reponse_Details_forReport_List";
		public const string GARRERIARpt_Assets_Purchase_Reponse_Select_All = "GARRERIARpt_Assets_Purchase_Reponse_Select_All";
		public const string GARRERIARpt_Assets_Purchase_Reponse_Select_List = "GARRERIARpt_Assets_Purchase_Reponse_Select_List";
		public const string GARRERIARpt_Assets_Purchase_Select_All = "GARRERIARpt_Assets_Purchase_Select_All";
		public const string GARRERIARpt_Assets_Purchase_Select_List = "GARRERIARpt_Assets_Purchase_Select_List";
	}
}
