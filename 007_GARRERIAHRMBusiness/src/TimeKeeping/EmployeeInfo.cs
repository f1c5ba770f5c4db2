/*
 * Plain data holder for one employee record: enrollment number, name, an integer manager flag,
 * manual password, card number, and fingerprint and face templates kept as strings.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class EmployeeInfo
    {
        public EmployeeInfo()
        {

        }
        public string EnrollNumber { get; set; }
        public string EmployeeName { get; set; }
        public int IsManager { get; set; }
        public string PasswordManual { get; set; }
        public string CardNumber { get; set; }
        public string FingerTemplate { get; set; }
        public string FaceTemplate { get; set; }
    }
}
