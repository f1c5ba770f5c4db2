// Names that Rpt_Evaluation_Plan_Org.cs read as FILE_FOLDER.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class FILE_FOLDER
	{
		public const string FILE_FTP_STORE_IMAGES_DEFAULT = "FILE_FTP_STORE_IMAGES_DEFAULT";
		public const string IMAGE_URL_TEMPLATE = "IMAGE_URL_TEMPLATE";
	}
}
