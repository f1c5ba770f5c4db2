/*
 * Builds a record object on ObjectBase by passing the main object and a table info constant to the
 * base constructor, then loading data and fields.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Meeting_Room_Register : ObjectBase
    {
		public string BDH_Employee_Id;
		public bool isPrOrgFilter;

        public string statusRoom;



        public string Job_Tran_Id;

		public Ofm_Meeting_Room_Register(GARRERIAMain ftsmain) : base(ftsmain, GARRERIAConstant.TableInfos.Ofm_Meeting_Room_Register)
        {
            // Runs after the base constructor has received the table info, and before LoadFields.
            LoadData();
            LoadFields();
        }
    }
}
