/*
 * Public fields hold state for this ObjectBase subclass, whose constructor passes
 * "Hr_Organization" to the base, optionally calls LoadData, then always calls LoadFields.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Emp_Kpi_New : ObjectBase
    {
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Starts as an empty string, whereas Employee_Id and the other uninitialized string fields
        /// start as null.
        /// </summary>
        public string List_Employee_Id="";
        public string Employee_Id;
        public string Evaluation_Type;
        public bool isManager=false;
        public string Pr_Key;
        public bool isImport = false;
        public string key_copy;
        public bool isView_Copy;
        public string Employees_RelateTo;

        public string Job_Tran_Plan_Detail = "";
        public string Pr_Key_Plan_Detail = "";
        public string Job_Tran_Id = "";
        public string Pr_Organization_Id = "";
        public string Pr_Key_Candidates_Position = "";
        public string Job_Tran_Status_Id = "";
        public bool diff_cancel = false;
        public bool diff_approved = false;
        /// <summary>
        /// Both step values start at -1 until a caller sets them.
        /// </summary>
        public int IsShowByStep=-1;
        public int IsNotShowByStep = -1;

        /// <summary>
        /// NoDanhMuc is forwarded unchanged to ObjectBase; nothing else in this constructor reads
        /// it.
        /// </summary>
        public Hr_Emp_Kpi_New(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "Hr_Organization", NoDanhMuc)
        {
           
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
      
    }


}
