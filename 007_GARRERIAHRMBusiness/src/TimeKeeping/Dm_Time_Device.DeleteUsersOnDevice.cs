/*
 * Removes employees' enrollment data from time-clock terminals through the shared Device object.
 * DeleteAllEmloyeeOnDevice walks the Dm_Time_Device_Sub rows in the DataSet and deletes templates
 * and enroll data for every row or for one enroll number. DeleteUserOnDevice looks up a device
 * row, connects over TCP and deletes one user id. Both disable the terminal around the deletion
 * and re-enable it afterwards, and both show exceptions in a message box.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device : ObjectBase
    {
        #region "Dm_Time_Device Maintenance Procedures"


        /// <summary>
        /// An enroll_number of -1 processes every sub row. Any other value stops after the first
        /// row whose enroll_number matches, so later duplicates are left untouched.
        /// </summary>
        public void DeleteAllEmloyeeOnDevice(int device_id, int enroll_number, DelFingerType DelType)
        {

            try
            {
                DataTable oData = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Time_Device_Sub", "Dm_Time_Device");
                bool Result;

                // The terminal is disabled before deleting and re-enabled afterwards. If an
                // exception is thrown in between, the catch shows the message and re-enables
                // the terminal.
                Result = Device.EnableDevice(device_id, false);

                for (int i = 0; i < DataSet.Tables["Dm_Time_Device_Sub"].Rows.Count; i++)
                {
                    DataRow oRow = DataSet.Tables["Dm_Time_Device_Sub"].Rows[i];

                    if (enroll_number == -1 || enroll_number == Convert.ToInt32(oRow["enroll_number"]))
                    {
                        if (oRow["Password"].ToString() != "")
                        {
                            int Uid = 1;

                            // Template ids step by 20 from 1 while they stay below the count of
                            // tab-separated parts in Password. For example, 25 parts gives calls
                            // with Uid 1 and 21.
                            while (Uid < oRow["Password"].ToString().Split(new char[] { '\t' }).Length)
                            {
                                Result = Device.SSR_DelUserTmp(device_id, oRow["enroll_number"].ToString(), Uid);
                                Uid += 20;
                            }

                        }

                        Result = Device.SSR_DeleteEnrollData(device_id, oRow["enroll_number"].ToString(), Convert.ToInt32(DelType));


                        if (enroll_number != -1)
                            break;
                    }

                }

                Result = Device.EnableDevice(device_id, true);


            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                Device.EnableDevice(device_id, true);
            }
        }


        public bool DeleteUserOnDevice(int device_id, string userid, DelFingerType DelType)
        {


            try
            {
                // Find searches by the table's primary key. A device id with no row returns false
                // without contacting any terminal.
                DataRow oRow = DataTable.Rows.Find(device_id);

                if (oRow == null)
                    return false;

                string ip_address = oRow["Ip_address"].ToString();
                int ip_port = Convert.ToInt32(oRow["Ip_port"]);
                int Com_id = Convert.ToInt32(oRow["Com_id"]);



                // Only TCP devices are handled. Other connect types, or a failed connection, fall
                // through to return false.
                if (oRow["Connect_type"].ToString() == Dm_Connect_Type_List.TCP)
                {
                    if (ConnectToDevice(ip_address, ip_port, Com_id) == true)
                    {
                        bool Result;
                        Result = Device.EnableDevice(device_id, false);
                        bool Deleted = Device.SSR_DeleteEnrollData(device_id, userid, Convert.ToInt32(DelType));
                        Result = Device.EnableDevice(device_id, true);

                        // Returns the result of the delete call, not of the re-enable call.
                        return Deleted;
                    }

                }
                return false;




            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }




        }





        #endregion

    }



}
