// Names that Hr_VM_Register.CheckBusinessRules.cs read as Hr_Vm_Register.X.Y.
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using GARRERIA.Tools;
using System.Data.SqlClient;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.TempHtml;
using DevExpress.XtraReports.UI;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.Base;
using GARRERIA.HRMBusiness.HR;
using Newtonsoft.Json;
namespace GARRERIA.HRMBusiness.VM
{
	public partial class Hr_Vm_Register
	{
		public const string TablenName = "TablenName";
		public string c17bf8dceebb46002f8bc93ad70dc5fb0;
		public Sys_SendMail cb95559af9d7067a0492dbe701b073801;
	}
}
