// Members that Job_Tran_Email reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Tran_Email
	{
		public int Attachment_IsImage;
		public int IsremoveFile;
	}
}
