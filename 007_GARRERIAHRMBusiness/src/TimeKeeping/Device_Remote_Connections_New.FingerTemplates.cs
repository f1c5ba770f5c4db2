/*
 * Reads and writes fingerprint templates in HR_Employee_FingerTemp, keyed by enroll number and
 * finger number. Each method builds SQL text whose placeholders come from BuildParameterName,
 * binds the values through DbMain, and runs the command. Any exception is logged through
 * ExceptionManager and swallowed. Callers therefore get no error signal: the insert and update
 * return nothing, and the existence check returns false.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        #region INSERT/UPDATE

        /// <summary>
        /// Adds one template row for a device, enroll number and finger, stamped with the given
        /// date and update flag.
        /// </summary>
        private static void InsertHrEmployeeFingerTemp(GARRERIAMain garreriaMain, int device_id, int enroll_number, string finger_template, int finger_no, DateTime date_add, bool is_update)
        {
            try
            {
                string sql = "insert into HR_Employee_FingerTemp(Id, Device_Id, Enroll_Number, Finger_Template, Finger_No, Date_Add, Is_Update)";
                sql = sql + " values(" + garreriaMain.BuildParameterName("@Id")
                          + ", " + garreriaMain.BuildParameterName("@Device_Id")
                          + ", " + garreriaMain.BuildParameterName("@Enroll_Number")
                          + ", " + garreriaMain.BuildParameterName("@Finger_Template")
                          + ", " + garreriaMain.BuildParameterName("@Finger_No")
                          + ", " + garreriaMain.BuildParameterName("@Date_Add")
                          + ", " + garreriaMain.BuildParameterName("@Is_Update")
                          + ")";

                DbCommand comand1 = garreriaMain.DbMain.GetSqlStringCommand(sql);

                // The key is generated here on each call, so nothing stops a second row for the
                // same enroll number and finger.
                garreriaMain.DbMain.AddInParameter(comand1, "@Id", DbType.Guid, Guid.NewGuid());
                garreriaMain.DbMain.AddInParameter(comand1, "@Device_Id", DbType.Int32, device_id);
                garreriaMain.DbMain.AddInParameter(comand1, "@Enroll_Number", DbType.Int32, enroll_number);
                garreriaMain.DbMain.AddInParameter(comand1, "@Finger_Template", DbType.String, finger_template);
                garreriaMain.DbMain.AddInParameter(comand1, "@Finger_No", DbType.Int32, finger_no);
                garreriaMain.DbMain.AddInParameter(comand1, "@Date_Add", DbType.DateTime, date_add);
                garreriaMain.DbMain.AddInParameter(comand1, "@Is_Update", DbType.Boolean, is_update);
                // The affected-row count is not used, so the caller cannot tell whether the insert
                // took place.
                int ret2 = garreriaMain.DbMain.ExecuteNonQuery(comand1);
            }
            catch (Exception ex)
            {

                // The method tag is joined directly to the exception text, with no separator
                // between them.
                garreriaMain.ExceptionManager.LogError("HR5xx.Collect.InsertEmployeeFingerTemp" + ex.ToString());

            }
        }

        #endregion

        #region SELECT

        #region SELECT ENROLL

        /// <summary>
        /// Overwrites the device, template, date and update flag of rows matching both the enroll
        /// number and the finger number. The device is not part of the match, so a template read
        /// from another device takes over the row. When no row matches, nothing changes and no
        /// error is raised.
        /// </summary>
        public static void UpdateHrEmployeeFingerTemp(GARRERIAMain garreriaMain, int device_id, int enroll_number, string finger_template, int finger_no, DateTime date_add,bool is_update)
        {
            try
            {
                string sql = "update HR_Employee_FingerTemp set Device_Id = " + garreriaMain.BuildParameterName("@Device_Id")
                           + ", Finger_Template = " + garreriaMain.BuildParameterName("@Finger_Template")
                           + ", Date_Add = " + garreriaMain.BuildParameterName("@Date_Add")
                           + ", Is_Update = " + garreriaMain.BuildParameterName("@Is_Update");
                // Every row with this enroll and finger pair is updated, so duplicates all receive
                // the same template.
                sql = sql + " where Enroll_Number = " + garreriaMain.BuildParameterName("@Enroll_Number")
                          + " and Finger_No = " + garreriaMain.BuildParameterName("@Finger_No");


                DbCommand comand1 = garreriaMain.DbMain.GetSqlStringCommand(sql);



                garreriaMain.DbMain.AddInParameter(comand1, "@Device_Id", DbType.Int32, device_id);
                garreriaMain.DbMain.AddInParameter(comand1, "@Enroll_Number", DbType.Int32, enroll_number);
                garreriaMain.DbMain.AddInParameter(comand1, "@Finger_Template", DbType.String, finger_template);
                garreriaMain.DbMain.AddInParameter(comand1, "@Finger_No", DbType.Int32, finger_no);
                garreriaMain.DbMain.AddInParameter(comand1, "@Date_Add", DbType.DateTime, date_add);
                garreriaMain.DbMain.AddInParameter(comand1, "@Is_Update", DbType.Boolean , is_update);
                // As with the insert, the row count is discarded, and an update that matched zero
                // rows looks the same as one that succeeded.
                int ret2 = garreriaMain.DbMain.ExecuteNonQuery(comand1);
            }

            catch (Exception ex)
            {

                garreriaMain.ExceptionManager.LogError("HR5xx.Collect.UpdateEmployeeFingerTemp" + ex.ToString());

            }
        }


        /// <summary>
        /// Reports whether a stored template exists for an enroll number and finger. It returns
        /// true only when the row count is exactly one.
        /// </summary>
        private static bool OnBioMater(GARRERIAMain garreriaMain, int enroll_number, int finger_no)
            {
                try
                {


                    bool ret = false;

                    string sql = "select count(*) from HR_Employee_FingerTemp where Enroll_Number = @Enroll_Number and Finger_No = "
                                 + garreriaMain.BuildParameterName("@Finger_No");
                    DbCommand comand1 = garreriaMain.DbMain.GetSqlStringCommand(sql);
                    garreriaMain.DbMain.AddInParameter(comand1, "@Enroll_Number", DbType.Int32, enroll_number);
                    garreriaMain.DbMain.AddInParameter(comand1, "@Finger_No", DbType.Int32, finger_no);
                    object ret2 = garreriaMain.DbMain.ExecuteScalar(comand1);
                    // A null or DBNull scalar leaves the result at false.
                    if (ret2 != null)
                    {
                        if (ret2 != DBNull.Value)
                        {
                            // The count is compared with 1 exactly. A count of 0 gives false, 1
                            // gives true, and 2 duplicate rows also give false.
                            ret = (GARRERIA.Base.Utilities.Functions.ToInt32(ret2.ToString()) == 1);


                        }
                    }

                    return ret;

                }
                catch (Exception ex)
                {

                    garreriaMain.ExceptionManager.LogError("SQLHelper.OnOrOffBioMater" + ex.ToString());

                    // A failed query returns false, the same answer as finding no template, so the
                    // two cases look alike to the caller.
                    return false;
                }
            }

        #endregion


        #endregion
    }
}
