/*
 * Holds the link between an employee and a Zalo user as four string properties with no checks. The
 * parameterless constructor leaves every value null until it is set.
 */
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Employee_Zalo_Info
    {
        public Employee_Zalo_Info() 
        { 

        }      
        private string _Employee_id;
        public string Employee_Id
        {
            get { return _Employee_id; }
            set { _Employee_id = value; }
        }
        private string _User_id_zalo;
        public string User_Id_Zalo
        {
            get { return _User_id_zalo; }
            set { _User_id_zalo = value; }
        }
        private string _Phone_number;
        public string Phone_Number
        {
            get { return _Phone_number; }
            set { _Phone_number = value; }
        }
        /// <summary>
        /// Customer_Id is stored alongside Employee_Id, and no rule here ties the two together.
        /// </summary>
        private string _Customer_id;
        public string Customer_Id
        {
            get { return _Customer_id; }
            set { _Customer_id = value; }
        }

       
        
    }
}
