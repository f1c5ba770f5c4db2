/*
 * Queues commands for the selected employees' finger data on attendance devices, and pulls user
 * records back from a single device into the same grid. SendDeviceCommands reads the command code
 * from comboEmployee and walks the devices checked in GetCheckedItems. For each device with the
 * AUTO connection type it builds rows in an Hr_Device_Commands object, one or more per employee
 * row marked sSelect = 1, then saves them with UpdateData. ImportUserInfoFromDevice works the
 * other way: it downloads every user from one checked device through timeDevice.DownAllUserInfo
 * and adds any missing user IDs to employeeFingerData. Both handlers share the form's waitDialog
 * field.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Tools;
using System.Threading;
using System.Globalization;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_FingerData : FrmDataEditList
    {
        private void SendDeviceCommands(object sender, EventArgs e)
        {
            // Kept so the finally block can put the thread back to its culture on every path,
            // since the send switches the thread to en-US below.
            CultureInfo savedCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The combo's value is the command code used for every device below; without a
                // value nothing is queued and a localized error is shown.
                if (comboEmployee.ComboBox.EditValue != string.Empty)
                {

                    #region Variable

                    string sCommands = string.Empty, sName = string.Empty, sPassword = string.Empty, sUserID = string.Empty;
                    int iRole, iDeviceCommandsIDNext;
                    string sCardNumber;
                    // IDs of the checked devices; each one is looked up by primary key in
                    // timeDevice.DataTable to get its serial number.
                    ArrayList DeviceID = GetCheckedItems();

                    int indexDevice = 0;


                    ConvertFont cvt = new ConvertFont();

                    // Read before the switch to en-US, so this is the user's own culture; it is
                    // used later only for title-casing names, not for the data sent.
                    CultureInfo myCI = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); // The input of datafinger format must be English
                    bool useEncode = false;

                    // Unlike the encoding name below, a failure reading this setting is not caught
                    // here and ends the send through the outer catch.
                    useEncode = Convert.ToBoolean(GARRERIAMain.SystemVars["cbEncode"].ValueDestination);

                    string enCodeVn = "utf-8";
                    // The encoding name falls back to utf-8 when reading the cbCDCaseEncodeVN
                    // setting fails for any reason; it is only used in the face-template command.
                    try
                    {
                        enCodeVn = GARRERIAMain.SystemVars["cbCDCaseEncodeVN"].ValueDestination.ToString();
                    }
                    catch { }

                    #endregion Variable

                    #region Send Finger

                    if (DeviceID.Count > 0)
                    {
                        // One wait dialog covers all devices; it is hidden and disposed after the
                        // loop or in the outer catch.
                        waitDialog = new WaitDialogForm("Please wait...", GARRERIAMain.MsgManager.Localize("HRM000013"), new Size(250, 50));

                        for (indexDevice = 0; indexDevice < DeviceID.Count; indexDevice++)
                        {
                            // Only devices whose connection type is AUTO get commands; any other
                            // device gets an error message and the loop moves on to the next one.
                            if (timeDevice.Check_Type_Connect_Device(Convert.ToInt32(DeviceID[indexDevice])) == Dm_Connect_Type_List.AUTO)
                            {
                                // A new command set for each device, so each device's rows are
                                // saved by their own UpdateData call.
                                Hr_Device_Commands hrDevice = new Hr_Device_Commands(GARRERIAMain, true);
                                DataRow m = this.timeDevice.DataTable.Rows.Find(DeviceID[indexDevice]);
                                sCommands = comboEmployee.ComboBox.EditValue.ToString();
                                hrDevice.Description = comboEmployee.ComboBox.Text.ToString();

                                // Seeds the id chain for this device from 0; every queued row then
                                // takes the current id and gets the next one by passing that id
                                // back to Load_Device_commands_id.
                                iDeviceCommandsIDNext = hrDevice.Load_Device_commands_id(0);
                                // If the device ID is not found in the device table, nothing is
                                // queued or saved for it and no message is shown.
                                if (m != null)
                                {
                                    foreach (DataRow row in this.employeeFingerData.DataTable.Rows)
                                    {
                                        DataRow row2 = row;
                                        // Only ticked rows (sSelect equal to 1) produce commands;
                                        // a value that cannot convert to Int16 ends the whole send
                                        // through the outer catch.
                                        if (Convert.ToInt16(row2["sSelect"]) == 1)
                                        {
                                            sUserID = row2["sUserID"].ToString();
                                            sName = string.Empty;
                                            if (useEncode)
                                            {
                                                sName = cvt.getANSIString(row2["sName"].ToString());
                                            }
                                            else
                                            {
                                                sName = row2["sName"].ToString();
                                            }
                                            // Lower-cased, then title-cased with the user's
                                            // culture, so for example ABC DEF becomes Abc Def.
                                            sName = myCI.TextInfo.ToTitleCase(sName.ToLower());
                                            iRole = Convert.ToInt32(row2["sPrivilege"]);
                                            // Privilege values above 3 are sent as 0, so 5 becomes
                                            // 0, while 0 through 3 pass unchanged.
                                            if (iRole > 3)
                                            {
                                                iRole = 0;
                                            }
                                            sPassword = row2["sPassword"].ToString();
                                            sCardNumber = row2["sCardNumber"].ToString();
                                            string s = row2["sHexTemplate"].ToString();
                                            char[] seper = new char[1];
                                            seper[0] = '☺';
                                            // The stored template string holds several finger
                                            // templates separated by '☺'; for example "A☺☺B"
                                            // splits into three pieces, the middle one empty.
                                            string[] tmpHex = s.Split(seper);
                                            // sCommands is compared against the known command
                                            // codes; a code that matches none of them queues
                                            // nothing for the row, yet UpdateData and the success
                                            // message still run.
                                            if (Dm_Conmands_List.UPDATE_USERINFO == sCommands)
                                            {//Upload User
                                                // User upload queues a single row carrying the user
                                                // ID, name, role, password and card number.
                                                hrDevice.Device_commands_id = iDeviceCommandsIDNext;
                                                iDeviceCommandsIDNext = hrDevice.Load_Device_commands_id(iDeviceCommandsIDNext);
                                                hrDevice.SerialNumber = m["sSerialNumber"].ToString();
                                                hrDevice.Commands = hrDevice.Command_Str(sCommands, sUserID, sName, "", "", "", "", iRole, sPassword, sCardNumber);
                                                DataRow objAdd = hrDevice.AddNew();
                                            }
                                            else if (Dm_Conmands_List.UPDATE_FINGERTMP == sCommands)
                                            {
                                                // Fingerprint upload queues a user-info row for the
                                                // employee ahead of the template rows.
                                                hrDevice.Device_commands_id = iDeviceCommandsIDNext;
                                                iDeviceCommandsIDNext = hrDevice.Load_Device_commands_id(iDeviceCommandsIDNext);
                                                hrDevice.SerialNumber = m["sSerialNumber"].ToString();
                                                hrDevice.Commands = hrDevice.Command_Str(Dm_Conmands_List.UPDATE_USERINFO, sUserID, sName, "", "", "", "", iRole, sPassword, sCardNumber);
                                                DataRow objAdd = hrDevice.AddNew();
                                                int i = 0;
                                                // Each non-empty piece becomes its own row with its
                                                // piece index and character length; with "A☺☺B",
                                                // rows go out for index 0 and index 2, each of
                                                // length 1, and index 1 is skipped without
                                                // renumbering.
                                                while (i < tmpHex.Length)
                                                {
                                                    if (tmpHex[i].ToString() != string.Empty)
                                                    {
                                                        hrDevice.Device_commands_id = iDeviceCommandsIDNext;
                                                        iDeviceCommandsIDNext = hrDevice.Load_Device_commands_id(iDeviceCommandsIDNext);
                                                        hrDevice.SerialNumber = m["sSerialNumber"].ToString();
                                                        hrDevice.Commands = hrDevice.Command_Str(sCommands, sUserID, sName, i.ToString(), tmpHex[i].ToString().Length.ToString(), "", tmpHex[i].ToString(), iRole, sPassword, sCardNumber);

                                                        objAdd = hrDevice.AddNew();
                                                    }
                                                    i += 1;
                                                }

                                            }
                                            else if (Dm_Conmands_List.DELETE_USERINFO == sCommands)
                                            {
                                                // Delete queues a single row built from the same
                                                // fields as the user upload.
                                                hrDevice.Device_commands_id = iDeviceCommandsIDNext;
                                                iDeviceCommandsIDNext = hrDevice.Load_Device_commands_id(iDeviceCommandsIDNext);
                                                hrDevice.SerialNumber = m["sSerialNumber"].ToString();
                                                hrDevice.Commands = hrDevice.Command_Str(sCommands, sUserID, sName, "", "", "", "", iRole, sPassword, sCardNumber);
                                                DataRow objAdd = hrDevice.AddNew();
                                            }
                                            else if (Dm_Conmands_List.UPDATE_FACETMP == sCommands)
                                            {
                                                #region Upload Face Template
                                                // Any error while queuing this employee's face data
                                                // skips to the next employee; a user-info row
                                                // already added for that employee stays queued.
                                                try
                                                {
                                                    hrDevice.Device_commands_id = iDeviceCommandsIDNext;
                                                    iDeviceCommandsIDNext = hrDevice.Load_Device_commands_id(iDeviceCommandsIDNext);
                                                    hrDevice.SerialNumber = m["sSerialNumber"].ToString();
                                                    hrDevice.Commands = hrDevice.Command_Str(Dm_Conmands_List.UPDATE_USERINFO, sUserID, sName, "", "", "", "", iRole, sPassword, sCardNumber);
                                                    DataRow objAdd = hrDevice.AddNew();
                                                    string Face = (row2["sFace"]).ToString();
                                                    if (Face != string.Empty)
                                                    {
                                                        // Face data is queued only when it is longer than
                                                        // 1092 characters: length 1093 is sent, while 1092
                                                        // or less is dropped after the user-info row.
                                                        if (Face.Length > 1092)
                                                        {
                                                            hrDevice.Device_commands_id = iDeviceCommandsIDNext;
                                                            iDeviceCommandsIDNext = hrDevice.Load_Device_commands_id(iDeviceCommandsIDNext);
                                                            // Built directly rather than through Command_Str;
                                                            // the serial number set above still applies, and the
                                                            // encoding name from the settings goes in the Pin2
                                                            // field.
                                                            hrDevice.Commands = "SetUserInfo\t" + sUserID + "\tPin2=" + enCodeVn + "\tFace=" + Face;


                                                            DataRow objAdd2 = hrDevice.AddNew();

                                                        }
                                                    }

                                                }
                                                catch(Exception ex)
                                                {
                                                    continue;
                                                }

                                                #endregion
                                            }
                                            else if (Dm_Conmands_List.GET_FACETMP == sCommands)
                                            {
                                                #region GET Face Template Binary Data 
                                                try
                                                {
                                                    hrDevice.Device_commands_id = iDeviceCommandsIDNext;
                                                    iDeviceCommandsIDNext = hrDevice.Load_Device_commands_id(iDeviceCommandsIDNext);
                                                    hrDevice.SerialNumber = m["sSerialNumber"].ToString();
                                                    // Asks the device for the user's record by ID only;
                                                    // errors while queuing it are swallowed and the loop
                                                    // continues with the next employee.
                                                    hrDevice.Commands = "GetUserInfo\t" + sUserID;

                                                    DataRow objAdd = hrDevice.AddNew();
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                                #endregion
                                            }

                                        }
                                    }   
                                  

                                    // Saves all rows queued for this device; the success message
                                    // appears once for each device that reaches this point.
                                    hrDevice.UpdateData();
                                    GARRERIAMessageBox.ShowInfoMessage("Gửi dữ liệu thành công !");
                                }
                            }
                            else
                            {
                                // The device name is read from employeeListView at the same index
                                // as the checked device.
                                GARRERIAMessageBox.ShowErrorMessage("Máy chấm công" + this.employeeListView.Items[indexDevice].Text.ToString() + " không ở kiểu kết nối tự động !");
                            }
                        }
                        // Reached only after every device is handled; an exception skips this, and
                        // the outer catch closes the dialog instead.
                        waitDialog.Hide();
                        waitDialog.Dispose();
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HRM000101"));
                    }

                    #endregion Send Finger
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HRM000130"));
                }
            }
            catch (Exception ex)
            {
                // Any error closes the wait dialog and ends the whole send with an error message.
                // Devices already saved before the error keep their commands.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Restores the culture in every case, including the early error messages and any
                // exception.
                Thread.CurrentThread.CurrentCulture = savedCulture;
            }
        }

        private void OpenCommandEditor(object sender, EventArgs e)
        {
            // Opens the command detail form modally with no preset data; the handler returns only
            // after the form closes.
            FrmHr_Device_Commands_EditDetail editDetail = new FrmHr_Device_Commands_EditDetail(this.GARRERIAMain, null, true, true, null, "");
            DialogResult dialog = editDetail.ShowDialog();
        }

        private void ImportUserInfoFromDevice(object sender, EventArgs e)
        {
            try
            {
                // The duplicate-enroll check must pass first; a returned string longer than one
                // character is shown as the conflict list, and nothing is downloaded.
                string str = employeeFingerData.Check_Enroll_Duplicate();
                if (str.Length > 1)
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MessageDialog", "Enroll") + " : Bị Trùng Ngày Enroll !" + str);
                }
                else
                {
                    ArrayList checkedDeviceIds = GetCheckedItems();

                    // Import needs exactly one checked device; zero devices or several give the
                    // same error.
                    if (checkedDeviceIds.Count == 1)
                    {
                        waitDialog = new WaitDialogForm("Please wait...", GARRERIAMain.MsgManager.Localize("HRM000013"), new Size(250, 50));
                        // The device ID is converted to Int16, so an ID above 32767 throws and
                        // ends in the catch.
                        int id = Convert.ToInt16(checkedDeviceIds[0]);

                        DataTable tbl = timeDevice.DownAllUserInfo(id);
                        if (this.employeeFingerData.DataTable != null)
                        {
                            // Existing grid rows are cleared before the download results are
                            // merged, so the grid ends up holding only the downloaded users.
                            this.employeeFingerData.DataTable.Clear();
                        }
                        DataTable table = this.employeeFingerData.DataTable;
                        // sUserID becomes the key so that Rows.Find below can match users by ID.
                        table.PrimaryKey = new DataColumn[] { this.employeeFingerData.DataTable.Columns["sUserID"] };
                        if (waitDialog != null)
                        {
                            // The dialog is only hidden, not disposed, here and in the catch.
                            waitDialog.Hide();
                        }
                        if (tbl != null)
                        {
                            if (tbl.Rows.Count > 0)
                            {
                                // Loads the second table that supplies the descriptive columns; it
                                // is loaded only when the download returned rows.
                                this.employeeFingerData.LoadOtherDm(Dm_Conmands_List.DATATABLE_NAME);
                                foreach (DataRow row in tbl.Rows)
                                {
                                    DataRow r1 = row;
                                    // A user ID that Find already locates in the grid table is
                                    // skipped rather than added again.
                                    if (this.employeeFingerData.DataTable.Rows.Find(r1["sUserID"]) == null)
                                    {
                                        DataRow row2 = this.employeeFingerData.AddNew();
                                        row2["sUserID"] = r1["sUserID"];
                                        row2["sName"] = r1["sName"];
                                        row2["sPassword"] = r1["sPassword"];
                                        row2["sHexTemplate"] = r1["sHexTemplate"];
                                        row2["sCommandIndex"] = r1["sCommandIndex"];
                                        row2["sPrivilege"] = r1["sPrivilege"];
                                        row2["sDevice_commands_id"] = r1["sDevice_commands_id"];
                                        // Looks up the same user ID in the loaded table; when no
                                        // row matches, the new row's descriptive columns stay as
                                        // AddNew left them.
                                        DataRow row3 = this.employeeFingerData.DataSet.Tables[Dm_Conmands_List.DATATABLE_NAME].Rows.Find(r1["sUserID"]);
                                        if (row3 != null)
                                        {
                                            row2["sDescription"] = row3["sDescription"];
                                            row2["sDescription_Eng"] = row3["sDescription_Eng"];
                                            row2["sTextTitle"] = row3["sTextTitle"];
                                            row2["sTextTitle_Eng"] = row3["sTextTitle_Eng"];
                                            row2["sCommands"] = row3["sCommands"];
                                            row2["sCommandType"] = row3["sCommandType"];
                                            row2["sParameter"] = row3["sParameter"];
                                            row2["sParameter_Eng"] = row3["sParameter_Eng"];
                                            row2["sStatus"] = row3["sStatus"];
                                            row2["sNote"] = row3["sNote"];
                                        }
                                    }
                                }
                            }
                        }

                        // Shown whenever the import finishes without an exception, including when
                        // the device returned null or no rows.
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("HRM000061"));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HRM000030", "Vui lòng chỉ chọn máy chấm công"));
                    }
                }

            }
            catch (Exception ex)
            {
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
