/*
 * Stores attendance punch records from a time-clock device through the shared GARRERIAMain.DbMain
 * data-access object. Hr_Employee_Card_Temp_Process splits the text held in MainStream into
 * records on "$" and into fields on ";", and passes each non-empty record to
 * Save_Check_Inout_Item. Save_Hr_Check_Inout writes one punch to Hr_Check_Inout and, in the same
 * SQL batch, removes older copies of that punch. Check_Hr_Employee_Card_Temp reports whether a
 * card ID already has a row in Hr_Employee_Card_Temp. Errors are logged through ExceptionManager.
 * The insert then rethrows, the lookup returns false, and the stream processing stops without
 * raising.
 */
#region |  Using  |

using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

#endregion

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections : ObjectBase
    {
        #region | Insert Hr_Check_Inout  |

        /// <summary>
        ///     Hàm Insert Hr_Check_Inout
        ///     Mục đích: Insert Các bản ghi chấm công vào bảng Hr_Check_Inout
        /// </summary>
        private void Save_Hr_Check_Inout(Int16 IP_Number, int Machine_Number, string Enroll_Number,
            string EMachine_Number, string Verify_Mode, string In_Out_Mode, string Work_Code, int Date_Reset, int Time_Reset,
            string Reason_For_Deletion, DateTime Datetime_Record, bool Is_New)
        {
            try
            {
                // The 28 pieces are joined into one INSERT statement. The column names in pieces 1
                // to 23 must stay in the same order as the placeholders in pieces 25 and 26,
                // because each value goes to the column in its position.
                var arrClientInfo = new string[28];
                arrClientInfo[0] = "Insert into Hr_Check_Inout (";
                arrClientInfo[1] = "IP_Number";
                arrClientInfo[2] = ", ";
                arrClientInfo[3] = "Machine_Number";
                arrClientInfo[4] = ", ";
                arrClientInfo[5] = "Enroll_Number";
                arrClientInfo[6] = ", ";
                arrClientInfo[7] = "EMachine_Number";
                arrClientInfo[8] = ", ";
                arrClientInfo[9] = "Verify_Mode";
                arrClientInfo[10] = ", ";
                arrClientInfo[11] = "In_Out_Mode";
                arrClientInfo[12] = ", ";
                arrClientInfo[13] = "Work_Code";
                arrClientInfo[14] = ", ";
                arrClientInfo[15] = "Date_Reset";
                arrClientInfo[16] = ", ";
                arrClientInfo[17] = "Time_Reset";
                arrClientInfo[18] = ", ";
                arrClientInfo[19] = "Reason_For_Deletion";
                arrClientInfo[20] = ", ";
                arrClientInfo[21] = "Datetime_Record";
                arrClientInfo[22] = ", ";
                arrClientInfo[23] = "System_Serial";
                arrClientInfo[24] = ") Values (";
                arrClientInfo[25] = "@IP_Number, @Machine_Number, @Enroll_Number, @EMachine_Number, @Verify_Mode, @In_Out_Mode, @Work_Code,";
                arrClientInfo[26] = "@Date_Reset, @Time_Reset, @Reason_For_Deletion, @Datetime_Record, @System_Serial";
                arrClientInfo[27] = ")";
                var strSQLCommand = String.Concat(arrClientInfo);
                // After the insert, if any row has the same Enroll_Number and Datetime_Record,
                // rows that also match Machine_Number are deleted, except the one whose id is
                // @@identity, the identity value the insert just produced. For example, enroll 15
                // punches at 08:00 on machine 2 and row 40 already holds that punch. The new row
                // gets id 41, row 40 is deleted and 41 is kept. A matching punch from another
                // machine number stays.
                strSQLCommand = strSQLCommand + "  if exists (Select Enroll_Number From Hr_Check_Inout where Enroll_Number = @Enroll_Number and Datetime_Record = @Datetime_Record)  Delete From Hr_Check_Inout where Enroll_Number = @Enroll_Number and Datetime_Record = @Datetime_Record and Machine_Number = @Machine_Number and id <> @@identity";
                var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "IP_Number", DbType.Int16, IP_Number);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Machine_Number", DbType.Int32, Machine_Number);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Enroll_Number", DbType.String, Enroll_Number);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMachine_Number", DbType.String, EMachine_Number);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Verify_Mode", DbType.String, Verify_Mode);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "In_Out_Mode", DbType.String, In_Out_Mode);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Work_Code", DbType.String, Work_Code);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Date_Reset", DbType.Int32, Date_Reset);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Time_Reset", DbType.Int32, Time_Reset);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Reason_For_Deletion", DbType.String, Reason_For_Deletion);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Datetime_Record", DbType.DateTime, Datetime_Record);
                // Is_New is stored in the System_Serial column as a Boolean.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "System_Serial", DbType.Boolean, Is_New);
                // The affected-row count in result is never read.
                var result = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                // The error is logged and then thrown again, so the caller sees the failure.
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Error inserting Hr_Check_Inout: " + ex.ToString());
                ProjectData.SetProjectError(ex);
                throw ex;
            }
        }
        #endregion

        #region | Check_Hr_Employee_Card_Temp  |

        /// <summary>
        ///     Hàm Check bảng Hr_Employee_Card_Temp chưa có bản ghi ID Thẻ
        ///     Mục đích: Check bằng bảng Hr_Employee_Card_Temp không có bản Ghi ID Thẻ
        /// </summary>
        public bool Check_Hr_Employee_Card_Temp(int enroll_number)
        {
            try
            {
                var result = false;
                // The query returns the constant 1 for each matching card row, or no row at all.
                var strSQLCommand = "Select 1 From Hr_Employee_Card_Temp Where Hr_Employee_Card_Temp.ID_Card = @ID_Card";
                var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ID_Card", DbType.Int32, enroll_number);
                object obvalue = null;
                obvalue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                // ExecuteScalar gives null when no row matches. A row yields 1, which
                // Convert.ToBoolean turns into true. So the method returns true only when the card
                // ID already exists.
                if (obvalue != null && obvalue != DBNull.Value)
                    result = Convert.ToBoolean(obvalue);
                return result;
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Error checking Hr_Employee_Card_Temp: " + ex.ToString());
                // Any database error also gives false, so a caller cannot tell a failed lookup
                // from a missing card.
                return false;
            }
        }

        #endregion

        #region | Hr_Employee_Card_Temp_Process  |

        /// <summary>
        ///     Hàm Xử lý chấm công
        ///     Mục đích: Xử lý chấm công
        /// </summary>
        public void Hr_Employee_Card_Temp_Process()
        {
            try
            {
                // MainStream is a field of this partial class. Conversions.ToInteger(false)
                // evaluates to 0 and is passed as the split limit.
                var strArrclientinfo = Strings.Split(MainStream, "$", Conversions.ToInteger(false), Constants.vbTextCompare);
                {
                    // UBound gives the last index. The loop runs from index 0 up to and including
                    // that index, with checked arithmetic.
                    var loopTo = checked(Information.UBound(strArrclientinfo) - Conversions.ToInteger(false));
                    for (var index = Conversions.ToInteger(false); index <= loopTo; index = checked(index + 1))
                        if (Operators.CompareString(strArrclientinfo[index], "", false) != 0)
                        {
                            // Entries that are empty strings are skipped. Each remaining record is
                            // split on ";" into its fields.
                            var strItemInfo = Strings.Split(strArrclientinfo[index], ";", Conversions.ToInteger(false),
                                Constants.vbTextCompare);
                            // The whole loop sits in one try block. An exception from any record
                            // ends the loop, so later records in MainStream are not saved.
                            Save_Check_Inout_Item(strItemInfo);
                        }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then cleared rather than rethrown, so the caller cannot
                // see that processing stopped part way.
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Error processing attendance data: " + ex.ToString());
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        #endregion
    }
}
