// Names that Dm_Evaluation_Org_Rate.cs read as Dm_Evaluation_Org_Rate.X.Y.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Dm_Evaluation_Org_Rate
	{
		/// <summary>The table of the class; read where ObjectBase's TableName property cannot be (the base constructor call).</summary>
		public new const string TableName = "Dm_Evaluation_Org_Rate";
		public const string Den_Ngay = "Den_Ngay";
		public const string Evaluation_Type_Id = "Evaluation_Type_Id";
		public const string Ghi_Chu = "Ghi_Chu";
		public const string Org_Rate_ID = "Org_Rate_ID";
		public const string Org_Rate_Name = "Org_Rate_Name";
		public const string Status_Id = "Status_Id";
		public const string Thu_Tu = "Thu_Tu";
		public const string Tu_Ngay = "Tu_Ngay";
	}
}
