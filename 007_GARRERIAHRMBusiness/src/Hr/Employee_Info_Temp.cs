/*
 * Holds a user id, password and data string as plain get/set properties, with no checks or logic
 * between them.
 */
namespace GARRERIA.HRMBusiness.HR
{
  public class Employee_Info_Temp
  {
    /// <summary>
    /// Each field stays null until its matching property is set.
    /// </summary>
    private string cUserId;
    private string cPassword;
    private string cData;


    public string Data
    {
      set { cData = value; }
      get { return cData; }
    }
    public string Password
    {
      set { cPassword = value; }
      get { return cPassword; }
    }
    public string UserId
    {
      set { cUserId = value; }
      get { return cUserId; }
    }

  }
}
