// Names that Job_RQ_Post.cs read as Int_Request_Closeout.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Int_Request_Closeout
	{
		public const string column_Int_Request_Closeout_OTCogy = "column_Int_Request_Closeout_OTCogy";
		public const string column_Int_Request_Closeout_Section = "column_Int_Request_Closeout_Section";
		public const string column_Int_Request_Closeout_building = "column_Int_Request_Closeout_building";
		public const string column_Int_Request_Closeout_co = "column_Int_Request_Closeout_co";
		public const string column_Int_Request_Closeout_deparetment = "column_Int_Request_Closeout_deparetment";
		public const string column_Int_Request_Closeout_id = "column_Int_Request_Closeout_id";
		public const string column_Int_Request_Closeout_line = "column_Int_Request_Closeout_line";
		public const string column_Int_Request_Closeout_num = "column_Int_Request_Closeout_num";
		public const string column_Int_Request_Closeout_plant = "column_Int_Request_Closeout_plant";
		public const string column_Int_Request_Closeout_position = "column_Int_Request_Closeout_position";
		public const string column_Int_Request_Closeout_post = "column_Int_Request_Closeout_post";
		public const string column_Int_Request_Closeout_strno = "column_Int_Request_Closeout_strno";
	}
}
