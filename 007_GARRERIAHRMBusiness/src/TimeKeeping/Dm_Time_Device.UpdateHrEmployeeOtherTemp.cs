/*
 * Pulls the user list for one attendance device into the in-memory employee temp table, inserting
 * users not yet present and rewriting rows whose device data has changed. It loads that table into
 * the shared DataSet and keys it by time-attendance code, then locks the device with
 * EnableDevice(false) while it reads. Two branches handle two device families. Arithmetic_9
 * devices report numeric enroll numbers, while other devices report string user IDs through the
 * SSR calls. Fingerprint and face data are gathered per user and compared with the stored row.
 * Every exit after the lock re-enables the device and disconnects, and nothing is saved to the
 * database here.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device : ObjectBase
    {
        public DataTable UpdateHrEmployeeOtherTemp(int device_id)
        {
            try
            {
                // Rows.Find needs a primary key on this object's device table. An unknown
                // device_id returns null before the device is touched, the same value the error
                // path returns.
                DataRow oDev = DataTable.Rows.Find(device_id);
                if (oDev == null)
                    return null;

                string tableName = GARRERIACodeTableName.HR_EMPLOYEE_TEMP;
                // Loads the temp rows into the shared DataSet, and the next line takes the table
                // back from the DataSet by name, so later lookups and inserts work on that copy.
                DataTable EmployeeTemp_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIATableName.HR_EMPLOYEE_TEMP, tableName);
                DataTable EmployeeNotPermission_table = DataSet.Tables[GARRERIATableName.HR_EMPLOYEE_TEMP];
                // Keys the temp table by time-attendance code so that the Rows.Find calls below
                // can match device users to existing rows.
                EmployeeNotPermission_table.PrimaryKey = new DataColumn[] { DataSet.Tables[GARRERIATableName.HR_EMPLOYEE_TEMP].Columns[EmployeeTemp.EMPLOYEE_TIMEATTENDANCE_CODE] };

                // Locks the device against use while users are read. Both the normal path and the
                // catch block unlock it again.
                bool bl_Enable_Device = Device.EnableDevice(device_id, false);

                // One server timestamp is taken up front and shared by every row written during
                // this pass.
                DateTime dtDate = Functions.GetDateTimeServer(GARRERIAMain);

                string sUser_ID = "";
                int iEnrollNumber = 0, iPrivilege = 0, iLength = 0;
                string sName = "";
                string strpassword = "";
                string idcard = "";
                string vcTemplateData = "";
                string sTemplateData = "";
                string sBioPhoto = "";
                bool enabledflag = false;
                int iFlag = 0;

                // These flags come from the device row. A DBNull value makes Convert.ToBoolean
                // throw, which lands in the catch block.
                bool enabledTemplate = Convert.ToBoolean(oDev[Dm_Devices.IS_GET_TEMPLATE]);
                bool enabledBioPhoto = Convert.ToBoolean(oDev[Dm_Devices.IS_GET_PHOTO]);
                // Arithmetic_9 devices are read through numeric enroll numbers, and all other
                // types through the SSR string user IDs in the else branch.
                if (oDev[Dm_Devices.DEVICE_TYPE].ToString() == Device_Type.Arithmetic_9)
                {
                    while (Device.GetAllUserInfo(device_id, //the number of machine
                                                ref iEnrollNumber, //the index of login account
                                                ref sName, //user name
                                                ref strpassword, //user password
                                                ref iPrivilege, //user privilege
                                                ref enabledflag //enabled flag
                                            ))
                    {
                        if (iEnrollNumber > 0)                                                   // Nếu là 1 nhân viên HỢP LỆ
                        {
                            // Reads the card number of the user just returned by GetAllUserInfo.
                            bool bl_Idcard = Device.GetStrCardNumber(out idcard);
                            // Clears the per-user accumulators so one user's templates, photo or
                            // length cannot carry over to the next.
                            sTemplateData = "";
                            sBioPhoto = "";
                            iLength = 0;
                            if (enabledTemplate)
                            {
                                // Tries finger slots 6 through 12. A failed call skips that slot.
                                // A successful call that returns empty data ends the scan, so
                                // later slots are not read.
                                for (int moreCount = 6; moreCount <= 12; ++moreCount)
                                {
                                    if (Device.GetUserTmpExStr(device_id,
                                                              iEnrollNumber.ToString(),     //ID number
                                                              moreCount, 		//Finger number (0 - 12) or Face (ID: 50)
                                                              out iFlag,  //Finger verifying flag, 0 -- Human cheating fingerprint, 1 -- fingerprint,  3 -- password
                                                               out vcTemplateData,  //Returned finger template characters, the length is 16 KB
                                                              out iLength		//The length of template data
                                                          ))
                                    {
                                        if (string.IsNullOrEmpty(vcTemplateData))
                                            break;

                                        // Each template is stored as its slot number, then the
                                        // template text, then "|". For example, slot 6 with "AB"
                                        // and slot 7 with "CD" give "6AB|7CD|".
                                        sTemplateData = sTemplateData + moreCount + vcTemplateData + "|";
                                    }
                                }
                            }

                            if (enabledBioPhoto)
                            {
                                // Face data is read from slot 50 into sBioPhoto. When the photo
                                // flag is off, sBioPhoto stays empty and is still compared and
                                // stored.
                                bool bl_Face = Device.GetUserFaceStr(device_id, iEnrollNumber.ToString(), 50, ref sBioPhoto, ref iLength);
                            }

                            DataRowCollection oColl = DataSet.Tables[GARRERIATableName.HR_EMPLOYEE_TEMP].Rows;
                            // Looks up the row by enroll number through the key set earlier. A
                            // miss means a user this table has not seen yet.
                            DataRow row = oColl.Find(new object[] { iEnrollNumber });

                            if (row != null)
                            {
                                // Only name, card, password, template and photo are compared, so a
                                // change to privilege alone does not rewrite the row.
                                if (!row[Dm_Devices.NAME].ToString().Equals(sName) ||
                                  !row[Dm_Devices.USER_ID_CARD].ToString().Equals(idcard) ||
                                  !row[Dm_Devices.FINGER_TEMPLATE_0].ToString().Equals(strpassword) ||
                                  !row[Dm_Devices.USER_TEMPLATE_DATA].ToString().Equals(sTemplateData) ||
                                      !row[Dm_Devices.BIO_PHOTO].ToString().Equals(sBioPhoto)
                                        )  // co thay doi du lieu -> sua lai day du.
                                {
                                    // When any compared field differs, the row is overwritten in
                                    // full, including the owning device and the shared timestamp.
                                    row[Dm_Devices.NAME] = sName;
                                    row[Dm_Devices.USER_ID_CARD] = idcard;
                                    row[Dm_Devices.FINGER_TEMPLATE_0] = strpassword;
                                    row[Dm_Devices.AUTHORITY] = iPrivilege;
                                    row[Dm_Devices.DEVICE_ID] = device_id;
                                    row[Dm_Devices.USER_TEMPLATE_DATA] = sTemplateData;
                                    row[Dm_Devices.BIO_PHOTO] = sBioPhoto;
                                    row[Dm_Devices.UPDATED_DATE] = dtDate;
                                    row.EndEdit();
                                }
                            }
                            else
                            {
                                // New users get an empty HR employee id, a time-attendance flag of
                                // 1 and a fresh GUID as record id.
                                DataRow newrow = DataSet.Tables[GARRERIATableName.HR_EMPLOYEE_TEMP].NewRow();
                                newrow[EmployeeTemp.EMPLOYEE_TIMEATTENDANCE_CODE] = iEnrollNumber;
                                newrow[Dm_Devices.HR_EMPLOYEE_ID] = "";
                                newrow[Dm_Devices.NAME] = sName;
                                newrow[Dm_Devices.USER_ID_CARD] = idcard;
                                newrow[Dm_Devices.FINGER_TEMPLATE_0] = strpassword;
                                newrow[Dm_Devices.DEVICE_ID] = device_id;
                                newrow[Dm_Devices.USER_TEMPLATE_DATA] = sTemplateData;
                                newrow[Dm_Devices.BIO_PHOTO] = sBioPhoto;
                                newrow[Dm_Devices.AUTHORITY] = iPrivilege;
                                newrow[Dm_Devices.UPDATED_DATE] = dtDate;
                                newrow[Dm_Devices.CODE_TIMEATTENDANCE] = 1;
                                newrow[Dm_Devices.RECORD_ID] = System.Guid.NewGuid();
                                // The row is only added in memory. The caller receives it as a
                                // pending addition in the returned table.
                                DataSet.Tables[GARRERIATableName.HR_EMPLOYEE_TEMP].Rows.Add(newrow);
                            }
                        }
                    }
                }
                else
                {
                    // Both bulk reads run before the SSR loop, which then walks the loaded users
                    // one at a time. Their results are not checked.
                    bool blRe = Device.ReadAllUserID(device_id);
                    bool blup = Device.ReadAllTemplate(device_id);
                    while (Device.SSR_GetAllUserInfo(device_id, //machine number
                                       out sUser_ID,    //pointer to the user id
                                       out sName,//pointer to the user name
                                       out strpassword,      //pointer to the password
                                       out iPrivilege,//pointer to the user privilege
                                       out enabledflag)) // pointer to the enabled flag
                    {
                        // Reads the card number of the user just returned by SSR_GetAllUserInfo.
                        bool bl_Idcard = Device.GetStrCardNumber(out idcard);
                        sTemplateData = "";
                        sBioPhoto = "";
                        iLength = 0;
                        // Tries three finger slots, 0, 6 and 12. Unlike the Arithmetic_9 branch,
                        // an empty template is skipped and the loop moves on. Face data is not
                        // read on this branch, so sBioPhoto stays empty.
                        for (int moreCount = 0; moreCount <= 12; moreCount += 6)
                        {
                            if (Device.GetUserTmpExStr(device_id,
                                              sUser_ID,     //ID number
                                              moreCount, 		//Finger number (0 - 12) or Face (ID: 50)
                                              out iFlag,  //Finger verifying flag, 0 -- Human cheating fingerprint, 1 -- fingerprint,  3 -- password
                                               out vcTemplateData,  //Returned finger template characters, the length is 16 KB
                                              out iLength		//The length of template data
                                          ))
                            {
                                if (!string.IsNullOrEmpty(vcTemplateData))
                                {
                                    sTemplateData = sTemplateData + moreCount + vcTemplateData + "|";
                                }
                            }
                            // The lookup and row write sit inside the slot loop, so they run after
                            // each of the three slots. A new user is inserted on the first pass
                            // and compared against on later passes, and the row ends up holding
                            // the string built through slot 12.
                            DataRowCollection oColl = DataSet.Tables[GARRERIATableName.HR_EMPLOYEE_TEMP].Rows;
                            // The key here is the string user id, while the Arithmetic_9 branch
                            // looks up an integer enroll number.
                            DataRow row = oColl.Find(new object[] { sUser_ID });
                            if (row != null)
                            {
                                if (!row[Dm_Devices.NAME].ToString().Equals(sName) ||
                                   !row[Dm_Devices.USER_ID_CARD].ToString().Equals(idcard) ||
                                   !row[Dm_Devices.FINGER_TEMPLATE_0].ToString().Equals(strpassword) ||
                                   !row[Dm_Devices.USER_TEMPLATE_DATA].ToString().Equals(sTemplateData) ||
                                    !row[Dm_Devices.BIO_PHOTO].ToString().Equals(sBioPhoto)
                                        )  // co thay doi du lieu -> sua lai day du.
                                {
                                    row[Dm_Devices.NAME] = sName;
                                    row[Dm_Devices.USER_ID_CARD] = idcard;
                                    row[Dm_Devices.FINGER_TEMPLATE_0] = strpassword;
                                    row[Dm_Devices.AUTHORITY] = iPrivilege;
                                    row[Dm_Devices.DEVICE_ID] = device_id;
                                    row[Dm_Devices.USER_TEMPLATE_DATA] = sTemplateData;
                                    row[Dm_Devices.BIO_PHOTO] = sBioPhoto;
                                    row[Dm_Devices.UPDATED_DATE] = dtDate;
                                    row.EndEdit();
                                }
                            }
                            else
                            {
                                DataRow newrow = DataSet.Tables[GARRERIATableName.HR_EMPLOYEE_TEMP].NewRow();
                                // Stores the SSR string user id as the time-attendance code. Every
                                // other default matches the Arithmetic_9 branch.
                                newrow[EmployeeTemp.EMPLOYEE_TIMEATTENDANCE_CODE] = sUser_ID;
                                newrow[Dm_Devices.HR_EMPLOYEE_ID] = "";
                                newrow[Dm_Devices.NAME] = sName;
                                newrow[Dm_Devices.USER_ID_CARD] = idcard;
                                newrow[Dm_Devices.FINGER_TEMPLATE_0] = strpassword;
                                newrow[Dm_Devices.DEVICE_ID] = device_id;
                                newrow[Dm_Devices.USER_TEMPLATE_DATA] = sTemplateData;
                                newrow[Dm_Devices.BIO_PHOTO] = sBioPhoto;
                                newrow[Dm_Devices.AUTHORITY] = iPrivilege;
                                newrow[Dm_Devices.UPDATED_DATE] = dtDate;
                                newrow[Dm_Devices.CODE_TIMEATTENDANCE] = 1;
                                newrow[Dm_Devices.RECORD_ID] = System.Guid.NewGuid();
                                DataSet.Tables[GARRERIATableName.HR_EMPLOYEE_TEMP].Rows.Add(newrow);
                            }
                        }
                    }
                }
                // Unlocks the device and drops the connection only after all users are read, so
                // the device stays locked for the whole pass.
                bool bl = Device.EnableDevice(device_id, true);
                DisConnectToDevice();

                // Returns the whole temp table, including rows this call did not touch, with its
                // added and changed rows still unsaved.
                return DataSet.Tables[GARRERIATableName.HR_EMPLOYEE_TEMP];
            }
            catch (Exception ex)
            {
                // Unlocks and disconnects even on failure, so an exception cannot leave the device
                // locked.
                bool bl = Device.EnableDevice(device_id, true);
                DisConnectToDevice();
                // Shows the error to the user and returns null. The caller cannot tell this from
                // the unknown-device case.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return null;
            }
        }
    }
}
