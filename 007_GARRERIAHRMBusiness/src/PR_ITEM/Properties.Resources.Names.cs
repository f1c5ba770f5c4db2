// The names that Pr_Item_Output_In_Out.cs reads from the part's resource class
// (GARRERIA.HRMBusiness.Properties.Resources, see Rendara/Properties.Resources.Names.cs). The part's
// resource file is not in the tree: the query texts read as empty; the two stored procedures
// (run with CommandType.StoredProcedure) read as their own names.
namespace GARRERIA.HRMBusiness.Properties
{
	internal partial class Resources
	{
		internal const string pr_item_output_in_out_select = "";
		internal const string pr_item_output_in_out_select_key = "";
		internal const string pr_item_output_in_out_check_add = "";
		internal const string pr_item_output_in_out_numjob = "";
		internal const string pr_item_output_in_out_updatecheck = "pr_item_output_in_out_updatecheck";
		internal const string PR_HR_CO_MAP_INFO_FOR_OUTPUT = "PR_HR_CO_MAP_INFO_FOR_OUTPUT";
	}
}
