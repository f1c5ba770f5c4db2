/*
 * Holds an employee's id, name and electronic signature data as raw bytes.
 */
namespace GARRERIA.Base.Web
{
    public class Employee_Profile_Sign
    {

        public string Employee_Id { get; set; }
        public string Employee_Name { get; set; }
        public byte[] Employee_Esign { get; set; }
        
    }
}
