/*
 * Holds one user record: uid, card number, password, pin, group, start and end time strings, name
 * and a super-authorize value. It can fill its pin, card number, password and name from a
 * data-bound row.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public class Pl_Users
    {
        public Pl_Users() { }

        public Pl_Users(int uid, string cardNo, int pin, string password, int group, string startTime, string endTime, string name, int superAuthorize)
        {
            Uid = uid;
            CardNo = cardNo;
            Pin = pin;
            Password = password;
            Group = group;
            StartTime = startTime;
            EndTime = endTime;
            Name = name;
            SuperAuthorize = superAuthorize;
        }
        /// <summary>
        /// Pin, Group, SuperAuthorize, Name and the time strings keep their defaults: 0 for the
        /// ints and null for the strings.
        /// </summary>
        public Pl_Users(int uid, string cardNo, string password)
        {
            Uid = uid;
            CardNo = cardNo;
            Password = password;
        }
        public int Uid { get; set; }
        public string CardNo { get; set; }
        public string Password { get; set; }
        public int Pin { get; set; }
        public int Group { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string Name { get; set; }
        public int SuperAuthorize { get; set; }
        /// <summary>
        /// Reads the "pin", "cardno", "password" and "name" columns. The name is passed through
        /// ConvertStringVNtoEN before it is stored. The other properties are left unchanged.
        /// </summary>
        public bool FromDataRow(System.Data.DataRowView dataRow)
        {
            // Fields are assigned in order, so a failure partway leaves the earlier ones set. The
            // exception is logged and true is still returned.
            try
            {
                Pin = System.Convert.ToInt32(dataRow["pin"]);
                CardNo = dataRow["cardno"].ToString();
                Password = dataRow["password"].ToString();
                Name = GARRERIA.Base.Utilities.Functions.ConvertStringVNtoEN(dataRow["name"].ToString());
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("GARRERIA.HRMBusiness.TimeKeeping.Sdk.Pl_Users.FromDataRow: ", ex);
            }
            return true;
        }
        public bool FromDataRow(System.Data.DataRow dataRow) => true;
    }
}
