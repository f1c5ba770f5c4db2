/*
 * Declares public filter and context fields for an employee contract evaluation object based on
 * ObjectBase. Its constructor passes the base the main object and a name built from the HRM prefix
 * plus the class name, then runs the loading steps.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.EVALUATION;

namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_EmployeeContract_EvaluationNew: ObjectBase
	{
        public string listPrKey;
        public string Job_Tran_Id;
		public string Job_Tran_Status_Id;
		public string Contract_EvaluationType;
		public string Contract_Type_Id;
		public string Step_Employee_Id;
		public string Employee_Id;
		public bool isShowNew;
		public bool isManager;
		public string statusFilter;
		public int MinPoint;
		public int MaxPoint;
		public Hr_EmployeeContract_EvaluationNew(GARRERIAMain ftsmain, bool isempty):base(ftsmain, GlobalConsts._HRM_ + "Hr_EmployeeContract_EvaluationNew")
		{
			// LoadData runs only when isempty is false, while LoadFields runs in both cases and
			// comes after LoadData when both run.
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
	}		
}
