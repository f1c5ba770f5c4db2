// Members that Hr_Employee_Task_Assign reads and that no piece of the class declares.
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.SqlClient;
using GARRERIA.Global;
using Microsoft.Practices;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Web.UI;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using System.Web.Security;
using System.Collections.Generic;
using GARRERIA.Base;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.Xpo;
using DevExpress.Xpo.Logger;
using GARRERIA.ShareBusiness;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using GARRERIA.ShareBusiness.Zalo;
using GARRERIA.Base.Security;
using System.Web;
using System.Net.Mail;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.OfficeManagement;
using System.Runtime.CompilerServices;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public partial class Hr_Employee_Task_Assign
	{
		public const string Hr_Employee_Task_Assign_v1 = "Hr_Employee_Task_Assign_v1";
		public const string Hr_Employee_Task_Project_Sourerce = "Hr_Employee_Task_Project_Sourerce";
		public Hr_Employee_Task_Assign_Detail _Hr_Employee_Task_Assign_Detail;
		public Job_Tran_File_Attach _Job_Tran_File_Attach;
		public Job_Transaction _Job_Transaction;
		// Hr_Employee_Task_Assign.DeleteDetail.cs reads the Gantt object under this name: the one held in m_Hr_Employee_Task_Assign_Gantt.
		Hr_Employee_Task_Assign_Gantt _Hr_Employee_Task_Assign_Gantt { get { return m_Hr_Employee_Task_Assign_Gantt; } }
	}
}
