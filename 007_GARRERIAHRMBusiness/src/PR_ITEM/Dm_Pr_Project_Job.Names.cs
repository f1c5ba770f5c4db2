// Column names that FrmDm_Pr_Project_Job_EditDetail.Designer.cs (008) binds its editors to as Dm_Pr_Project_Job.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
	public partial class Dm_Pr_Project_Job
	{
		public const string Project_Job_Name = "Project_Job_Name";
		public const string Project_Job_NameE = "Project_Job_NameE";
		public const string Project_Job_NameJ = "Project_Job_NameJ";
		public const string _Description = "_Description";
		public const string RegionType = "RegionType";
		public const string Arrange = "Arrange";
		public const string Remark = "Remark";
		public const string IsActive = "IsActive";
	}
}
